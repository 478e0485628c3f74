using System;
using System.Windows.Forms;

using fk;

namespace RoadBed.Views2
{
    partial class CalculationsView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ToolStrip toolStripCalculation;
        private ToolStripButton toolBtnReport;
        private ToolStripButton toolBtnExtendedReport;
        private SplitContainer splitContainerCalculation;
        private GroupBox GroupBoxCalculation;
        private CheckableListView listViewCalculations;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Button btBtnChanging;

        private GroupBox groupBoxResult;
        private CheckableListView treeListViewResult;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private Label textBoxMessage;
        private Label GroupBoxMessage;
        private Panel panel2;
        private Panel panel3;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolBtnDrawingReport;
        private Label labelConstructionType;
        private Label labelResult1;
        private HelpTooltips.HelpProvider helpProvider;
        private ListView listViewParameters;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private GroupBox groupBox1;

        private void InitializeComponent()
        {
            this.toolStripCalculation = new System.Windows.Forms.ToolStrip();
            this.toolBtnReport = new System.Windows.Forms.ToolStripButton();
            this.toolBtnExtendedReport = new System.Windows.Forms.ToolStripButton();
            this.toolBtnDrawingReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.splitContainerCalculation = new System.Windows.Forms.SplitContainer();
            this.GroupBoxCalculation = new System.Windows.Forms.GroupBox();
            this.listViewCalculations = new CheckableListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btBtnChanging = new System.Windows.Forms.Button();
            this.groupBoxResult = new System.Windows.Forms.GroupBox();
            this.treeListViewResult = new CheckableListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.textBoxMessage = new System.Windows.Forms.Label();
            this.GroupBoxMessage = new System.Windows.Forms.Label();
            this.labelConstructionType = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labelResult1 = new System.Windows.Forms.Label();
            this.helpProvider = new HelpTooltips.HelpProvider();
            this.listViewParameters = new System.Windows.Forms.ListView();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.toolStripCalculation.SuspendLayout();
            this.splitContainerCalculation.Panel1.SuspendLayout();
            this.splitContainerCalculation.Panel2.SuspendLayout();
            this.splitContainerCalculation.SuspendLayout();
            this.GroupBoxCalculation.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBoxResult.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripCalculation
            // 
            this.helpProvider.SetHelpDescription(this.toolStripCalculation, "");
            this.helpProvider.SetHelpLink(this.toolStripCalculation, "");
            this.helpProvider.SetHelpTitle(this.toolStripCalculation, "");
            this.toolStripCalculation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBtnReport,
            this.toolBtnExtendedReport,
            this.toolStripSeparator1,
            this.toolBtnDrawingReport});
            this.toolStripCalculation.Location = new System.Drawing.Point(0, 0);
            this.toolStripCalculation.Name = "toolStripCalculation";
            this.toolStripCalculation.ShowItemToolTips = false;
            this.toolStripCalculation.Size = new System.Drawing.Size(729, 25);
            this.toolStripCalculation.TabIndex = 10;
            this.toolStripCalculation.Text = "toolStrip1";
            // 
            // toolBtnReport
            // 
            this.toolBtnReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.toolBtnReport, "");
            this.helpProvider.SetHelpLink(this.toolBtnReport, "");
            this.helpProvider.SetHelpTitle(this.toolBtnReport, "");
            this.toolBtnReport.Image = global::RoadBed.Properties.Resources.report;
            this.toolBtnReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnReport.Name = "toolBtnReport";
            this.toolBtnReport.Size = new System.Drawing.Size(23, 22);
            this.toolBtnReport.Text = "Краткий отчет";
            this.toolBtnReport.Click += new System.EventHandler(this.onToolBtnReportClick);
            // 
            // toolBtnExtendedReport
            // 
            this.toolBtnExtendedReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.toolBtnExtendedReport, "");
            this.helpProvider.SetHelpLink(this.toolBtnExtendedReport, "");
            this.helpProvider.SetHelpTitle(this.toolBtnExtendedReport, "");
            this.toolBtnExtendedReport.Image = global::RoadBed.Properties.Resources.extended_report;
            this.toolBtnExtendedReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnExtendedReport.Name = "toolBtnExtendedReport";
            this.toolBtnExtendedReport.Size = new System.Drawing.Size(23, 22);
            this.toolBtnExtendedReport.Text = "Подробный Отчет";
            this.toolBtnExtendedReport.Click += new System.EventHandler(this.onToolBtnExtendedReportClick);
            // 
            // toolStripSeparator1
            // 
            this.helpProvider.SetHelpDescription(this.toolStripSeparator1, "");
            this.helpProvider.SetHelpLink(this.toolStripSeparator1, "");
            this.helpProvider.SetHelpTitle(this.toolStripSeparator1, "");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolBtnDrawingReport
            // 
            this.toolBtnDrawingReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.toolBtnDrawingReport, "");
            this.helpProvider.SetHelpLink(this.toolBtnDrawingReport, "");
            this.helpProvider.SetHelpTitle(this.toolBtnDrawingReport, "");
            this.toolBtnDrawingReport.Image = global::RoadBed.Properties.Resources.drawing_report;
            this.toolBtnDrawingReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnDrawingReport.Name = "toolBtnDrawingReport";
            this.toolBtnDrawingReport.Size = new System.Drawing.Size(23, 22);
            this.toolBtnDrawingReport.Text = "Передать чертеж отчета в TopoDraw";
            this.toolBtnDrawingReport.Click += new System.EventHandler(this.onToolBtnDrawingReportClick);
            // 
            // splitContainerCalculation
            // 
            this.splitContainerCalculation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.splitContainerCalculation, "");
            this.helpProvider.SetHelpLink(this.splitContainerCalculation, "");
            this.helpProvider.SetHelpTitle(this.splitContainerCalculation, "");
            this.splitContainerCalculation.Location = new System.Drawing.Point(0, 235);
            this.splitContainerCalculation.Name = "splitContainerCalculation";
            // 
            // splitContainerCalculation.Panel1
            // 
            this.splitContainerCalculation.Panel1.Controls.Add(this.GroupBoxCalculation);
            this.helpProvider.SetHelpDescription(this.splitContainerCalculation.Panel1, "");
            this.helpProvider.SetHelpLink(this.splitContainerCalculation.Panel1, "");
            this.helpProvider.SetHelpTitle(this.splitContainerCalculation.Panel1, "");
            this.splitContainerCalculation.Panel1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            // 
            // splitContainerCalculation.Panel2
            // 
            this.splitContainerCalculation.Panel2.Controls.Add(this.groupBoxResult);
            this.splitContainerCalculation.Panel2.Controls.Add(this.GroupBoxMessage);
            this.helpProvider.SetHelpDescription(this.splitContainerCalculation.Panel2, "");
            this.helpProvider.SetHelpLink(this.splitContainerCalculation.Panel2, "");
            this.helpProvider.SetHelpTitle(this.splitContainerCalculation.Panel2, "");
            this.splitContainerCalculation.Panel2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.splitContainerCalculation.Size = new System.Drawing.Size(729, 251);
            this.splitContainerCalculation.SplitterDistance = 297;
            this.splitContainerCalculation.TabIndex = 11;
            // 
            // GroupBoxCalculation
            // 
            this.GroupBoxCalculation.Controls.Add(this.listViewCalculations);
            this.GroupBoxCalculation.Controls.Add(this.panel2);
            this.GroupBoxCalculation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.GroupBoxCalculation, "");
            this.helpProvider.SetHelpLink(this.GroupBoxCalculation, "");
            this.helpProvider.SetHelpTitle(this.GroupBoxCalculation, "");
            this.GroupBoxCalculation.Location = new System.Drawing.Point(0, 5);
            this.GroupBoxCalculation.Name = "GroupBoxCalculation";
            this.GroupBoxCalculation.Size = new System.Drawing.Size(297, 246);
            this.GroupBoxCalculation.TabIndex = 11;
            this.GroupBoxCalculation.TabStop = false;
            this.GroupBoxCalculation.Text = "Задачи расчетов";
            // 
            // listViewCalculations
            // 
            this.listViewCalculations.CheckBoxes = true;
            this.listViewCalculations.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listViewCalculations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewCalculations.FullRowSelect = true;
            this.helpProvider.SetHelpDescription(this.listViewCalculations, "");
            this.helpProvider.SetHelpLink(this.listViewCalculations, "");
            this.helpProvider.SetHelpTitle(this.listViewCalculations, "");
            this.listViewCalculations.HideSelection = false;
            this.listViewCalculations.Location = new System.Drawing.Point(3, 19);
            this.listViewCalculations.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listViewCalculations.MultiSelect = false;
            this.listViewCalculations.Name = "listViewCalculations";
            this.listViewCalculations.ShowItemToolTips = true;
            this.listViewCalculations.Size = new System.Drawing.Size(291, 185);
            this.listViewCalculations.TabIndex = 6;
            this.listViewCalculations.UseCompatibleStateImageBehavior = false;
            this.listViewCalculations.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Расчет";
            this.columnHeader1.Width = 150;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Результат";
            this.columnHeader2.Width = 150;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btBtnChanging);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.helpProvider.SetHelpDescription(this.panel2, "");
            this.helpProvider.SetHelpLink(this.panel2, "");
            this.helpProvider.SetHelpTitle(this.panel2, "");
            this.panel2.Location = new System.Drawing.Point(3, 204);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(291, 39);
            this.panel2.TabIndex = 7;
            // 
            // btBtnChanging
            // 
            this.btBtnChanging.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.btBtnChanging, "");
            this.helpProvider.SetHelpLink(this.btBtnChanging, "");
            this.helpProvider.SetHelpTitle(this.btBtnChanging, "");
            this.btBtnChanging.Location = new System.Drawing.Point(180, 7);
            this.btBtnChanging.Name = "btBtnChanging";
            this.btBtnChanging.Size = new System.Drawing.Size(108, 23);
            this.btBtnChanging.TabIndex = 0;
            this.btBtnChanging.Text = "Перестроение";
            this.btBtnChanging.UseVisualStyleBackColor = true;
            this.btBtnChanging.Click += new System.EventHandler(this.onBtnChangingClick);
            // 
            // groupBoxResult
            // 
            this.groupBoxResult.Controls.Add(this.treeListViewResult);
            this.groupBoxResult.Controls.Add(this.textBoxMessage);
            this.groupBoxResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.groupBoxResult, "");
            this.helpProvider.SetHelpLink(this.groupBoxResult, "");
            this.helpProvider.SetHelpTitle(this.groupBoxResult, "");
            this.groupBoxResult.Location = new System.Drawing.Point(0, 5);
            this.groupBoxResult.Name = "groupBoxResult";
            this.groupBoxResult.Size = new System.Drawing.Size(428, 246);
            this.groupBoxResult.TabIndex = 10;
            this.groupBoxResult.TabStop = false;
            this.groupBoxResult.Text = "Результат";
            // 
            // treeListViewResult
            // 
            this.treeListViewResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.treeListViewResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListViewResult.FullRowSelect = true;
            this.helpProvider.SetHelpDescription(this.treeListViewResult, "");
            this.helpProvider.SetHelpLink(this.treeListViewResult, "");
            this.helpProvider.SetHelpTitle(this.treeListViewResult, "");
            this.treeListViewResult.HideSelection = false;
            this.treeListViewResult.Location = new System.Drawing.Point(3, 19);
            this.treeListViewResult.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeListViewResult.Name = "treeListViewResult";
            this.treeListViewResult.ShowItemToolTips = true;
            this.treeListViewResult.Size = new System.Drawing.Size(422, 185);
            this.treeListViewResult.TabIndex = 0;
            this.treeListViewResult.UseCompatibleStateImageBehavior = false;
            this.treeListViewResult.View = System.Windows.Forms.View.Details;
            this.treeListViewResult.SelectedIndexChanged += new System.EventHandler(this.onTreeListViewResultSelectedIndexChanged);
            this.treeListViewResult.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.onTreeListViewResultMouseDoubleClick);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Проверенный критерий";
            this.columnHeader3.Width = 140;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Действительная величина";
            this.columnHeader4.Width = 90;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Допускаемая величина";
            this.columnHeader5.Width = 90;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Кпр";
            this.columnHeader6.Width = 55;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Кпр тр";
            this.columnHeader7.Width = 55;
            // 
            // textBoxMessage
            // 
            this.textBoxMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.helpProvider.SetHelpDescription(this.textBoxMessage, "");
            this.helpProvider.SetHelpLink(this.textBoxMessage, "");
            this.helpProvider.SetHelpTitle(this.textBoxMessage, "");
            this.textBoxMessage.Location = new System.Drawing.Point(3, 204);
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.Padding = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.textBoxMessage.Size = new System.Drawing.Size(422, 39);
            this.textBoxMessage.TabIndex = 1;
            this.textBoxMessage.Text = "Сообщение";
            // 
            // GroupBoxMessage
            // 
            this.GroupBoxMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.GroupBoxMessage, "");
            this.helpProvider.SetHelpLink(this.GroupBoxMessage, "");
            this.helpProvider.SetHelpTitle(this.GroupBoxMessage, "");
            this.GroupBoxMessage.Location = new System.Drawing.Point(0, 5);
            this.GroupBoxMessage.Name = "GroupBoxMessage";
            this.GroupBoxMessage.Size = new System.Drawing.Size(428, 246);
            this.GroupBoxMessage.TabIndex = 9;
            this.GroupBoxMessage.Text = "Сообщение";
            this.GroupBoxMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelConstructionType
            // 
            this.labelConstructionType.AutoSize = true;
            this.labelConstructionType.BackColor = System.Drawing.SystemColors.Control;
            this.labelConstructionType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelConstructionType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelConstructionType.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.helpProvider.SetHelpDescription(this.labelConstructionType, "");
            this.helpProvider.SetHelpLink(this.labelConstructionType, "");
            this.helpProvider.SetHelpTitle(this.labelConstructionType, "");
            this.labelConstructionType.Location = new System.Drawing.Point(147, 0);
            this.labelConstructionType.Margin = new System.Windows.Forms.Padding(0, 0, 3, 5);
            this.labelConstructionType.Name = "labelConstructionType";
            this.labelConstructionType.Padding = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.labelConstructionType.Size = new System.Drawing.Size(122, 22);
            this.labelConstructionType.TabIndex = 10;
            this.labelConstructionType.Text = "Конструкция";
            this.labelConstructionType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.Controls.Add(this.labelConstructionType);
            this.panel3.Controls.Add(this.labelResult1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpProvider.SetHelpDescription(this.panel3, "");
            this.helpProvider.SetHelpLink(this.panel3, "");
            this.helpProvider.SetHelpTitle(this.panel3, "");
            this.panel3.Location = new System.Drawing.Point(0, 25);
            this.panel3.Name = "panel1";
            this.panel3.Size = new System.Drawing.Size(729, 22);
            this.panel3.TabIndex = 1;
            // 
            // labelResult1
            // 
            this.labelResult1.AutoSize = true;
            this.labelResult1.Dock = System.Windows.Forms.DockStyle.Left;
            this.helpProvider.SetHelpDescription(this.labelResult1, "");
            this.helpProvider.SetHelpLink(this.labelResult1, "");
            this.helpProvider.SetHelpTitle(this.labelResult1, "");
            this.labelResult1.Location = new System.Drawing.Point(0, 0);
            this.labelResult1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.labelResult1.Name = "labelResult1";
            this.labelResult1.Padding = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.labelResult1.Size = new System.Drawing.Size(147, 22);
            this.labelResult1.TabIndex = 11;
            this.labelResult1.Text = "Тип конструкции:";
            this.labelResult1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // helpProvider
            // 
            this.helpProvider.BasePath = "";
            // 
            // listViewParameters
            // 
            this.listViewParameters.BackColor = System.Drawing.SystemColors.Control;
            this.listViewParameters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader11});
            this.listViewParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewParameters.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.helpProvider.SetHelpDescription(this.listViewParameters, "");
            this.helpProvider.SetHelpLink(this.listViewParameters, "");
            this.helpProvider.SetHelpTitle(this.listViewParameters, "");
            this.listViewParameters.HideSelection = false;
            this.listViewParameters.Location = new System.Drawing.Point(3, 19);
            this.listViewParameters.Name = "listViewParameters";
            this.listViewParameters.Size = new System.Drawing.Size(723, 166);
            this.listViewParameters.TabIndex = 12;
            this.listViewParameters.UseCompatibleStateImageBehavior = false;
            this.listViewParameters.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Параметры";
            this.columnHeader10.Width = 600;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Значение";
            this.columnHeader11.Width = 100;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listViewParameters);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpProvider.SetHelpDescription(this.groupBox1, "");
            this.helpProvider.SetHelpLink(this.groupBox1, "");
            this.helpProvider.SetHelpTitle(this.groupBox1, "");
            this.groupBox1.Location = new System.Drawing.Point(0, 47);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(729, 188);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Параметры расчетов";
            // 
            // ConstructionSolutionCalculationTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.splitContainerCalculation);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.toolStripCalculation);
            this.helpProvider.SetHelpDescription(this, "");
            this.helpProvider.SetHelpLink(this, "");
            this.helpProvider.SetHelpTitle(this, "");
            this.Name = "ConstructionSolutionCalculationTab";
            this.Size = new System.Drawing.Size(729, 486);
            this.toolStripCalculation.ResumeLayout(false);
            this.toolStripCalculation.PerformLayout();
            this.splitContainerCalculation.Panel1.ResumeLayout(false);
            this.splitContainerCalculation.Panel2.ResumeLayout(false);
            this.splitContainerCalculation.ResumeLayout(false);
            this.GroupBoxCalculation.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBoxResult.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
