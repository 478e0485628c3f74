/*
 * Serves as the toolbar view for a reinforcement calculation document. Its buttons open hosted
 * dialogs for common data and loadings, write a result section, build a template report or export
 * a drawing from the document's result, and forward a save click to the main form. The embedded
 * sAnalysisType editor is tied into the base menu's lifecycle: activation, committing, the
 * Modified flag and frame enumeration each combine or forward to it alongside the base behavior.
 * Most handlers cast GetDocument() to ReinforcementDocument and do nothing when the cast fails.
 */
namespace FrameEditors
{
    using App.Dialogs4;
    using App.Preferences;
    using CalculationReports7;
    using ConstructionEditing2;
    using ConstructionViews;
    using Dialogs.Templates;
    using DrawingPreview;
    using Forms;
    using ho;
    using jj;
    using MainShell;
    using Messages;
    using ReinforcementDocuments;
    using ReportSections;
    using RoadBed.FoundationClasses;
    using RoadBed.Loadings.Editing;
    using RoadBed.Properties;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Elvora.Dwg;
    using Ui.Menus;

    internal partial class FrameDocumentView : CalculationMenu
    {
        private ConstructionEditor3 sAnalysisType;
        private ConstructionChartControl projectMode;
        private ReportSectionBase reportSection;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConstructionEditor3 GetStore()
        {
            return this.sAnalysisType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Activate()
        {
            // The base menu is activated before the embedded editor.
            base.Activate();
            this.sAnalysisType.Activate();
        }

        #region Event Handlers
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshChart(object sender, EventArgs e)
        {
            this.projectMode.RefreshReport();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tsb_ShowCommonData_Click(object sender, EventArgs e)
        {
            ReinforcementDocument document = this.GetDocument() as ReinforcementDocument;
            if (document != null)
            {
                // The document is invalidated only when ShowHostedDialog returns true. A false
                // return leaves it untouched by this handler.
                if (HostDialog.ShowHostedDialog(Resources.sGeneralFrame, new GeneralCalculationEditor(document)))
                {
                    document.Invalidate();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tsb_ShowLoadings_Click(object sender, EventArgs e)
        {
            ReinforcementDocument document = this.GetDocument() as ReinforcementDocument;
            if (document != null)
            {
                if (HostDialog.ShowHostedDialog(Resources.sLoadingsFrame, new LoadingsPage(document)))
                {
                    document.Invalidate();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tsb_SimpleReport_Click(object sender, EventArgs e)
        {
            ReinforcementDocument document = this.GetDocument() as ReinforcementDocument;
            if (document != null)
            {
                // Writes the document's current result into the report section. No dialog or error
                // check is involved here.
                this.reportSection.WriteResultSection(document.GetResult(), 65535);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tsb_OperativeTechpaper_Click(object sender, EventArgs e)
        {
            // The heartbeat check gates the template report. On failure a message is shown and the
            // handler returns before the document is read.
            if (!UserPreferences.Instance.TryHeartbeat())
            {
                MessageBoxes.ShowMessage(Resources.sHaspNotFound);
                return;
            }
            ReinforcementDocument document = this.GetDocument() as ReinforcementDocument;
            if (document == null)
            {
                return;
            }
            bool openAfterSave;
            string templateName;
            string fileName;
            // The report runs only when this returns true. The call also supplies the
            // open-after-save flag, template name and output file name through its out parameters.
            if (TemplateManagerDialog.RejectInDemoMode(document.GetSolution(), out openAfterSave, out templateName, out fileName))
            {
                CalculationReport report = new CalculationReport(document.GetResult());
                // Failures from Execute or Process.Start are shown to the user with the exception
                // text instead of escaping the click handler.
                try
                {
                    report.Execute(templateName, fileName);
                    if (openAfterSave)
                    {
                        Process.Start(fileName);
                    }
                }
                catch (Exception exception)
                {
                    MessageBoxes.ShowMessageWithOptions(string.Format(Resources.sExceptionError, exception.Message), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tsb_ReportDrawing_Click(object sender, EventArgs e)
        {
            // The result is read from the uncast document before the type check. Nothing is
            // exported when the result has errors.
            CalculationResult calculationResult = this.GetDocument().GetResult();
            if (!calculationResult.HasErrors)
            {
                ReinforcementDocument document = this.GetDocument() as ReinforcementDocument;
                if (document != null)
                {
                    Drawing d = new Drawing();
                    // The drawing is named after the group at the document's current level.
                    DrawingExporter.Export(d, document.GetGroups().GetGroup(document.GetLevel()).GetName(), calculationResult);
                    DrawingPreviewForm.ShowUnavailableNotice(d);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Saving reuses the main form's save menu item, so the same save path runs. If the
            // parent form isn't a MainForm, the click does nothing.
            MainForm form = this.ParentForm as MainForm;
            if (form != null)
            {
                form.saveMenuItem.PerformClick();
            }
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CommitStoredFrames()
        {
            // Committing is decided by the editor alone; the base class is not asked.
            return this.sAnalysisType.Commit();
        }

        // Properties
        public override bool Modified
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The view counts as modified if either the editor or the base is.
                return (this.sAnalysisType.Modified || base.Modified);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Both flags are written, so clearing Modified resets the editor too. Otherwise
                // the getter would still report true.
                base.Modified = value;
                this.sAnalysisType.Modified = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IEnumerable<ManagedForm> GetStoredFrames(Predicate<ManagedForm> match)
        {
            // This is a lazy iterator: base frames come first, then the editor. A null match
            // applies no filter, so the editor is always included in that case.
            foreach (ManagedForm frame in base.GetStoredFrames(match))
            {
                yield return frame;
            }

            if ((match == null) || match(this.sAnalysisType))
            {
                yield return this.sAnalysisType;
            }
        }
    }
}
