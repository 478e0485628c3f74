using System;
using System.Windows.Forms;
using RoadBed.FoundationClasses;
using Calculations.Variants;
using DrawingPreview;
using HelpTooltips;
namespace Views2
{
    internal partial class FrameManagerForm
    {
        public override bool CommitStoredFrames()
        {
            bool changed = frameStore.Commit();
            return changed;
        }

        public override bool Modified
        {
            get 
            {
                bool modified = frameStore.Modified || base.Modified;
                return modified;
            }
            set
            {
                base.Modified = value;
                frameStore.Modified = value;
            }
        }

        void PreviewBtnclick(object sender, EventArgs e)
        {
            CalculationResult result = GetDocument().GetResult();
            if (!result.HasErrors)
            {
                CalculationSessionVariant variant = GetDocument() as CalculationSessionVariant;
                if (variant != null)
                {
                    DrawingPreviewForm.ShowExportUnavailable(
                        result, variant.GetSettings().GetGroup(variant.GetRevision()).GetName());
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

        private void InitializeComponent()
        {
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.createReportEditorStripBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.openReportEditorStripBtn = new System.Windows.Forms.ToolStripButton();
            this.buildReportStripBtn = new System.Windows.Forms.ToolStripButton();
            this.storeReportStripBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.addReportBlockStripBtn = new System.Windows.Forms.ToolStripButton();
            this.saveReportBlocksStripBtn = new System.Windows.Forms.ToolStripButton();
            this.printPreviewToolStripBtn = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.helpProvider = new HelpTooltips.HelpProvider();
            this.toolStrip.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.helpProvider.SetHelpDescription(this.toolStrip, "");
            this.helpProvider.SetHelpLink(this.toolStrip, "");
            this.helpProvider.SetHelpTitle(this.toolStrip, "");
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.createReportEditorStripBtn,
        this.toolStripSeparator5,
        this.openReportEditorStripBtn,
        this.buildReportStripBtn,
        this.storeReportStripBtn,
        this.toolStripSeparator6,
        this.addReportBlockStripBtn,
        this.saveReportBlocksStripBtn,
        this.printPreviewToolStripBtn});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.ShowItemToolTips = false;
            this.toolStrip.Size = new System.Drawing.Size(449, 43);
            this.toolStrip.TabIndex = 9;
            this.toolStrip.Text = "toolStrip1";
            // 
            // createReportEditorStripBtn
            // 
            this.createReportEditorStripBtn.AutoSize = false;
            this.createReportEditorStripBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.createReportEditorStripBtn, "");
            this.helpProvider.SetHelpLink(this.createReportEditorStripBtn, "");
            this.helpProvider.SetHelpTitle(this.createReportEditorStripBtn, "");
            this.createReportEditorStripBtn.Image = RoadBed.Properties.Resources.save_big;
            this.createReportEditorStripBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.createReportEditorStripBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.createReportEditorStripBtn.Name = "createReportEditorStripBtn";
            this.createReportEditorStripBtn.Size = new System.Drawing.Size(40, 40);
            this.createReportEditorStripBtn.Text = "Новые распечатки";
            this.createReportEditorStripBtn.Click += new System.EventHandler(this.SaveBtnClick);
            // 
            // toolStripSeparator5
            // 
            this.helpProvider.SetHelpDescription(this.toolStripSeparator5, "");
            this.helpProvider.SetHelpLink(this.toolStripSeparator5, "");
            this.helpProvider.SetHelpTitle(this.toolStripSeparator5, "");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 43);
            // 
            // openReportEditorStripBtn
            // 
            this.openReportEditorStripBtn.AutoSize = false;
            this.openReportEditorStripBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.openReportEditorStripBtn, "");
            this.helpProvider.SetHelpLink(this.openReportEditorStripBtn, "");
            this.helpProvider.SetHelpTitle(this.openReportEditorStripBtn, "");
            this.openReportEditorStripBtn.Image = RoadBed.Properties.Resources.common_data;
            this.openReportEditorStripBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.openReportEditorStripBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openReportEditorStripBtn.Name = "openReportEditorStripBtn";
            this.openReportEditorStripBtn.Size = new System.Drawing.Size(40, 40);
            this.openReportEditorStripBtn.Text = "Открыть редактор распечаток";
            this.openReportEditorStripBtn.Click += new System.EventHandler(this.GeneralDataBtnClick);
            // 
            // buildReportStripBtn
            // 
            this.buildReportStripBtn.AutoSize = false;
            this.buildReportStripBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.buildReportStripBtn, "");
            this.helpProvider.SetHelpLink(this.buildReportStripBtn, "");
            this.helpProvider.SetHelpTitle(this.buildReportStripBtn, "");
            this.buildReportStripBtn.Image = RoadBed.Properties.Resources.load;
            this.buildReportStripBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.buildReportStripBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buildReportStripBtn.Name = "buildReportStripBtn";
            this.buildReportStripBtn.Size = new System.Drawing.Size(40, 40);
            this.buildReportStripBtn.Text = "Построить DWG чертежи";
            this.buildReportStripBtn.Click += new System.EventHandler(this.LoadingsBtnClick);
            // 
            // storeReportStripBtn
            // 
            this.storeReportStripBtn.AutoSize = false;
            this.storeReportStripBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.storeReportStripBtn, "");
            this.helpProvider.SetHelpLink(this.storeReportStripBtn, "");
            this.helpProvider.SetHelpTitle(this.storeReportStripBtn, "");
            this.storeReportStripBtn.Image = RoadBed.Properties.Resources.demoisturing;
            this.storeReportStripBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.storeReportStripBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.storeReportStripBtn.Name = "storeReportStripBtn";
            this.storeReportStripBtn.Size = new System.Drawing.Size(40, 40);
            this.storeReportStripBtn.Text = "Экспорт в Ворд";
            this.storeReportStripBtn.Click += new System.EventHandler(this.DrainageBtnClick);
            // 
            // toolStripSeparator6
            // 
            this.helpProvider.SetHelpDescription(this.toolStripSeparator6, "");
            this.helpProvider.SetHelpLink(this.toolStripSeparator6, "");
            this.helpProvider.SetHelpTitle(this.toolStripSeparator6, "");
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 43);
            // 
            // addReportBlockStripBtn
            // 
            this.addReportBlockStripBtn.AutoSize = false;
            this.addReportBlockStripBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.addReportBlockStripBtn, "");
            this.helpProvider.SetHelpLink(this.addReportBlockStripBtn, "");
            this.helpProvider.SetHelpTitle(this.addReportBlockStripBtn, "");
            this.addReportBlockStripBtn.Image = RoadBed.Properties.Resources.simple_report;
            this.addReportBlockStripBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.addReportBlockStripBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addReportBlockStripBtn.Name = "addReportBlockStripBtn";
            this.addReportBlockStripBtn.Size = new System.Drawing.Size(40, 40);
            this.addReportBlockStripBtn.Text = "Открыть папку с блоками распечаток";
            this.addReportBlockStripBtn.Click += new System.EventHandler(this.ReportBtnClick);
            // 
            // saveReportBlocksStripBtn
            // 
            this.saveReportBlocksStripBtn.AutoSize = false;
            this.saveReportBlocksStripBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.saveReportBlocksStripBtn, "");
            this.helpProvider.SetHelpLink(this.saveReportBlocksStripBtn, "");
            this.helpProvider.SetHelpTitle(this.saveReportBlocksStripBtn, "");
            this.saveReportBlocksStripBtn.Image = RoadBed.Properties.Resources.template_report;
            this.saveReportBlocksStripBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.saveReportBlocksStripBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveReportBlocksStripBtn.Name = "saveReportBlocksStripBtn";
            this.saveReportBlocksStripBtn.Size = new System.Drawing.Size(40, 40);
            this.saveReportBlocksStripBtn.Text = "Сохранение шаблонов распечаток в библиотеку";
            this.saveReportBlocksStripBtn.Click += new System.EventHandler(this.TemplateReportBtnClick);
            // 
            // printPreviewToolStripBtn
            // 
            this.printPreviewToolStripBtn.AutoSize = false;
            this.printPreviewToolStripBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.printPreviewToolStripBtn, "");
            this.helpProvider.SetHelpLink(this.printPreviewToolStripBtn, "");
            this.helpProvider.SetHelpTitle(this.printPreviewToolStripBtn, "");
            this.printPreviewToolStripBtn.Image = RoadBed.Properties.Resources.big_drawing_report;
            this.printPreviewToolStripBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.printPreviewToolStripBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printPreviewToolStripBtn.Name = "printPreviewToolStripBtn";
            this.printPreviewToolStripBtn.Size = new System.Drawing.Size(40, 40);
            this.printPreviewToolStripBtn.Text = "Предварительный просмотр распечаток";
            this.printPreviewToolStripBtn.Click += new System.EventHandler(this.PreviewBtnclick);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.helpProvider.SetHelpDescription(this.label1, "");
            this.helpProvider.SetHelpLink(this.label1, "");
            this.helpProvider.SetHelpTitle(this.label1, "");
            this.label1.Location = new System.Drawing.Point(0, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(449, 28);
            this.label1.TabIndex = 2;
            this.label1.Text = "Добавьте нужные таблицы в окно листа формата А4";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.splitContainer1, "");
            this.helpProvider.SetHelpLink(this.splitContainer1, "");
            this.helpProvider.SetHelpTitle(this.splitContainer1, "");
            this.splitContainer1.Location = new System.Drawing.Point(0, 71);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.helpProvider.SetHelpDescription(this.splitContainer1.Panel1, "");
            this.helpProvider.SetHelpLink(this.splitContainer1.Panel1, "");
            this.helpProvider.SetHelpTitle(this.splitContainer1.Panel1, "");
            // 
            // splitContainer1.Panel2
            // 
            this.helpProvider.SetHelpDescription(this.splitContainer1.Panel2, "");
            this.helpProvider.SetHelpLink(this.splitContainer1.Panel2, "");
            this.helpProvider.SetHelpTitle(this.splitContainer1.Panel2, "");
            this.splitContainer1.Size = new System.Drawing.Size(449, 343);
            this.splitContainer1.SplitterDistance = 187;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 8;
            // 
            // helpProvider
            // 
            this.helpProvider.BasePath = "";
            // 
            // FrameManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.helpProvider.SetHelpDescription(this, "");
            this.helpProvider.SetHelpLink(this, "");
            this.helpProvider.SetHelpTitle(this, "");
            this.Name = "MdiReportEditor";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip;
        private Label label1;
        private SplitContainer splitContainer1;
        private ToolStripButton openReportEditorStripBtn;
        private ToolStripButton buildReportStripBtn;
        private ToolStripButton storeReportStripBtn;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton addReportBlockStripBtn;
        private ToolStripButton saveReportBlocksStripBtn;
        private ToolStripButton createReportEditorStripBtn;
        private ToolStripSeparator toolStripSeparator5;
        private HelpTooltips.HelpProvider helpProvider;
        private ToolStripButton printPreviewToolStripBtn;
    }
}
