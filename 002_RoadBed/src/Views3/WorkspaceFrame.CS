using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RoadBed.Calculations;
using RoadBed.FoundationClasses;
using RoadBed.Editors2;
using RoadBed.Editors3;

using App.Dialogs4;
using App.Preferences;
using CalculationReports6;
using Dialogs.Templates;
using Documents;
using DrawingPreview;
using LoadingEditor;
using MainShell;
using Menus;
using Messages;
using Options.Dialogs;
using SolutionSessions;

namespace Views3
{
    partial class WorkspaceFrame : RoadBedMenuExtension
    {
        private void RefreshLayersEditor(object sender, EventArgs e)
        {
            ctlGeneralFrame.Activate();
        }

        private void RefreshResultsView(object sender, EventArgs e)
        {
            resultsView.RefreshView();
        }

        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            SolutionCalculationSession session = GetDocument() as SolutionCalculationSession;
            if (session != null)
            {
                if (HostDialog.ShowHostedDialog(RoadBed.Properties.Resources.sGeneralFrame, new RoadBedEditor(session)))
                {
                    session.Invalidate();
                    ctlGeneralFrame.Activate();
                    resultsView.RefreshView();
                }
            }
        }

        public override void Activate()
        {
            base.Activate();
            ctlGeneralFrame.Activate();
            resultsView.RefreshView();
        }

        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            SolutionCalculationSession session = GetDocument() as SolutionCalculationSession;
            if (session != null)
            {
                if (HostDialog.ShowHostedDialog(RoadBed.Properties.Resources.sLoadingsFrame, new LoadingEditorControl(session)))
                {
                    session.Invalidate();
                    ctlGeneralFrame.Activate();
                    resultsView.RefreshView();
                }
            }
        }

        private void toolStripButtonCalculate_Click(object sender, EventArgs e)
        {
            SolutionCalculationSession session = GetDocument() as SolutionCalculationSession;
            if (session != null)
            {
                if (HostDialog.ShowHostedDialog(RoadBed.Properties.Resources.sDrainageFrame, new DrainageArrangementsPage(session)))
                {
                    session.Invalidate();
                    ctlGeneralFrame.Activate();
                    resultsView.RefreshView();
                }
            }
        }

        private void toolStripButtonShowReport_Click(object sender, EventArgs e)
        {           
            SolutionCalculationSession session = GetDocument() as SolutionCalculationSession;
            if (session != null)
            {
                reportSection.WriteResultSection(session.GetResult(), 65535);
            }
        }

        private void toolStripButtonPrintReport_Click(object sender, EventArgs e)
        {
            if (!UserPreferences.Instance.TryHeartbeat())
            {
                MessageBoxes.ShowMessage(RoadBed.Properties.Resources.sHaspNotFound);
                return;
            }

            SolutionCalculationSession session = GetDocument() as SolutionCalculationSession;
            if (session != null)
            {
                bool preview = false;
                string doubleSideMode = string.Empty;
                string template = string.Empty;

                if (TemplateManagerDialog.RejectInDemoMode(session.GetSolution(), out preview, out template, out doubleSideMode))
                {
                    CalculationReport wordReport = new CalculationReport(session.GetResult());
                    try
                    {
                        wordReport.Execute(template, doubleSideMode);

                        if (preview)
                        {
                            System.Diagnostics.Process.Start(doubleSideMode); // Show preview (doubleSideMode is really filename in this case)
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBoxes.ShowMessageWithOptions(string.Format(RoadBed.Properties.Resources.sExceptionError, ex.Message), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }

        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {
            MainForm wp = this.ParentForm as MainForm;
            if (wp != null)
            {
                wp.saveMenuItem.PerformClick();
            }
        }

        private void toolStripButtonCreateReport_Click(object sender, EventArgs e)
        {
            CalculationResult result = GetDocument().GetResult();
            if (!result.HasErrors)
            {
                SolutionCalculationSession session = GetDocument() as SolutionCalculationSession;
                if (session != null)
                {
                    DrawingPreviewForm.ShowExportUnavailable(result, session.GetState().GetGroup(session.GetViewPosition()).GetName());
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override bool CommitStoredFrames()
        {
            bool isCommited = ctlGeneralFrame.Commit();
            return isCommited;
        }

        public override bool Modified
        {
            get 
            { 
                bool isModified = ctlGeneralFrame.Modified || base.Modified;
                return isModified;
            }
            set
            {
                base.Modified = value;
                ctlGeneralFrame.Modified = value;
            }
        }

        private static void EditOptions(CalculationDocument document)
        {
            CalculationOptionsDialog.EditCalculationOptions((SolutionCalculationSession)document);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCalculate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonShowReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPrintReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCreateReport = new System.Windows.Forms.ToolStripButton();
            this.labelTitle = new System.Windows.Forms.Label();
            this.splitContainerEditMain = new System.Windows.Forms.SplitContainer();
            this.helpProvider = new HelpTooltips.HelpProvider();
            this.tsMain.SuspendLayout();
            this.splitContainerEditMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.helpProvider.SetHelpDescription(this.tsMain, "");
            this.helpProvider.SetHelpLink(this.tsMain, "");
            this.helpProvider.SetHelpTitle(this.tsMain, "");
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSave,
            this.toolStripSeparator1,
            this.toolStripButtonAdd,
            this.toolStripButtonDelete,
            this.toolStripButtonCalculate,
            this.toolStripSeparator2,
            this.toolStripButtonShowReport,
            this.toolStripButtonPrintReport,
            this.toolStripButtonCreateReport});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.ShowItemToolTips = false;
            this.tsMain.Size = new System.Drawing.Size(449, 43);
            this.tsMain.TabIndex = 9;
            this.tsMain.Text = "toolStrip1";
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.AutoSize = false;
            this.toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.toolStripButtonSave, "");
            this.helpProvider.SetHelpLink(this.toolStripButtonSave, "");
            this.helpProvider.SetHelpTitle(this.toolStripButtonSave, "");
            this.toolStripButtonSave.Image = global::RoadBed.Properties.Resources.save_big;
            this.toolStripButtonSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Size = new System.Drawing.Size(40, 40);
            this.toolStripButtonSave.Text = "Сохранить отчет нагрузок";
            this.toolStripButtonSave.Click += new System.EventHandler(this.toolStripButtonSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.helpProvider.SetHelpDescription(this.toolStripSeparator1, "");
            this.helpProvider.SetHelpLink(this.toolStripSeparator1, "");
            this.helpProvider.SetHelpTitle(this.toolStripSeparator1, "");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 43);
            // 
            // toolStripButtonAdd
            // 
            this.toolStripButtonAdd.AutoSize = false;
            this.toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.toolStripButtonAdd, "");
            this.helpProvider.SetHelpLink(this.toolStripButtonAdd, "");
            this.helpProvider.SetHelpTitle(this.toolStripButtonAdd, "");
            this.toolStripButtonAdd.Image = global::RoadBed.Properties.Resources.common_data;
            this.toolStripButtonAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Size = new System.Drawing.Size(40, 40);
            this.toolStripButtonAdd.Text = "Добавить нагрузку на полотно";
            this.toolStripButtonAdd.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.AutoSize = false;
            this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.toolStripButtonDelete, "");
            this.helpProvider.SetHelpLink(this.toolStripButtonDelete, "");
            this.helpProvider.SetHelpTitle(this.toolStripButtonDelete, "");
            this.toolStripButtonDelete.Image = global::RoadBed.Properties.Resources.load;
            this.toolStripButtonDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Size = new System.Drawing.Size(40, 40);
            this.toolStripButtonDelete.Text = "Удалить нагрузку на полотно";
            this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
            // 
            // toolStripButtonCalculate
            // 
            this.toolStripButtonCalculate.AutoSize = false;
            this.toolStripButtonCalculate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.toolStripButtonCalculate, "");
            this.helpProvider.SetHelpLink(this.toolStripButtonCalculate, "");
            this.helpProvider.SetHelpTitle(this.toolStripButtonCalculate, "");
            this.toolStripButtonCalculate.Image = global::RoadBed.Properties.Resources.demoisturing;
            this.toolStripButtonCalculate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonCalculate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCalculate.Name = "toolStripButtonCalculate";
            this.toolStripButtonCalculate.Size = new System.Drawing.Size(40, 40);
            this.toolStripButtonCalculate.Text = "Рассчитать";
            this.toolStripButtonCalculate.Click += new System.EventHandler(this.toolStripButtonCalculate_Click);
            // 
            // toolStripSeparator2
            // 
            this.helpProvider.SetHelpDescription(this.toolStripSeparator2, "");
            this.helpProvider.SetHelpLink(this.toolStripSeparator2, "");
            this.helpProvider.SetHelpTitle(this.toolStripSeparator2, "");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 43);
            // 
            // toolStripButtonShowReport
            // 
            this.toolStripButtonShowReport.AutoSize = false;
            this.toolStripButtonShowReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.toolStripButtonShowReport, "");
            this.helpProvider.SetHelpLink(this.toolStripButtonShowReport, "");
            this.helpProvider.SetHelpTitle(this.toolStripButtonShowReport, "");
            this.toolStripButtonShowReport.Image = global::RoadBed.Properties.Resources.simple_report;
            this.toolStripButtonShowReport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonShowReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonShowReport.Name = "toolStripButtonShowReport";
            this.toolStripButtonShowReport.Size = new System.Drawing.Size(40, 40);
            this.toolStripButtonShowReport.Text = "Расчитать и просмотреть расчётный отчёт";
            this.toolStripButtonShowReport.Click += new System.EventHandler(this.toolStripButtonShowReport_Click);
            // 
            // toolStripButtonPrintReport
            // 
            this.toolStripButtonPrintReport.AutoSize = false;
            this.toolStripButtonPrintReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.toolStripButtonPrintReport, "");
            this.helpProvider.SetHelpLink(this.toolStripButtonPrintReport, "");
            this.helpProvider.SetHelpTitle(this.toolStripButtonPrintReport, "");
            this.toolStripButtonPrintReport.Image = global::RoadBed.Properties.Resources.template_report;
            this.toolStripButtonPrintReport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonPrintReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrintReport.Name = "toolStripButtonPrintReport";
            this.toolStripButtonPrintReport.Size = new System.Drawing.Size(40, 40);
            this.toolStripButtonPrintReport.Text = "Расчитать и напечатать расчётный отчёт по шаблону";
            this.toolStripButtonPrintReport.Click += new System.EventHandler(this.toolStripButtonPrintReport_Click);
            // 
            // toolStripButtonCreateReport
            // 
            this.toolStripButtonCreateReport.AutoSize = false;
            this.toolStripButtonCreateReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.toolStripButtonCreateReport, "");
            this.helpProvider.SetHelpLink(this.toolStripButtonCreateReport, "");
            this.helpProvider.SetHelpTitle(this.toolStripButtonCreateReport, "");
            this.toolStripButtonCreateReport.Image = global::RoadBed.Properties.Resources.big_drawing_report;
            this.toolStripButtonCreateReport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonCreateReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCreateReport.Name = "toolStripButtonCreateReport";
            this.toolStripButtonCreateReport.Size = new System.Drawing.Size(40, 40);
            this.toolStripButtonCreateReport.Text = "Создать общий отчет";
            this.toolStripButtonCreateReport.Click += new System.EventHandler(this.toolStripButtonCreateReport_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.helpProvider.SetHelpDescription(this.labelTitle, "");
            this.helpProvider.SetHelpLink(this.labelTitle, "");
            this.helpProvider.SetHelpTitle(this.labelTitle, "");
            this.labelTitle.Location = new System.Drawing.Point(0, 43);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(449, 28);
            this.labelTitle.TabIndex = 2;
            this.labelTitle.Text = "Нагрузки";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainerEditMain
            // 
            this.splitContainerEditMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.splitContainerEditMain, "");
            this.helpProvider.SetHelpLink(this.splitContainerEditMain, "");
            this.helpProvider.SetHelpTitle(this.splitContainerEditMain, "");
            this.splitContainerEditMain.Location = new System.Drawing.Point(0, 71);
            this.splitContainerEditMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainerEditMain.Name = "splitContainerEditMain";
            this.splitContainerEditMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.helpProvider.SetHelpDescription(this.splitContainerEditMain.Panel1, "");
            this.helpProvider.SetHelpLink(this.splitContainerEditMain.Panel1, "");
            this.helpProvider.SetHelpTitle(this.splitContainerEditMain.Panel1, "");
            this.helpProvider.SetHelpDescription(this.splitContainerEditMain.Panel2, "");
            this.helpProvider.SetHelpLink(this.splitContainerEditMain.Panel2, "");
            this.helpProvider.SetHelpTitle(this.splitContainerEditMain.Panel2, "");
            this.splitContainerEditMain.Size = new System.Drawing.Size(449, 343);
            this.splitContainerEditMain.SplitterDistance = 187;
            this.splitContainerEditMain.SplitterWidth = 5;
            this.splitContainerEditMain.TabIndex = 8;
            // 
            // helpProvider
            // 
            this.helpProvider.BasePath = "";
            // 
            // WorkspaceFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.splitContainerEditMain);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.tsMain);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.helpProvider.SetHelpDescription(this, "");
            this.helpProvider.SetHelpLink(this, "");
            this.helpProvider.SetHelpTitle(this, "");
            this.Name = "PageWrapper";
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.splitContainerEditMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
