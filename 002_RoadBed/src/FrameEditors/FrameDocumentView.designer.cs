namespace FrameEditors
{
    using RoadBed.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Ui.Menus;

    partial class FrameDocumentView : CalculationMenu
    {
        private IContainer components = null;
        private SplitContainer splitContainer1;
        private Label label_ProjectMode;
        private ToolStrip toolStrip1;
        private ToolStripButton tsb_SaveMode;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsb_showCommonData;
        private ToolStripButton tsb_ShowLoadings;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsb_SimpleReport;
        private ToolStripButton tsb_FullReport;
        private HelpTooltips.HelpProvider helpProvider;
        private ToolStripButton tsb_ReportDrawing;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.splitContainer1 = new SplitContainer();
            this.label_ProjectMode = new Label();
            this.toolStrip1 = new ToolStrip();
            this.tsb_SaveMode = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsb_showCommonData = new ToolStripButton();
            this.tsb_ShowLoadings = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.tsb_SimpleReport = new ToolStripButton();
            this.tsb_FullReport = new ToolStripButton();
            this.tsb_ReportDrawing = new ToolStripButton();
            this.helpProvider = new HelpTooltips.HelpProvider();
            this.splitContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            base.SuspendLayout();
            this.splitContainer1.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.splitContainer1, "");
            this.helpProvider.SetHelpLink(this.splitContainer1, "");
            this.helpProvider.SetHelpTitle(this.splitContainer1, "");
            this.splitContainer1.Location = new Point(0, 0x47);
            this.splitContainer1.Margin = new Padding(3, 4, 3, 4);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.helpProvider.SetHelpDescription(this.splitContainer1.Panel1, "");
            this.helpProvider.SetHelpLink(this.splitContainer1.Panel1, "");
            this.helpProvider.SetHelpTitle(this.splitContainer1.Panel1, "");
            this.helpProvider.SetHelpDescription(this.splitContainer1.Panel2, "");
            this.helpProvider.SetHelpLink(this.splitContainer1.Panel2, "");
            this.helpProvider.SetHelpTitle(this.splitContainer1.Panel2, "");
            this.splitContainer1.Size = new Size(650, 0x1eb);
            this.splitContainer1.SplitterDistance = 320;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 11;
            this.label_ProjectMode.BackColor = SystemColors.GradientInactiveCaption;
            this.label_ProjectMode.Dock = DockStyle.Top;
            this.label_ProjectMode.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0xcc);
            this.label_ProjectMode.ForeColor = SystemColors.InactiveCaptionText;
            this.helpProvider.SetHelpDescription(this.label_ProjectMode, "");
            this.helpProvider.SetHelpLink(this.label_ProjectMode, "");
            this.helpProvider.SetHelpTitle(this.label_ProjectMode, "");
            this.label_ProjectMode.Location = new Point(0, 0x2b);
            this.label_ProjectMode.Name = "label_ProjectMode";
            this.label_ProjectMode.Size = new Size(650, 0x1c);
            this.label_ProjectMode.TabIndex = 10;
            this.label_ProjectMode.Text = "label_ProjectMode";
            this.label_ProjectMode.TextAlign = ContentAlignment.MiddleCenter;
            this.helpProvider.SetHelpDescription(this.toolStrip1, "");
            this.helpProvider.SetHelpLink(this.toolStrip1, "");
            this.helpProvider.SetHelpTitle(this.toolStrip1, "");
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { 
                this.tsb_SaveMode, this.toolStripSeparator1, this.tsb_showCommonData, this.tsb_ShowLoadings, this.toolStripSeparator2, this.tsb_SimpleReport, this.tsb_FullReport, this.tsb_ReportDrawing
             });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "tsb_SaveMode";
            this.toolStrip1.Size = new Size(650, 0x2b);
            this.toolStrip1.TabIndex = 12;
            this.toolStrip1.Text = "toolStrip1";
            this.tsb_SaveMode.AutoSize = false;
            this.tsb_SaveMode.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.tsb_SaveMode, "");
            this.helpProvider.SetHelpLink(this.tsb_SaveMode, "");
            this.helpProvider.SetHelpTitle(this.tsb_SaveMode, "");
            this.tsb_SaveMode.Image = Resources.save_big;
            this.tsb_SaveMode.ImageScaling = ToolStripItemImageScaling.None;
            this.tsb_SaveMode.ImageTransparentColor = Color.Magenta;
            this.tsb_SaveMode.Name = "tsb_showCommonData";
            this.tsb_SaveMode.Size = new Size(40, 40);
            this.tsb_SaveMode.Text = "toolStripButton1";
            this.tsb_SaveMode.Click += new EventHandler(this.toolStripButton1_Click);
            this.helpProvider.SetHelpDescription(this.toolStripSeparator1, "");
            this.helpProvider.SetHelpLink(this.toolStripSeparator1, "");
            this.helpProvider.SetHelpTitle(this.toolStripSeparator1, "");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 0x2b);
            this.tsb_showCommonData.AutoSize = false;
            this.tsb_showCommonData.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.tsb_showCommonData, "");
            this.helpProvider.SetHelpLink(this.tsb_showCommonData, "");
            this.helpProvider.SetHelpTitle(this.tsb_showCommonData, "");
            this.tsb_showCommonData.Image = Resources.common_data;
            this.tsb_showCommonData.ImageScaling = ToolStripItemImageScaling.None;
            this.tsb_showCommonData.ImageTransparentColor = Color.Magenta;
            this.tsb_showCommonData.Name = "tsb_ShowLoadings";
            this.tsb_showCommonData.Size = new Size(40, 40);
            this.tsb_showCommonData.Text = "sA";
            this.tsb_showCommonData.Click += new EventHandler(this.tsb_ShowCommonData_Click);
            this.tsb_ShowLoadings.AutoSize = false;
            this.tsb_ShowLoadings.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.tsb_ShowLoadings, "");
            this.helpProvider.SetHelpLink(this.tsb_ShowLoadings, "");
            this.helpProvider.SetHelpTitle(this.tsb_ShowLoadings, "");
            this.tsb_ShowLoadings.Image = Resources.load;
            this.tsb_ShowLoadings.ImageScaling = ToolStripItemImageScaling.None;
            this.tsb_ShowLoadings.ImageTransparentColor = Color.Magenta;
            this.tsb_ShowLoadings.Name = "tsb_FullReport";
            this.tsb_ShowLoadings.Size = new Size(40, 40);
            this.tsb_ShowLoadings.Text = "sA";
            this.tsb_ShowLoadings.Click += new EventHandler(this.tsb_ShowLoadings_Click);
            this.helpProvider.SetHelpDescription(this.toolStripSeparator2, "");
            this.helpProvider.SetHelpLink(this.toolStripSeparator2, "");
            this.helpProvider.SetHelpTitle(this.toolStripSeparator2, "");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 0x2b);
            this.tsb_SimpleReport.AutoSize = false;
            this.tsb_SimpleReport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.tsb_SimpleReport, "");
            this.helpProvider.SetHelpLink(this.tsb_SimpleReport, "");
            this.helpProvider.SetHelpTitle(this.tsb_SimpleReport, "");
            this.tsb_SimpleReport.Image = Resources.simple_report;
            this.tsb_SimpleReport.ImageScaling = ToolStripItemImageScaling.None;
            this.tsb_SimpleReport.ImageTransparentColor = Color.Magenta;
            this.tsb_SimpleReport.Name = "tsb_SimpleReport";
            this.tsb_SimpleReport.Size = new Size(40, 40);
            this.tsb_SimpleReport.Text = "sA";
            this.tsb_SimpleReport.Click += new EventHandler(this.tsb_SimpleReport_Click);
            this.tsb_FullReport.AutoSize = false;
            this.tsb_FullReport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.tsb_FullReport, "");
            this.helpProvider.SetHelpLink(this.tsb_FullReport, "");
            this.helpProvider.SetHelpTitle(this.tsb_FullReport, "");
            this.tsb_FullReport.Image = Resources.template_report;
            this.tsb_FullReport.ImageScaling = ToolStripItemImageScaling.None;
            this.tsb_FullReport.ImageTransparentColor = Color.Magenta;
            this.tsb_FullReport.Name = "tsb_CommittedReport";
            this.tsb_FullReport.Size = new Size(40, 40);
            this.tsb_FullReport.Text = "sA";
            this.tsb_FullReport.Click += new EventHandler(this.tsb_OperativeTechpaper_Click);
            this.tsb_ReportDrawing.AutoSize = false;
            this.tsb_ReportDrawing.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.tsb_ReportDrawing, "");
            this.helpProvider.SetHelpLink(this.tsb_ReportDrawing, "");
            this.helpProvider.SetHelpTitle(this.tsb_ReportDrawing, "");
            this.tsb_ReportDrawing.Image = Resources.big_drawing_report;
            this.tsb_ReportDrawing.ImageScaling = ToolStripItemImageScaling.None;
            this.tsb_ReportDrawing.ImageTransparentColor = Color.Magenta;
            this.tsb_ReportDrawing.Name = "tsb_ReportDrawing";
            this.tsb_ReportDrawing.Size = new Size(40, 40);
            this.tsb_ReportDrawing.Text = "sA";
            this.tsb_ReportDrawing.Click += new EventHandler(this.tsb_ReportDrawing_Click);
            this.helpProvider.BasePath = "";
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.Controls.Add(this.splitContainer1);
            base.Controls.Add(this.label_ProjectMode);
            base.Controls.Add(this.toolStrip1);
            this.helpProvider.SetHelpDescription(this, "");
            this.helpProvider.SetHelpLink(this, "");
            this.helpProvider.SetHelpTitle(this, "");
            base.Name = "uc_NSKTwoWedgeCalc";
            base.Size = new Size(650, 0x232);
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
