using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using RoadBed.Properties;

namespace Loadings.Editing
{
    internal partial class ReductionFactorEditor : System.Windows.Forms.UserControl
    {
        private TableLayoutPanel valuesPanel;
        private CheckBox forceIsEnteredCheckBox;
        private Label forceLabel;
        private TextBox forceTextBox;
        private System.Data.DataColumn qColumn;
        private System.Data.DataColumn distanceColumn;
        private System.Data.DataColumn axisColumn;
        private System.Data.DataTable reductionFactorTable;
        private System.Data.DataSet dataSet;
        private System.Data.DataColumn axleNameColumn;
        private System.Data.DataColumn axleIndexColumn;
        private System.Data.DataTable axlesTable;
        private System.Windows.Forms.Panel gridPanel;
        private System.Windows.Forms.DataGridView itemsGrid;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton addButton;
        private System.Windows.Forms.ToolStripButton removeButton;
        private System.ComponentModel.IContainer components;
        private TextBox nameTextBox;
        private ComboBox methodComboBox;
        private Label methodLabel;
        private DataGridViewTextBoxColumn qGridColumn;
        private DataGridViewTextBoxColumn distanceGridColumn;
        private DataGridViewTextBoxColumn axles2QGridColumn;
        private DataGridViewComboBoxColumn axisGridColumn;
        private System.Data.DataColumn axles2QColumn;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.valuesPanel = new System.Windows.Forms.TableLayoutPanel();
            this.forceIsEnteredCheckBox = new System.Windows.Forms.CheckBox();
            this.forceLabel = new System.Windows.Forms.Label();
            this.forceTextBox = new System.Windows.Forms.TextBox();
            this.gridPanel = new System.Windows.Forms.Panel();
            this.itemsGrid = new System.Windows.Forms.DataGridView();
            this.qGridColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.distanceGridColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.axles2QGridColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.axisGridColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataSet = new System.Data.DataSet();
            this.reductionFactorTable = new System.Data.DataTable();
            this.qColumn = new System.Data.DataColumn();
            this.distanceColumn = new System.Data.DataColumn();
            this.axisColumn = new System.Data.DataColumn();
            this.axles2QColumn = new System.Data.DataColumn();
            this.axlesTable = new System.Data.DataTable();
            this.axleNameColumn = new System.Data.DataColumn();
            this.axleIndexColumn = new System.Data.DataColumn();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.addButton = new System.Windows.Forms.ToolStripButton();
            this.removeButton = new System.Windows.Forms.ToolStripButton();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.methodComboBox = new System.Windows.Forms.ComboBox();
            this.methodLabel = new System.Windows.Forms.Label();
            this.valuesPanel.SuspendLayout();
            this.gridPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reductionFactorTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axlesTable)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();

            // 
            // valuesPanel

            this.valuesPanel.ColumnCount = 3;
            this.valuesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55.55556F));
            this.valuesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.44444F));
            this.valuesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.valuesPanel.Controls.Add(this.forceIsEnteredCheckBox, 0, 1);
            this.valuesPanel.Controls.Add(this.forceLabel, 0, 2);
            this.valuesPanel.Controls.Add(this.forceTextBox, 2, 2);
            this.valuesPanel.Controls.Add(this.gridPanel, 0, 4);
            this.valuesPanel.Controls.Add(this.nameTextBox, 0, 0);
            this.valuesPanel.Controls.Add(this.methodComboBox, 1, 3);
            this.valuesPanel.Controls.Add(this.methodLabel, 0, 3);
            this.valuesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valuesPanel.Location = new System.Drawing.Point(0, 0);
            this.valuesPanel.Name = "valuesPanel";
            this.valuesPanel.RowCount = 5;
            this.valuesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.valuesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.valuesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.valuesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.valuesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.valuesPanel.Size = new System.Drawing.Size(386, 302);
            this.valuesPanel.TabIndex = 0;

            // 
            // forceIsEnteredCheckBox

            this.valuesPanel.SetColumnSpan(this.forceIsEnteredCheckBox, 3);
            this.forceIsEnteredCheckBox.AutoSize = true;
            this.forceIsEnteredCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.forceIsEnteredCheckBox.Location = new System.Drawing.Point(3, 29);
            this.forceIsEnteredCheckBox.Name = "forceIsEnteredCheckBox";
            this.forceIsEnteredCheckBox.Size = new System.Drawing.Size(380, 17);
            this.forceIsEnteredCheckBox.TabIndex = 2;
            this.forceIsEnteredCheckBox.Text = "Пользовательская величина";
            this.forceIsEnteredCheckBox.UseVisualStyleBackColor = true;
            this.forceIsEnteredCheckBox.CheckedChanged += new System.EventHandler(this.ForceIsEnteredCheckedChanged);

            //
            // label37

            this.forceLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.forceLabel.Location = new System.Drawing.Point(3, 49);
            this.forceLabel.Name = "label37";
            this.forceLabel.Size = new System.Drawing.Size(161, 26);
            this.forceLabel.TabIndex = 3;
            this.forceLabel.Text = "Уменьшение внешней нагрузки";
            this.forceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            // forceTextBox

            this.forceTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.forceTextBox.Location = new System.Drawing.Point(304, 52);
            this.forceTextBox.Name = "forceTextBox";
            this.forceTextBox.Size = new System.Drawing.Size(79, 20);
            this.forceTextBox.TabIndex = 4;

            // 
            // panel2

            this.valuesPanel.SetColumnSpan(this.gridPanel, 3);
            this.gridPanel.Controls.Add(this.itemsGrid);
            this.gridPanel.Controls.Add(this.toolStrip);
            this.gridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPanel.Location = new System.Drawing.Point(3, 105);
            this.gridPanel.Name = "panel2";
            this.gridPanel.Size = new System.Drawing.Size(380, 194);
            this.gridPanel.TabIndex = 5;

            // 
            // dataGridView1
            // 
            this.itemsGrid.AllowUserToAddRows = false;
            this.itemsGrid.AllowUserToDeleteRows = false;
            this.itemsGrid.AllowUserToResizeColumns = false;
            this.itemsGrid.AllowUserToResizeRows = false;
            this.itemsGrid.AutoGenerateColumns = false;
            this.itemsGrid.BackgroundColor = SystemColors.Window;
            this.itemsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.itemsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.qGridColumn,
            this.distanceGridColumn,
            this.axles2QGridColumn,
            this.axisGridColumn});
            this.itemsGrid.DataMember = "ReductionFactor";
            this.itemsGrid.DataSource = this.dataSet;
            this.itemsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemsGrid.Location = new System.Drawing.Point(0, 25);
            this.itemsGrid.Margin = new System.Windows.Forms.Padding(3,4,3,4);
            this.itemsGrid.Name = "dataGridView1";
            this.itemsGrid.RowHeadersVisible = false;
            this.itemsGrid.Size = new System.Drawing.Size(380, 169);
            this.itemsGrid.TabIndex = 6;
            // 
            // Column1
            // 
            this.qGridColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.qGridColumn.DataPropertyName = "Q";
            this.qGridColumn.HeaderText = "Нагрузка Q, кН";
            this.qGridColumn.Name = "Column1";
            this.qGridColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.qGridColumn.ToolTipText = "Нагрузка на одну ось";
            // 
            // Column2
            // 
            this.distanceGridColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.distanceGridColumn.DataPropertyName = "DistanceBetweenAxis";
            this.distanceGridColumn.HeaderText = "Расстояние, м";
            this.distanceGridColumn.Name = "Column2";
            this.distanceGridColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.distanceGridColumn.ToolTipText = "Расстояниме между осями";
            // 
            // Column3
            // 
            this.axles2QGridColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.axles2QGridColumn.DataPropertyName = "Axles2Q";
            this.axles2QGridColumn.HeaderText = "Q, кН";
            this.axles2QGridColumn.Name = "Column3";
            this.axles2QGridColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.axles2QGridColumn.ToolTipText = "Нагрузка на две оси";
            // 
            // Column4
            // 
            this.axisGridColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.axisGridColumn.DataPropertyName = "Axis";
            this.axisGridColumn.DataSource = this.dataSet;
            this.axisGridColumn.DisplayMember = "Axles.Name";
            this.axisGridColumn.HeaderText = "Ось";
            this.axisGridColumn.Name = "Column4";
            this.axisGridColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.axisGridColumn.ToolTipText = "Расчетная ось";
            this.axisGridColumn.ValueMember = "Axles.Index";
            // 
            // dataSet1
            // 
            this.dataSet.DataSetName = "dataSet1";
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.reductionFactorTable,
            this.axlesTable});
            // 
            // ReductionFactor
            // 
            this.reductionFactorTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.qColumn,
            this.distanceColumn,
            this.axisColumn,
            this.axles2QColumn});
            this.reductionFactorTable.TableName = "ReductionFactor";
            // 
            // Q
            // 
            this.qColumn.AllowDBNull = false;
            this.qColumn.Caption = "Нагрузка Q, кН";
            this.qColumn.ColumnName = "Q";
            this.qColumn.DataType = typeof(double);
            this.qColumn.DefaultValue = ((double)(0));
            // 
            // DistanceBetweenAxis
            // 
            this.distanceColumn.AllowDBNull = false;
            this.distanceColumn.Caption = "Расстояние между осями, м";
            this.distanceColumn.ColumnName = "DistanceBetweenAxis";
            this.distanceColumn.DataType = typeof(double);
            this.distanceColumn.DefaultValue = ((double)(0));
            // 
            // Axis
            // 
            this.axisColumn.AllowDBNull = false;
            this.axisColumn.Caption = "Расчетная ось";
            this.axisColumn.ColumnName = "Axis";
            this.axisColumn.DataType = typeof(int);
            this.axisColumn.DefaultValue = ((int)(0));
            // 
            // Axles2Q
            // 
            this.axles2QColumn.AllowDBNull = false;
            this.axles2QColumn.Caption = "Нагрузка на две оси, кН";
            this.axles2QColumn.ColumnName = "Axles2Q";
            this.axles2QColumn.DataType = typeof(double);
            this.axles2QColumn.DefaultValue = ((double)(0));
            // 
            // Axles
            // 
            this.axlesTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.axleNameColumn,
            this.axleIndexColumn});
            this.axlesTable.MinimumCapacity = 2;
            this.axlesTable.TableName = "Axles";
            // 
            // Name
            // 
            this.axleNameColumn.AllowDBNull = false;
            this.axleNameColumn.ColumnName = "Name";
            this.axleNameColumn.DefaultValue = "";
            // 
            // Index
            // 
            this.axleIndexColumn.AllowDBNull = false;
            this.axleIndexColumn.ColumnName = "Index";
            this.axleIndexColumn.DataType = typeof(int);
            this.axleIndexColumn.DefaultValue = ((int)(0));

            // 
            // toolStrip1
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addButton,
            this.removeButton});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip1";
            this.toolStrip.Size = new System.Drawing.Size(380, 25);
            this.toolStrip.TabIndex = 5;
            this.toolStrip.Text = "toolStrip1";
            // 
            // btnAdd

            this.addButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addButton.Image = Resources.btnAdd;
            this.addButton.ImageTransparentColor = Color.Magenta;
            this.addButton.Name = "btnAdd";
            this.addButton.Size = new System.Drawing.Size(23, 22);
            this.addButton.Text = "Добавить";
            this.addButton.Click += new System.EventHandler(this.AddButtonClick);

            // 
            // btnRemove

            this.removeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.removeButton.Image = global::RoadBed.Properties.Resources.btnRemove;
            this.removeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.removeButton.Name = "btnRemove";
            this.removeButton.Size = new System.Drawing.Size(23, 22);
            this.removeButton.Text = "Удалить";
            this.removeButton.Click += new System.EventHandler(this.RemoveButtonClick);
            
            // 
            // reductionFactorNameTextBox
            // 
            this.valuesPanel.SetColumnSpan(this.nameTextBox, 3);
            this.nameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nameTextBox.Location = new System.Drawing.Point(3, 3);
            this.nameTextBox.Name = "reductionFactorNameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(380, 20);
            this.nameTextBox.TabIndex = 6;

            // 
            // reductionFactorMethodComboBox
            // 
            this.valuesPanel.SetColumnSpan(this.methodComboBox, 2);
            this.methodComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.methodComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.methodComboBox.FormattingEnabled = true;
            this.methodComboBox.Items.AddRange(new object[] {
            "Расчет исходя из временной нагрузки",
            "Поперечное ускорение",
            "Природные"});
            this.methodComboBox.Location = new System.Drawing.Point(170, 78);
            this.methodComboBox.Name = "reductionFactorMethodComboBox";
            this.methodComboBox.Size = new System.Drawing.Size(213, 21);
            this.methodComboBox.TabIndex = 8;
            this.methodComboBox.SelectedIndexChanged += new System.EventHandler(this.MethodComboBoxSelectedIndexChanged);

            // 
            // label41

            this.methodLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.methodLabel.Location = new System.Drawing.Point(3, 75);
            this.methodLabel.Name = "label41";
            this.methodLabel.Size = new System.Drawing.Size(161, 27);
            this.methodLabel.TabIndex = 9;
            this.methodLabel.Text = "Метод расчета";
            this.methodLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // ReductionFactorActionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.valuesPanel);
            this.Name = "ReductionFactorActionControl";
            this.Size = new System.Drawing.Size(386, 302);
            this.valuesPanel.ResumeLayout(false);
            this.valuesPanel.PerformLayout();
            this.gridPanel.ResumeLayout(false);
            this.gridPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reductionFactorTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axlesTable)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
