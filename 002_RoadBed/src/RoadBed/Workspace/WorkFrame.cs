/*
 * Provides a workspace frame for editing and reporting on a calculation document. Its toolbar
 * handlers get the active document through GetDocument, cast it to CalculationSolution, and do
 * nothing when the cast fails. Edit handlers open a hosted dialog; only when it returns true do
 * they invalidate the document, reactivate the construction page and refresh the results view.
 * Report handlers pass the document's result to a report section, a template report action or a
 * drawing preview. The construction page is shared state: Activate, Modified, CommitStoredFrames
 * and GetStoredFrames all combine it with the base frame.
 */
namespace RoadBed.Workspace
{
    using App.Dialogs4;
    using App.Preferences;
    using CalculationReports5;
    using CalculationSolutions2;
    using ConstructionEditor2;
    using db;
    using global::Dialogs.Templates;
    using Documents;
    using DrawingPreview;
    using Forms;
    using GeneralCalculationPages;
    using LoadingsEditors;
    using MainShell;
    using Messages;
    using ReportSections;
    using global::Options.Dialogs;
    using RoadBed.FoundationClasses;
    using RoadBed.Properties;
    using RoadBedMenus3;
    using RoadBedViews;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal partial class WorkFrame : RoadBedMenuExtension
    {
        /// <summary>
        /// Reactivated after every accepted edit and on Activate. Its Commit result and Modified
        /// flag take part in the frame's own.
        /// </summary>
        private ConstructionPage _constructionPage;
        /// <summary>
        /// Always refreshed after the construction page has been reactivated, in both the edit
        /// handlers and Activate.
        /// </summary>
        private CalculationResultsView _resultsView;
        /// <summary>
        /// Receives the simple report written by ReportSimpleButton_Click.
        /// </summary>
        private ReportSectionBase _reportSection;
        private IContainer components;
        private ToolStrip _FileToolStrip;
        private Label _lbActiveObjectName;
        private SplitContainer _scRadconCalc;
        private ToolStripButton _LoadCommonData;
        private ToolStripButton _LoadData;
        private ToolStripButton _tsbCloseFile;
        private ToolStripSeparator _tsbSeparator2;
        private ToolStripButton _tsbReport;
        private ToolStripButton _tsbReadableDataReport;
        private ToolStripButton _SaveFile;
        private ToolStripSeparator _Separator;
        private HelpTooltips.HelpProvider _helpProvider;
        private ToolStripButton _tsbBigDrawingReport;

        /// <summary>
        /// Has the EventHandler signature, so page activation can be attached to any event.
        /// </summary>
        private void ActivateConstructionPage(object sender, EventArgs e)
        {
            _constructionPage.Activate();
        }

        private void RefreshResultsView(object sender, EventArgs e)
        {
            _resultsView.RefreshView();
        }

        /// <summary>
        /// Handler of 'load special frames' menu item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _LoadCommonData_Click(object sender, EventArgs e)
        {
            // The as-cast gives null for any other document type, and the handler then does
            // nothing.
            CalculationSolution calc = this.GetDocument() as CalculationSolution;
            if (calc != null)
            {
                // Invalidate runs before the page and view are reactivated, so they rebuild only
                // after the document has been marked changed. A cancelled dialog leaves all three
                // untouched.
                if (HostDialog.ShowHostedDialog(Resources.sGeneralFrame, new GeneralCommand(calc)))
                {
                    calc.Invalidate();
                    _constructionPage.Activate();
                    _resultsView.RefreshView();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Activate()
        {
            // Runs the same page-then-view sequence as the edit handlers, after the base
            // activation.
            base.Activate();
            _constructionPage.Activate();
            _resultsView.RefreshView();
        }

        /// <summary>
        /// Handler of 'load loading frames' menu item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _LoadData_Click(object sender, EventArgs e)
        {
            CalculationSolution calc = this.GetDocument() as CalculationSolution;
            if (calc != null)
            {
                // Follows the same pattern as the common data handler, but opens the loadings
                // editor.
                if (HostDialog.ShowHostedDialog(Resources.sLoadingsFrame, new LoadingEditor2(calc)))
                {
                    calc.Invalidate();
                    _constructionPage.Activate();
                    _resultsView.RefreshView();
                }
            }
        }

        /// <summary>
        /// Handler of 'load drainage frames' button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadDrainage_Click(object sender, EventArgs e)
        {
            CalculationSolution calc = this.GetDocument() as CalculationSolution;
            if (calc != null)
            {
                // Follows the same pattern again, with the general calculation page as the hosted
                // editor.
                if (HostDialog.ShowHostedDialog(Resources.sDrainageFrame, new GeneralCalculationPage(calc)))
                {
                    calc.Invalidate();
                    _constructionPage.Activate();
                    _resultsView.RefreshView();
                }
            }
        }

        /// <summary>
        /// Handler of Simple report file button and menu item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReportSimpleButton_Click(object sender, EventArgs e)
        {
            CalculationSolution calc = this.GetDocument() as CalculationSolution;
            if (calc != null)
            {
                _reportSection.WriteResultSection(calc.GetResult(), 0xffff);
            }
        }

        /// <summary>
        /// Handler of Template report file button and menu item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReportTemplateButton_Click(object sender, EventArgs e)
        {
            // A failed heartbeat shows only a message; the document is not even looked up.
            if (!UserPreferences.Instance.TryHeartbeat())
            {
                MessageBoxes.ShowMessage(Resources.sHaspNotFound);
            }
            else
            {
                CalculationSolution activeObject = this.GetDocument() as CalculationSolution;
                if (activeObject != null)
                {
                    //Variables
                    bool mainTemplate;
                    string solutionFile;
                    string templateFile;

                    // Proceeds only when this returns true. The out values then give the solution
                    // file and template file passed to Execute.
                    if (TemplateManagerDialog.RejectInDemoMode(activeObject.GetSolution(), out mainTemplate, out solutionFile, out templateFile))
                    {
                        CalculationResultReport action = new CalculationResultReport(activeObject.GetResult());
                        try
                        {
                            action.Execute(
                                solutionFile,
                                templateFile);

                            if (mainTemplate)
                            {
                                // When the main template flag is set, the template file is opened
                                // through the shell.
                                Process.Start(templateFile);
                            }
                        }
                        catch (Exception exception)
                        {
                            // Any exception from Execute or Process.Start ends here. Its message
                            // is shown in the formatted error text and is not rethrown.
                            MessageBoxes.ShowMessageWithOptions(string.Format(Resources.sExceptionError, exception.Message), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handler of tool strip item Save
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _SaveFile_Click(object sender, EventArgs e)
        {
            // Reuses the main form's save menu item, so saving follows one path. If the frame is
            // not hosted in a MainForm, the click does nothing.
            MainForm parentForm = this.ParentForm as MainForm;
            if (parentForm != null)
            {
                parentForm.saveMenuItem.PerformClick();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CommitStoredFrames()
        {
            // Commits only the construction page; base.CommitStoredFrames is not called.
            bool num = this._constructionPage.Commit();
            return num;
        }

        public override bool Modified
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Reports modified if either the page or the base frame is modified.
                bool num = this._constructionPage.Modified||base.Modified;
                return num;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Writes the same value to both, so setting false clears the page flag as well as
                // the base flag.
                base.Modified = value;
                this._constructionPage.Modified = value;
            }
        }

        private void ReportBigDrawing_Click(object sender, EventArgs e)
        {
            // The preview opens only when the result has no errors and the document is a
            // CalculationSolution. The name passed is that of the settings group for the
            // document's current status.
            CalculationResult result = this.GetDocument().GetResult();
            if (!result.HasErrors)
            {
                CalculationSolution activeObject = this.GetDocument() as CalculationSolution;
                if (activeObject != null)
                {
                    DrawingPreviewForm.ShowExportUnavailable(result, activeObject.GetSettings().GetGroup(activeObject.GetStatus()).GetName());
                }
            }
        }

        /// <summary>
        /// Следующий метод коллекции собранных кадров документа.
        /// </summary>
        public override IEnumerable<ManagedForm> GetStoredFrames(Predicate<ManagedForm> match)
        {
            // Runs lazily, so nothing executes until the sequence is enumerated. Base frames come
            // first, then the construction page, included when match is null or accepts it.
            foreach (ManagedForm frame in base.GetStoredFrames(match))
            {
                yield return frame;
            }
            if ((match == null) || match(this._constructionPage))
            {
                yield return this._constructionPage;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not on a finalizer call.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer code

        /// <summary>
        /// Controls are added as split container, label, toolbar. Docking processes the last added
        /// first, so the toolbar takes the top 43 pixels, the label the next 28, and the split
        /// container fills the rest from y=71.
        /// </summary>
        private void InitializeComponent()
        {
            this._FileToolStrip = new System.Windows.Forms.ToolStrip();
            this._SaveFile = new System.Windows.Forms.ToolStripButton();
            this._Separator = new System.Windows.Forms.ToolStripSeparator();
            this._LoadCommonData = new System.Windows.Forms.ToolStripButton();
            this._LoadData = new System.Windows.Forms.ToolStripButton();
            this._tsbCloseFile = new System.Windows.Forms.ToolStripButton();
            this._tsbReport = new System.Windows.Forms.ToolStripButton();
            this._tsbReadableDataReport = new System.Windows.Forms.ToolStripButton();
            this._tsbSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._tsbBigDrawingReport = new System.Windows.Forms.ToolStripButton();
            this._lbActiveObjectName = new System.Windows.Forms.Label();
            this._scRadconCalc = new System.Windows.Forms.SplitContainer();
            this._helpProvider = new HelpTooltips.HelpProvider();
            this._FileToolStrip.SuspendLayout();
            this._scRadconCalc.SuspendLayout();
            this.SuspendLayout();
            // 
            // _FileToolStrip
            // 
            this._helpProvider.SetHelpDescription(this._FileToolStrip, "");
            this._helpProvider.SetHelpLink(this._FileToolStrip, "");
            this._helpProvider.SetHelpTitle(this._FileToolStrip, "");
            this._FileToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._SaveFile,
            this._Separator,
            this._LoadCommonData,
            this._LoadData,
            this._tsbCloseFile,
            this._tsbSeparator2,
            this._tsbReport,
            this._tsbReadableDataReport,
            this._tsbBigDrawingReport});
            this._FileToolStrip.Location = new System.Drawing.Point(0, 0);
            this._FileToolStrip.Name = "_FileToolStrip";
            this._FileToolStrip.ShowItemToolTips = false;
            this._FileToolStrip.Size = new System.Drawing.Size(449, 43);
            this._FileToolStrip.TabIndex = 9;
            this._FileToolStrip.Text = "Работа с расчётом";
            // 
            // _SaveFile
            // 
            this._SaveFile.AutoSize = false;
            this._SaveFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._helpProvider.SetHelpDescription(this._SaveFile, "{ESC9DC82-D1A4-40D5-97EC-0D9207C0D2CB}");
            this._helpProvider.SetHelpLink(this._SaveFile, "");
            this._helpProvider.SetHelpTitle(this._SaveFile, "{748EC5D1-3688-4D57-B498-A2A7444F4CF4}");
            this._SaveFile.Image = global::RoadBed.Properties.Resources.save_big;
            this._SaveFile.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this._SaveFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._SaveFile.Name = "_SaveFile";
            this._SaveFile.Size = new System.Drawing.Size(40, 40);
            this._SaveFile.Text = "Сохранить параметры";
            this._SaveFile.Click += new System.EventHandler(this._SaveFile_Click);
            // 
            // _Separator
            // 
            this._helpProvider.SetHelpDescription(this._Separator, "");
            this._helpProvider.SetHelpLink(this._Separator, "");
            this._helpProvider.SetHelpTitle(this._Separator, "");
            this._Separator.Name = "_Separator";
            this._Separator.Size = new System.Drawing.Size(6, 43);
            // 
            // _LoadCommonData
            // 
            this._LoadCommonData.AutoSize = false;
            this._LoadCommonData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._helpProvider.SetHelpDescription(this._LoadCommonData, "{3100E8D3-AE49-4c6b-A2C5-528D12A306AD}");
            this._helpProvider.SetHelpLink(this._LoadCommonData, "");
            this._helpProvider.SetHelpTitle(this._LoadCommonData, "{748EC5D1-3688-4D57-B498-A2A7444F4CF4}");
            this._LoadCommonData.Image = global::RoadBed.Properties.Resources.common_data;
            this._LoadCommonData.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this._LoadCommonData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._LoadCommonData.Name = "_LoadCommonData";
            this._LoadCommonData.Size = new System.Drawing.Size(40, 40);
            this._LoadCommonData.Text = "Загрузить расчётные параметры в объект";
            this._LoadCommonData.Click += new System.EventHandler(this._LoadCommonData_Click);
            // 
            // _LoadData
            // 
            this._LoadData.AutoSize = false;
            this._LoadData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._helpProvider.SetHelpDescription(this._LoadData, "{3100E8D3-AE49-4c6b-A2C5-528D12A306AD}");
            this._helpProvider.SetHelpLink(this._LoadData, "");
            this._helpProvider.SetHelpTitle(this._LoadData, "{748EC5D1-3688-4D57-B498-A2A7444F4CF4}");
            this._LoadData.Image = global::RoadBed.Properties.Resources.load;
            this._LoadData.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this._LoadData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._LoadData.Name = "_LoadData";
            this._LoadData.Size = new System.Drawing.Size(40, 40);
            this._LoadData.Text = "Загрузить расчётные нагрузки в объект";
            this._LoadData.Click += new System.EventHandler(this._LoadData_Click);
            // 
            // _tsbCloseFile
            // 
            this._tsbCloseFile.AutoSize = false;
            this._tsbCloseFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._helpProvider.SetHelpDescription(this._tsbCloseFile, "{3100E8D3-AE49-4c6b-A2C5-528D12A306AD}");
            this._helpProvider.SetHelpLink(this._tsbCloseFile, "");
            this._helpProvider.SetHelpTitle(this._tsbCloseFile, "{748EC5D1-3688-4D57-B498-A2A7444F4CF4}");
            this._tsbCloseFile.Image = global::RoadBed.Properties.Resources.demoisturing;
            this._tsbCloseFile.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this._tsbCloseFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbCloseFile.Name = "_tsbCloseFile";
            this._tsbCloseFile.Size = new System.Drawing.Size(40, 40);
            this._tsbCloseFile.Text = "Закрыть файл";
            this._tsbCloseFile.Click += new System.EventHandler(this.LoadDrainage_Click);
            // 
            // _tsbReport
            // 
            this._tsbReport.AutoSize = false;
            this._tsbReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._helpProvider.SetHelpDescription(this._tsbReport, "{FDD179A4-19DD-4E03-8AFF-0E440EDC68D7}");
            this._helpProvider.SetHelpLink(this._tsbReport, "");
            this._helpProvider.SetHelpTitle(this._tsbReport, "{748EC5D1-3688-4D57-B498-A2A7444F4CF4}");
            this._tsbReport.Image = global::RoadBed.Properties.Resources.simple_report;
            this._tsbReport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this._tsbReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbReport.Name = "_tsbReport";
            this._tsbReport.Size = new System.Drawing.Size(40, 40);
            this._tsbReport.Text = "Отчёт по результатам расчёта";
            this._tsbReport.Click += new System.EventHandler(this.ReportSimpleButton_Click);
            // 
            // _tsbReadableDataReport
            // 
            this._tsbReadableDataReport.AutoSize = false;
            this._tsbReadableDataReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._helpProvider.SetHelpDescription(this._tsbReadableDataReport, "FDD179A4-19DD-4E03-8AFF-0E440EDC68D7");
            this._helpProvider.SetHelpLink(this._tsbReadableDataReport, "");
            this._helpProvider.SetHelpTitle(this._tsbReadableDataReport, "748EC5D1-3688-4D57-B498-A2A7444F4CF4");
            this._tsbReadableDataReport.Image = global::RoadBed.Properties.Resources.template_report;
            this._tsbReadableDataReport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this._tsbReadableDataReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbReadableDataReport.Name = "_tsbReadableDataReport";
            this._tsbReadableDataReport.Size = new System.Drawing.Size(40, 40);
            this._tsbReadableDataReport.Text = "Отчёт в формате DOC";
            this._tsbReadableDataReport.Click += new System.EventHandler(this.ReportTemplateButton_Click);
            // 
            // _tsbSeparator2
            // 
            this._helpProvider.SetHelpDescription(this._tsbSeparator2, "");
            this._helpProvider.SetHelpLink(this._tsbSeparator2, "");
            this._helpProvider.SetHelpTitle(this._tsbSeparator2, "");
            this._tsbSeparator2.Name = "_tsbSeparator2";
            this._tsbSeparator2.Size = new System.Drawing.Size(6, 43);
            // 
            // _tsbBigDrawingReport
            // 
            this._tsbBigDrawingReport.AutoSize = false;
            this._tsbBigDrawingReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._helpProvider.SetHelpDescription(this._tsbBigDrawingReport, "{FDD179A4-19DD-4E03-8AFF-0E440EDC68D7}");
            this._helpProvider.SetHelpLink(this._tsbBigDrawingReport, "");
            this._helpProvider.SetHelpTitle(this._tsbBigDrawingReport, "{748EC5D1-3688-4D57-B498-A2A7444F4CF4}");
            this._tsbBigDrawingReport.Image = global::RoadBed.Properties.Resources.big_drawing_report;
            this._tsbBigDrawingReport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this._tsbBigDrawingReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbBigDrawingReport.Name = "_tsbBigDrawingReport";
            this._tsbBigDrawingReport.Size = new System.Drawing.Size(40, 40);
            this._tsbBigDrawingReport.Text = "Отчёт на листе чертежа";
            this._tsbBigDrawingReport.Click += new System.EventHandler(this.ReportBigDrawing_Click);
            // 
            // _lbActiveObjectName
            // 
            this._lbActiveObjectName.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this._lbActiveObjectName.Dock = System.Windows.Forms.DockStyle.Top;
            this._helpProvider.SetHelpDescription(this._lbActiveObjectName, "");
            this._helpProvider.SetHelpLink(this._lbActiveObjectName, "");
            this._helpProvider.SetHelpTitle(this._lbActiveObjectName, "{748EC5D1-3688-4D57-B498-A2A7444F4CF4}");
            this._lbActiveObjectName.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._lbActiveObjectName.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this._lbActiveObjectName.Location = new System.Drawing.Point(0, 43);
            this._lbActiveObjectName.Name = "_lbActiveObjectName";
            this._lbActiveObjectName.Size = new System.Drawing.Size(449, 28);
            this._lbActiveObjectName.TabIndex = 2;
            this._lbActiveObjectName.Text = "name";
            this._lbActiveObjectName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _scRadconCalc
            // 
            this._scRadconCalc.Dock = System.Windows.Forms.DockStyle.Fill;
            this._helpProvider.SetHelpDescription(this._scRadconCalc, "");
            this._helpProvider.SetHelpLink(this._scRadconCalc, "");
            this._helpProvider.SetHelpTitle(this._scRadconCalc, "");
            this._scRadconCalc.Location = new System.Drawing.Point(0, 71);
            this._scRadconCalc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this._scRadconCalc.Name = "_scRadconCalc";
            this._scRadconCalc.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // _scRadconCalc.Panel1
            // 
            this._helpProvider.SetHelpDescription(this._scRadconCalc.Panel1, "");
            this._helpProvider.SetHelpLink(this._scRadconCalc.Panel1, "");
            this._helpProvider.SetHelpTitle(this._scRadconCalc.Panel1, "");
            // 
            // _scRadconCalc.Panel2
            // 
            this._helpProvider.SetHelpDescription(this._scRadconCalc.Panel2, "");
            this._helpProvider.SetHelpLink(this._scRadconCalc.Panel2, "");
            this._helpProvider.SetHelpTitle(this._scRadconCalc.Panel2, "");
            this._scRadconCalc.Size = new System.Drawing.Size(449, 343);
            this._scRadconCalc.SplitterDistance = 187;
            this._scRadconCalc.SplitterWidth = 5;
            this._scRadconCalc.TabIndex = 8;
            this._helpProvider.BasePath = "748EC5D1-3688-4D57-B498-A2A7444F4CF4";
            // 
            // WorkFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this._scRadconCalc);
            this.Controls.Add(this._lbActiveObjectName);
            this.Controls.Add(this._FileToolStrip);
            this.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this._helpProvider.SetHelpDescription(this, "");
            this._helpProvider.SetHelpLink(this, "");
            this._helpProvider.SetHelpTitle(this, "748EC5D1-3688-4D57-B498-A2A7444F4CF4");
            this.Name = "WorkFrame";
            this._FileToolStrip.ResumeLayout(false);
            this._FileToolStrip.PerformLayout();
            this._scRadconCalc.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Uses an explicit cast, which throws InvalidCastException for other document types,
        /// unlike the as-casts in the handlers.
        /// </summary>
        private static void ShowCalculationOptions(CalculationDocument document)
        {
            CalculationOptionsDialog.EditCalculationOptions((CalculationSolution)document);
        }
    }
}
