/*
 * Backs a document view whose toolbar opens editor dialogs on the current calculation variant,
 * writes report output and saves through the main window. Each editing handler acts only when the
 * document is a CalculationSessionVariant. When a dialog is confirmed, the handler marks the
 * variant stale, then reactivates the frame store and refreshes the results view, the same pair of
 * calls that Activate makes. The form's own frame store is appended to the frames the base class
 * reports, so callers that enumerate stored frames also reach it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using RoadBed.Properties;
using RoadBed.Editors;
using App.Dialogs4;
using App.Preferences;
using Calculations.Variants;
using Dialogs.Templates;
using Editors2;
using Forms;
using MainShell;
using Messages;
using ReportBuilders;
using ReportSections;
using RoadBedMenus5;
using RoadBedViews;
using cn;
using dl;
namespace Views2
{
    internal partial class FrameManagerForm : RoadBedMenuHandler
    {
        private FrameStore frameStore;
        private CalculationResultsView resultsView;
        private ReportSectionBase reportSection;

        public FrameManagerForm()
        {
            InitializeComponent();
        }

        private void ActivateFrameStore(object sender, EventArgs e)
        {
            frameStore.Activate();
        }

        private void RefreshResults(object sender, EventArgs e)
        {
            resultsView.RefreshView();
        }

        /// <summary>
        /// Cancelling the dialog, or a document that is not a variant, leaves everything untouched.
        /// Invalidate runs before the refresh, so the view is rebuilt only after the variant has
        /// been marked changed.
        /// </summary>
        private void GeneralDataBtnClick(object sender, EventArgs e)
        {
            CalculationSessionVariant variant = GetDocument() as CalculationSessionVariant;
            if (variant != null)
            {
                if (HostDialog.ShowHostedDialog(Resources.sGeneralFrame, new CalculationEditorForm(variant)))
                {
                    variant.Invalidate();
                    frameStore.Activate();
                    resultsView.RefreshView();
                }
            }
        }

        /// <summary>
        /// Base activation comes first. The frame store and the results view are then brought up to
        /// date on every activation, not only after an edit.
        /// </summary>
        public override void Activate()
        {
            base.Activate();
            frameStore.Activate();
            resultsView.RefreshView();
        }

        /// <summary>
        /// Follows the same confirm, invalidate and refresh sequence as GeneralDataBtnClick, but
        /// with the loadings editor page.
        /// </summary>
        private void LoadingsBtnClick(object sender, EventArgs e)
        {
            CalculationSessionVariant variant = GetDocument() as CalculationSessionVariant;
            if (variant != null)
            {
                if (HostDialog.ShowHostedDialog(Resources.sLoadingsFrame, new LoadingEditorPage(variant)))
                {
                    variant.Invalidate();
                    frameStore.Activate();
                    resultsView.RefreshView();
                }
            }
        }

        /// <summary>
        /// Follows the same sequence again, with the settings page opened under the drainage title.
        /// </summary>
        private void DrainageBtnClick(object sender, EventArgs e)
        {
            CalculationSessionVariant variant = GetDocument() as CalculationSessionVariant;
            if (variant != null)
            {
                if (HostDialog.ShowHostedDialog(Resources.sDrainageFrame, new RoadBedSettingsPage(variant)))
                {
                    variant.Invalidate();
                    frameStore.Activate();
                    resultsView.RefreshView();
                }
            }
        }

        /// <summary>
        /// Writes the variant's current result into the report section without any dialog, passing
        /// the fixed value 65535 as given.
        /// </summary>
        private void ReportBtnClick(object sender, EventArgs e)
        {
            CalculationSessionVariant variant = GetDocument() as CalculationSessionVariant;
            if (variant != null)
            {
                reportSection.WriteResultSection(variant.GetResult(), 65535);
            }
        }

        /// <summary>
        /// When the heartbeat check fails, only a message is shown. Otherwise the report is built
        /// only when RejectInDemoMode returns true and supplies the template name and output path.
        /// </summary>
        private void TemplateReportBtnClick(object sender, EventArgs e)
        {
            if (!UserPreferences.Instance.TryHeartbeat())
            {
                MessageBoxes.ShowMessage(Resources.sHaspNotFound);
            }
            else
            {
                CalculationSessionVariant variant = GetDocument() as CalculationSessionVariant;
                if (variant != null)
                {
                    bool openResult;
                    string templateName;
                    string outputPath;
                    if (TemplateManagerDialog.RejectInDemoMode(variant.GetSolution(), out openResult, out templateName, out outputPath))
                    {
                        CalculationReport report = new CalculationReport(variant.GetResult());
                        // Failures from Execute or from opening the file are both caught here and
                        // shown in a message box with the exception text, so the handler itself
                        // never throws them.
                        try
                        {
                            report.Execute(templateName, outputPath);
                            if (openResult)
                            {
                                // Opens the written file through the shell, and only when the
                                // dialog asked for it.
                                Process.Start(outputPath);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBoxes.ShowMessageWithOptions(String.Format(Resources.sExceptionError, ex.Message), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saving is delegated to the main window's save menu item. A parent that is missing or is
        /// not a MainForm makes the click do nothing.
        /// </summary>
        private void SaveBtnClick(object sender, EventArgs e)
        {
            MainForm mainForm = this.ParentForm as MainForm;
            if (mainForm != null)
            {
                mainForm.saveMenuItem.PerformClick();
            }
        }

        /// <summary>
        /// The iterator is lazy: frames from the base class come first, and the frame store comes
        /// last. A null match accepts the store unconditionally.
        /// </summary>
        public override IEnumerable<ManagedForm> GetStoredFrames(Predicate<ManagedForm> match)
        {
            foreach (ManagedForm frame in base.GetStoredFrames(match))
            {
                yield return frame;
            }
            if (match == null || match(frameStore))
            {
                yield return frameStore;
            }
        }
    }
}
