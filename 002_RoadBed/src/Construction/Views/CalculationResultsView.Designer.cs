using System.Drawing;
using fk;

namespace Construction.Views {
    partial class CalculationResultsView {
        private void InitializeComponent() {
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.reportButton = new System.Windows.Forms.ToolStripButton();
            this.extendedReportButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.drawingButton = new System.Windows.Forms.ToolStripButton();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.calculationsGroupBox = new System.Windows.Forms.GroupBox();
            this.calculationsListView = new fk.CheckableListView();
            this.calculationNameColumn = new System.Windows.Forms.ColumnHeader();
            this.calculationStatusColumn = new System.Windows.Forms.ColumnHeader();
            this.buttonsPanel = new System.Windows.Forms.Panel();
            this.optionsButton = new System.Windows.Forms.Button();
            this.resultsGroupBox = new System.Windows.Forms.GroupBox();
            this.resultsListView = new fk.CheckableListView();
            this.criterionColumn = new System.Windows.Forms.ColumnHeader();
            this.realValueColumn = new System.Windows.Forms.ColumnHeader();
            this.minValueColumn = new System.Windows.Forms.ColumnHeader();
            this.kprColumn = new System.Windows.Forms.ColumnHeader();
            this.kprtrColumn = new System.Windows.Forms.ColumnHeader();
            this.kzapColumn = new System.Windows.Forms.ColumnHeader();
            this.summaryLabel = new System.Windows.Forms.Label();
            this.warningsListView = new System.Windows.Forms.ListView();
            this.warningColumn = new System.Windows.Forms.ColumnHeader();
            this.noResultsLabel = new System.Windows.Forms.Label();
            this.constructionTypeLabel = new System.Windows.Forms.Label();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.headerCaptionLabel = new System.Windows.Forms.Label();
            this.helpProvider = new HelpTooltips.HelpProvider();
            this.materialsListView = new System.Windows.Forms.ListView();
            this.layerColumn = new System.Windows.Forms.ColumnHeader();
            this.heightColumn = new System.Windows.Forms.ColumnHeader();
            this.materialsGroupBox = new System.Windows.Forms.GroupBox();
            this.toolStrip.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.calculationsGroupBox.SuspendLayout();
            this.buttonsPanel.SuspendLayout();
            this.resultsGroupBox.SuspendLayout();
            this.headerPanel.SuspendLayout();
            this.materialsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.helpProvider.SetHelpDescription(this.toolStrip, "");
            this.helpProvider.SetHelpLink(this.toolStrip, "");
            this.helpProvider.SetHelpTitle(this.toolStrip, "");
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reportButton,
            this.extendedReportButton,
            this.toolStripSeparator,
            this.drawingButton});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "ms";
            this.toolStrip.ShowItemToolTips = false;
            this.toolStrip.Size = new System.Drawing.Size(729, 25);
            this.toolStrip.TabIndex = 10;
            this.toolStrip.Text = "toolStrip1";
            // 
            // reportButton
            // 
            this.reportButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.reportButton, "mt");
            this.helpProvider.SetHelpLink(this.reportButton, "mu");
            this.helpProvider.SetHelpTitle(this.reportButton, "mv");
            this.reportButton.Image = global::RoadBed.Properties.Resources.report;
            this.reportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.reportButton.Name = "mw";
            this.reportButton.Size = new System.Drawing.Size(23, 22);
            this.reportButton.Text = "mx";
            this.reportButton.Click += new System.EventHandler(this.OnReportButtonClick);
            // 
            // extendedReportButton
            // 
            this.extendedReportButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.extendedReportButton, "my");
            this.helpProvider.SetHelpLink(this.extendedReportButton, "mz");
            this.helpProvider.SetHelpTitle(this.extendedReportButton, "na");
            this.extendedReportButton.Image = global::RoadBed.Properties.Resources.extended_report;
            this.extendedReportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.extendedReportButton.Name = "nb";
            this.extendedReportButton.Size = new System.Drawing.Size(23, 22);
            this.extendedReportButton.Text = "nc";
            this.extendedReportButton.Click += new System.EventHandler(this.OnExtendedReportButtonClick);
            // 
            // toolStripSeparator
            // 
            this.helpProvider.SetHelpDescription(this.toolStripSeparator, "");
            this.helpProvider.SetHelpLink(this.toolStripSeparator, "");
            this.helpProvider.SetHelpTitle(this.toolStripSeparator, "");
            this.toolStripSeparator.Name = "nd";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // drawingButton
            // 
            this.drawingButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.drawingButton, "ne");
            this.helpProvider.SetHelpLink(this.drawingButton, "nf");
            this.helpProvider.SetHelpTitle(this.drawingButton, "ng");
            this.drawingButton.Image = global::RoadBed.Properties.Resources.drawing_report;
            this.drawingButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.drawingButton.Name = "nh";
            this.drawingButton.Size = new System.Drawing.Size(23, 22);
            this.drawingButton.Text = "ni";
            this.drawingButton.Click += new System.EventHandler(this.OnDrawingButtonClick);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.splitContainer, "");
            this.helpProvider.SetHelpLink(this.splitContainer, "");
            this.helpProvider.SetHelpTitle(this.splitContainer, "");
            this.splitContainer.Location = new System.Drawing.Point(0, 235);
            this.splitContainer.Name = "nj";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.calculationsGroupBox);
            this.helpProvider.SetHelpDescription(this.splitContainer.Panel1, "");
            this.helpProvider.SetHelpLink(this.splitContainer.Panel1, "");
            this.helpProvider.SetHelpTitle(this.splitContainer.Panel1, "");
            this.splitContainer.Panel1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.resultsGroupBox);
            this.splitContainer.Panel2.Controls.Add(this.noResultsLabel);
            this.helpProvider.SetHelpDescription(this.splitContainer.Panel2, "");
            this.helpProvider.SetHelpLink(this.splitContainer.Panel2, "");
            this.helpProvider.SetHelpTitle(this.splitContainer.Panel2, "");
            this.splitContainer.Panel2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.splitContainer.Size = new System.Drawing.Size(729, 251);
            this.splitContainer.SplitterDistance = 297;
            this.splitContainer.TabIndex = 11;
            // 
            // calculationsGroupBox
            // 
            this.calculationsGroupBox.Controls.Add(this.calculationsListView);
            this.calculationsGroupBox.Controls.Add(this.buttonsPanel);
            this.calculationsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.calculationsGroupBox, "nk");
            this.helpProvider.SetHelpLink(this.calculationsGroupBox, "");
            this.helpProvider.SetHelpTitle(this.calculationsGroupBox, "nl");
            this.calculationsGroupBox.Location = new System.Drawing.Point(0, 5);
            this.calculationsGroupBox.Name = "nm";
            this.calculationsGroupBox.Size = new System.Drawing.Size(297, 246);
            this.calculationsGroupBox.TabIndex = 11;
            this.calculationsGroupBox.TabStop = false;
            this.calculationsGroupBox.Text = "nn";
            // 
            // calculationsListView
            // 
            this.calculationsListView.CheckBoxes = true;
            this.calculationsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.calculationNameColumn,
            this.calculationStatusColumn});
            this.calculationsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calculationsListView.FullRowSelect = true;
            this.helpProvider.SetHelpDescription(this.calculationsListView, "");
            this.helpProvider.SetHelpLink(this.calculationsListView, "");
            this.helpProvider.SetHelpTitle(this.calculationsListView, "");
            this.calculationsListView.HideSelection = false;
            this.calculationsListView.Location = new System.Drawing.Point(3, 19);
            this.calculationsListView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.calculationsListView.MultiSelect = false;
            this.calculationsListView.Name = "no";
            this.calculationsListView.ShowItemToolTips = true;
            this.calculationsListView.Size = new System.Drawing.Size(291, 185);
            this.calculationsListView.TabIndex = 6;
            this.calculationsListView.UseCompatibleStateImageBehavior = false;
            this.calculationsListView.View = System.Windows.Forms.View.Details;
            // 
            // calculationNameColumn
            // 
            this.calculationNameColumn.Text = "np";
            this.calculationNameColumn.Width = 150;
            // 
            // calculationStatusColumn
            // 
            this.calculationStatusColumn.Text = "nq";
            this.calculationStatusColumn.Width = 150;
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.optionsButton);
            this.buttonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.helpProvider.SetHelpDescription(this.buttonsPanel, "");
            this.helpProvider.SetHelpLink(this.buttonsPanel, "");
            this.helpProvider.SetHelpTitle(this.buttonsPanel, "");
            this.buttonsPanel.Location = new System.Drawing.Point(3, 204);
            this.buttonsPanel.Name = "nr";
            this.buttonsPanel.Size = new System.Drawing.Size(291, 39);
            this.buttonsPanel.TabIndex = 7;
            // 
            // optionsButton
            // 
            this.optionsButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.optionsButton, "");
            this.helpProvider.SetHelpLink(this.optionsButton, "");
            this.helpProvider.SetHelpTitle(this.optionsButton, "");
            this.optionsButton.Location = new System.Drawing.Point(180, 7);
            this.optionsButton.Name = "ns";
            this.optionsButton.Size = new System.Drawing.Size(108, 23);
            this.optionsButton.TabIndex = 0;
            this.optionsButton.Text = "nt";
            this.optionsButton.UseVisualStyleBackColor = true;
            this.optionsButton.Click += new System.EventHandler(this.OnOptionsButtonClick);
            // 
            // resultsGroupBox
            // 
            this.resultsGroupBox.Controls.Add(this.resultsListView);
            this.resultsGroupBox.Controls.Add(this.summaryLabel);
            this.resultsGroupBox.Controls.Add(this.warningsListView);
            this.resultsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.resultsGroupBox, "nu");
            this.helpProvider.SetHelpLink(this.resultsGroupBox, "");
            this.helpProvider.SetHelpTitle(this.resultsGroupBox, "oj");
            this.resultsGroupBox.Location = new System.Drawing.Point(0, 5);
            this.resultsGroupBox.Name = "ok";
            this.resultsGroupBox.Size = new System.Drawing.Size(428, 246);
            this.resultsGroupBox.TabIndex = 10;
            this.resultsGroupBox.TabStop = false;
            this.resultsGroupBox.Text = "ol";
            // 
            // resultsListView
            // 
            this.resultsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.criterionColumn,
            this.realValueColumn,
            this.minValueColumn,
            this.kprColumn,
            this.kprtrColumn,
            this.kzapColumn});
            this.resultsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultsListView.FullRowSelect = true;
            this.helpProvider.SetHelpDescription(this.resultsListView, "");
            this.helpProvider.SetHelpLink(this.resultsListView, "");
            this.helpProvider.SetHelpTitle(this.resultsListView, "");
            this.resultsListView.HideSelection = false;
            this.resultsListView.Location = new System.Drawing.Point(3, 19);
            this.resultsListView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.resultsListView.Name = "om";
            this.resultsListView.ShowItemToolTips = true;
            this.resultsListView.Size = new System.Drawing.Size(422, 106);
            this.resultsListView.TabIndex = 0;
            this.resultsListView.UseCompatibleStateImageBehavior = false;
            this.resultsListView.View = System.Windows.Forms.View.Details;
            this.resultsListView.SelectedIndexChanged += new System.EventHandler(this.OnResultsSelectedIndexChanged);
            this.resultsListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnResultsMouseDoubleClick);
            // 
            // criterionColumn
            // 
            this.criterionColumn.Text = "on";
            this.criterionColumn.Width = 110;
            // 
            // realValueColumn
            // 
            this.realValueColumn.Text = "oo";
            this.realValueColumn.Width = 90;
            // 
            // minValueColumn
            // 
            this.minValueColumn.Text = "op";
            this.minValueColumn.Width = 90;
            // 
            // kprColumn
            // 
            this.kprColumn.Text = "oq";
            this.kprColumn.Width = 55;
            // 
            // kprtrColumn
            // 
            this.kprtrColumn.Text = "or";
            this.kprtrColumn.Width = 55;
            // 
            // kzapColumn
            // 
            this.kzapColumn.Text = "os";
            this.kzapColumn.Width = 55;
            // 
            // summaryLabel
            // 
            this.summaryLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.summaryLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.helpProvider.SetHelpDescription(this.summaryLabel, "ot");
            this.helpProvider.SetHelpLink(this.summaryLabel, "");
            this.helpProvider.SetHelpTitle(this.summaryLabel, "pk");
            this.summaryLabel.Location = new System.Drawing.Point(3, 125);
            this.summaryLabel.Name = "pl";
            this.summaryLabel.Padding = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.summaryLabel.Size = new System.Drawing.Size(422, 39);
            this.summaryLabel.TabIndex = 1;
            this.summaryLabel.Text = "pm";
            // 
            // warningsListView
            // 
            this.warningsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.warningColumn});
            this.warningsListView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.helpProvider.SetHelpDescription(this.warningsListView, "");
            this.helpProvider.SetHelpLink(this.warningsListView, "");
            this.helpProvider.SetHelpTitle(this.warningsListView, "");
            this.warningsListView.HideSelection = false;
            this.warningsListView.Location = new System.Drawing.Point(3, 164);
            this.warningsListView.MultiSelect = false;
            this.warningsListView.Name = "pn";
            this.warningsListView.Size = new System.Drawing.Size(422, 79);
            this.warningsListView.TabIndex = 2;
            this.warningsListView.UseCompatibleStateImageBehavior = false;
            this.warningsListView.View = System.Windows.Forms.View.Details;
            // 
            // warningColumn
            // 
            this.warningColumn.Text = "po";
            this.warningColumn.Width = 389;
            // 
            // noResultsLabel
            // 
            this.noResultsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.noResultsLabel, "");
            this.helpProvider.SetHelpLink(this.noResultsLabel, "");
            this.helpProvider.SetHelpTitle(this.noResultsLabel, "");
            this.noResultsLabel.Location = new System.Drawing.Point(0, 5);
            this.noResultsLabel.Name = "pr";
            this.noResultsLabel.Size = new System.Drawing.Size(428, 246);
            this.noResultsLabel.TabIndex = 9;
            this.noResultsLabel.Text = "ps";
            this.noResultsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // constructionTypeLabel
            // 
            this.constructionTypeLabel.AutoSize = true;
            this.constructionTypeLabel.BackColor = System.Drawing.SystemColors.Control;
            this.constructionTypeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.constructionTypeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.constructionTypeLabel.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.helpProvider.SetHelpDescription(this.constructionTypeLabel, "");
            this.helpProvider.SetHelpLink(this.constructionTypeLabel, "");
            this.helpProvider.SetHelpTitle(this.constructionTypeLabel, "");
            this.constructionTypeLabel.Location = new System.Drawing.Point(147, 0);
            this.constructionTypeLabel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 5);
            this.constructionTypeLabel.Name = "pt";
            this.constructionTypeLabel.Padding = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.constructionTypeLabel.Size = new System.Drawing.Size(122, 22);
            this.constructionTypeLabel.TabIndex = 10;
            this.constructionTypeLabel.Text = "pu";
            this.constructionTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // headerPanel
            // 
            this.headerPanel.AutoSize = true;
            this.headerPanel.Controls.Add(this.constructionTypeLabel);
            this.headerPanel.Controls.Add(this.headerCaptionLabel);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpProvider.SetHelpDescription(this.headerPanel, "");
            this.helpProvider.SetHelpLink(this.headerPanel, "");
            this.helpProvider.SetHelpTitle(this.headerPanel, "");
            this.headerPanel.Location = new System.Drawing.Point(0, 25);
            this.headerPanel.Name = "pv";
            this.headerPanel.Size = new System.Drawing.Size(729, 22);
            this.headerPanel.TabIndex = 1;
            // 
            // headerCaptionLabel
            // 
            this.headerCaptionLabel.AutoSize = true;
            this.headerCaptionLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.helpProvider.SetHelpDescription(this.headerCaptionLabel, "");
            this.helpProvider.SetHelpLink(this.headerCaptionLabel, "");
            this.helpProvider.SetHelpTitle(this.headerCaptionLabel, "");
            this.headerCaptionLabel.Location = new System.Drawing.Point(0, 0);
            this.headerCaptionLabel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.headerCaptionLabel.Name = "pw";
            this.headerCaptionLabel.Padding = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.headerCaptionLabel.Size = new System.Drawing.Size(147, 22);
            this.headerCaptionLabel.TabIndex = 11;
            this.headerCaptionLabel.Text = "px";
            this.headerCaptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.helpProvider.BasePath = "";
            // 
            // materialsListView
            // 
            this.materialsListView.BackColor = System.Drawing.SystemColors.Control;
            this.materialsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.layerColumn,
            this.heightColumn});
            this.materialsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.helpProvider.SetHelpDescription(this.materialsListView, "pz");
            this.helpProvider.SetHelpLink(this.materialsListView, "");
            this.helpProvider.SetHelpTitle(this.materialsListView, "");
            this.materialsListView.HideSelection = false;
            this.materialsListView.Location = new System.Drawing.Point(3, 19);
            this.materialsListView.Name = "qa";
            this.materialsListView.Size = new System.Drawing.Size(723, 166);
            this.materialsListView.TabIndex = 12;
            this.materialsListView.UseCompatibleStateImageBehavior = false;
            this.materialsListView.View = System.Windows.Forms.View.Details;
            // 
            // layerColumn
            // 
            this.layerColumn.Text = "qb";
            this.layerColumn.Width = 600;
            // 
            // heightColumn
            // 
            this.heightColumn.Text = "qc";
            this.heightColumn.Width = 100;
            // 
            // materialsGroupBox
            // 
            this.materialsGroupBox.Controls.Add(this.materialsListView);
            this.materialsGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpProvider.SetHelpDescription(this.materialsGroupBox, "");
            this.helpProvider.SetHelpLink(this.materialsGroupBox, "");
            this.helpProvider.SetHelpTitle(this.materialsGroupBox, "");
            this.materialsGroupBox.Location = new System.Drawing.Point(0, 47);
            this.materialsGroupBox.Name = "qd";
            this.materialsGroupBox.Size = new System.Drawing.Size(729, 188);
            this.materialsGroupBox.TabIndex = 7;
            this.materialsGroupBox.TabStop = false;
            this.materialsGroupBox.Text = "qe";
            // 
            // CalculationResultsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.materialsGroupBox);
            this.Controls.Add(this.headerPanel);
            this.Controls.Add(this.toolStrip);
            this.helpProvider.SetHelpDescription(this, "");
            this.helpProvider.SetHelpLink(this, "");
            this.helpProvider.SetHelpTitle(this, "");
            this.Name = "qf";
            this.Size = new System.Drawing.Size(729, 486);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.calculationsGroupBox.ResumeLayout(false);
            this.buttonsPanel.ResumeLayout(false);
            this.resultsGroupBox.ResumeLayout(false);
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.materialsGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton extendedReportButton;
        private System.Windows.Forms.ToolStripButton reportButton;
        private System.Windows.Forms.SplitContainer splitContainer;
        private CheckableListView calculationsListView;
        private System.Windows.Forms.ColumnHeader calculationNameColumn;
        private System.Windows.Forms.ColumnHeader calculationStatusColumn;
        private CheckableListView resultsListView;
        private System.Windows.Forms.ColumnHeader criterionColumn;
        private System.Windows.Forms.ColumnHeader realValueColumn;
        private System.Windows.Forms.ColumnHeader minValueColumn;
        private System.Windows.Forms.ColumnHeader kprColumn;
        private System.Windows.Forms.ColumnHeader kprtrColumn;
        private System.Windows.Forms.Label constructionTypeLabel;
        private System.Windows.Forms.GroupBox calculationsGroupBox;
        private System.Windows.Forms.GroupBox resultsGroupBox;
        private System.Windows.Forms.Label noResultsLabel;
        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.Label headerCaptionLabel;
        private System.Windows.Forms.Label summaryLabel;
        private HelpTooltips.HelpProvider helpProvider;
        private System.Windows.Forms.ToolStripButton drawingButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ListView materialsListView;
        private System.Windows.Forms.ColumnHeader layerColumn;
        private System.Windows.Forms.ColumnHeader heightColumn;
        private System.Windows.Forms.GroupBox materialsGroupBox;
        private System.Windows.Forms.Panel buttonsPanel;
        private System.Windows.Forms.Button optionsButton;
        private System.Windows.Forms.ListView warningsListView;
        private System.Windows.Forms.ColumnHeader warningColumn;
        private System.Windows.Forms.ColumnHeader kzapColumn;
    }
}
