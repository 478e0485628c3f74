namespace RoadBedEditors
{
    internal partial class ReinforcedConcreteEditor : 
        App.Controls.OptionsPanelBase
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();

this.lblMaterials = new System.Windows.Forms.Label();

this.tblMaterialItems = new System.Windows.Forms.DataGridView();
this.dataSet = new System.Data.DataSet();
this.tblMaterials = new System.Data.DataTable();
this.dataColumn4 = new System.Data.DataColumn();
this.dataColumn5 = new System.Data.DataColumn();
this.dataColumn6 = new System.Data.DataColumn();
this.tblStrength = new System.Data.DataTable();
this.dataColumn9 = new System.Data.DataColumn();
this.dataColumn10 = new System.Data.DataColumn();
this.dataColumn12 = new System.Data.DataColumn();
this.dataColumn11 = new System.Data.DataColumn();
this.dataColumn13 = new System.Data.DataColumn();
this.tblGroup = new System.Windows.Forms.GroupBox();
this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.tblMaterial = new System.Windows.Forms.TableLayoutPanel();
this.cbArmatureType = new System.Windows.Forms.ComboBox();
this.prnHelp = new HelpTooltips.HelpProvider();
this.grpStrength = new System.Windows.Forms.GroupBox();
this.dataGridView2 = new System.Windows.Forms.DataGridView();
this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.label1 = new System.Windows.Forms.Label();
this.tbGamma = new System.Windows.Forms.TextBox();
((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.tblMaterials)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.tblStrength)).BeginInit();
this.tblGroup.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.tblMaterialItems)).BeginInit();
this.tblMaterial.SuspendLayout();
this.grpStrength.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
this.SuspendLayout();
this.lblMaterials.AutoSize = true;
this.lblMaterials.Dock = System.Windows.Forms.DockStyle.Fill;
this.prnHelp.SetHelpDescription(this.lblMaterials, null);
this.prnHelp.SetHelpLink(this.lblMaterials, "");
this.prnHelp.SetHelpTitle(this.lblMaterials, "#hidden#");
this.lblMaterials.Location = new System.Drawing.Point(3, 0);
this.lblMaterials.Name = "lblMaterials";
this.lblMaterials.Size = new System.Drawing.Size(318, 30);
this.lblMaterials.TabIndex = 1;
this.lblMaterials.Text = "Тип арматуры";
this.lblMaterials.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

this.dataSet.DataSetName = "MaterialDataSet";
this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tblMaterials,
            this.tblStrength});
this.tblMaterials.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6});
this.tblMaterials.TableName = "MaterialData";
this.dataColumn4.AllowDBNull = false;
this.dataColumn4.Caption = "Modul Ebend";
this.dataColumn4.ColumnName = "Ebend";
this.dataColumn4.DataType = typeof(double);
this.dataColumn4.DefaultValue = ((double)(0));
this.dataColumn5.AllowDBNull = false;
this.dataColumn5.Caption = "Коэффициент постели";
this.dataColumn5.ColumnName = "Btb";
this.dataColumn5.DataType = typeof(double);
this.dataColumn5.DefaultValue = ((double)(0));
this.dataColumn6.AllowDBNull = false;
this.dataColumn6.Caption = "Modulus of Deformation";
this.dataColumn6.ColumnName = "Edispl";
this.dataColumn6.DataType = typeof(double);
this.dataColumn6.DefaultValue = ((double)(0));
this.tblStrength.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn12,
            this.dataColumn11,
            this.dataColumn13});
this.tblStrength.TableName = "StrengthData";
this.dataColumn9.AllowDBNull = false;
this.dataColumn9.Caption = "Диаметр красплетки";
this.dataColumn9.ColumnName = "ArmatureDiameter";
this.dataColumn9.DataType = typeof(double);
this.dataColumn9.DefaultValue = ((double)(0));
this.dataColumn10.AllowDBNull = false;
this.dataColumn10.Caption = "Модуль упругости арматуры";
this.dataColumn10.ColumnName = "ArmatureE";
this.dataColumn10.DataType = typeof(double);
this.dataColumn10.DefaultValue = ((double)(0));
this.dataColumn12.AllowDBNull = false;
this.dataColumn12.Caption = "Расчетное усилие на растяжение арматуры";
this.dataColumn12.ColumnName = "ArmatureRs";
this.dataColumn12.DataType = typeof(double);
this.dataColumn12.DefaultValue = ((double)(0));
this.dataColumn11.AllowDBNull = false;
this.dataColumn11.Caption = "Толщина защитного слоя при BN = 0.3";
this.dataColumn11.ColumnName = "ArmatureProtect";
this.dataColumn11.DataType = typeof(double);
this.dataColumn11.DefaultValue = ((double)(0));
this.dataColumn13.AllowDBNull = false;
this.dataColumn13.Caption = "Степень армирования";
this.dataColumn13.ColumnName = "ArmatureMu";
this.dataColumn13.DataType = typeof(double);
this.dataColumn13.DefaultValue = ((double)(0));

this.tblGroup.Controls.Add(this.tblMaterialItems);
this.tblGroup.Dock = System.Windows.Forms.DockStyle.Top;
this.prnHelp.SetHelpDescription(this.tblGroup, null);
this.prnHelp.SetHelpLink(this.tblGroup, "");
this.prnHelp.SetHelpTitle(this.tblGroup, "");
this.tblGroup.Location = new System.Drawing.Point(0, 0);
this.tblGroup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
this.tblGroup.Name = "tblGroup";
this.tblGroup.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
this.tblGroup.Size = new System.Drawing.Size(649, 101);
this.tblGroup.TabIndex = 0;
this.tblGroup.TabStop = false;
this.tblGroup.Text = "Материал";
this.tblMaterialItems.AllowUserToAddRows = false;
this.tblMaterialItems.AllowUserToDeleteRows = false;
this.tblMaterialItems.AllowUserToResizeRows = false;
this.tblMaterialItems.AutoGenerateColumns = false;
this.tblMaterialItems.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
this.tblMaterialItems.BackgroundColor = System.Drawing.SystemColors.Window;
this.tblMaterialItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.tblMaterialItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
this.tblMaterialItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
this.tblMaterialItems.DataMember = "MaterialData";
this.tblMaterialItems.DataSource = this.dataSet;
dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
this.tblMaterialItems.DefaultCellStyle = dataGridViewCellStyle1;
this.tblMaterialItems.Dock = System.Windows.Forms.DockStyle.Fill;
this.prnHelp.SetHelpDescription(this.tblMaterialItems, "");
this.prnHelp.SetHelpLink(this.tblMaterialItems, "");
this.prnHelp.SetHelpTitle(this.tblMaterialItems, "");
this.tblMaterialItems.Location = new System.Drawing.Point(3, 20);
this.tblMaterialItems.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
this.tblMaterialItems.MultiSelect = false;
this.tblMaterialItems.Name = "tblMaterialItems";
this.tblMaterialItems.RowHeadersVisible = false;
this.tblMaterialItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
this.tblMaterialItems.Size = new System.Drawing.Size(643, 77);
this.tblMaterialItems.TabIndex = 0;
this.tblMaterialItems.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.tblMaterialItems_DataError);
this.dataGridViewTextBoxColumn1.DataPropertyName = "Ebend";
this.dataGridViewTextBoxColumn1.HeaderText = "Модуль Ебенд, Еb, кгс/sм2";
this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
this.dataGridViewTextBoxColumn1.ToolTipText = "Модуль Ебенд, Еb, кгс/sм2";
this.dataGridViewTextBoxColumn2.DataPropertyName = "Btb";
this.dataGridViewTextBoxColumn2.HeaderText = "Коэффициент постели, S, кгс/sм3";
this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
this.dataGridViewTextBoxColumn2.ToolTipText = "Коэффициент постели, S, кгс/sм3";
this.dataGridViewTextBoxColumn3.DataPropertyName = "Edispl";
this.dataGridViewTextBoxColumn3.HeaderText = "Модуль деформации Edispl";
this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
this.dataGridViewTextBoxColumn3.ToolTipText = "Модуль деформации Edispl";
this.tblMaterial.ColumnCount = 3;
this.tblMaterial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
this.tblMaterial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
this.tblMaterial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
this.tblMaterial.Controls.Add(this.lblMaterials, 0, 0);
this.tblMaterial.Controls.Add(this.tbGamma, 2, 1);
this.tblMaterial.Controls.Add(this.label1, 0, 1);
this.tblMaterial.Controls.Add(this.cbArmatureType, 1, 0);
this.tblMaterial.Dock = System.Windows.Forms.DockStyle.Top;
this.prnHelp.SetHelpDescription(this.tblMaterial, "");
this.prnHelp.SetHelpLink(this.tblMaterial, "");
this.prnHelp.SetHelpTitle(this.tblMaterial, "");
this.tblMaterial.Location = new System.Drawing.Point(0, 202);
this.tblMaterial.Name = "tblMaterial";
this.tblMaterial.RowCount = 2;
this.tblMaterial.RowStyles.Add(new System.Windows.Forms.RowStyle());
this.tblMaterial.RowStyles.Add(new System.Windows.Forms.RowStyle());
this.tblMaterial.Size = new System.Drawing.Size(649, 57);
this.tblMaterial.TabIndex = 9;
this.cbArmatureType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
this.tblMaterial.SetColumnSpan(this.cbArmatureType, 2);
this.cbArmatureType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.cbArmatureType.FormattingEnabled = true;
this.prnHelp.SetHelpDescription(this.cbArmatureType, "");
this.prnHelp.SetHelpLink(this.cbArmatureType, "");
this.prnHelp.SetHelpTitle(this.cbArmatureType, "");
this.cbArmatureType.Location = new System.Drawing.Point(327, 3);
this.cbArmatureType.Name = "cbArmatureType";
this.cbArmatureType.Size = new System.Drawing.Size(319, 24);
this.cbArmatureType.TabIndex = 2;
this.prnHelp.BasePath = "";

this.grpStrength.Controls.Add(this.dataGridView2);
this.grpStrength.Dock = System.Windows.Forms.DockStyle.Top;
this.prnHelp.SetHelpDescription(this.grpStrength, null);
this.prnHelp.SetHelpLink(this.grpStrength, "");
this.prnHelp.SetHelpTitle(this.grpStrength, "#hidden#");
this.grpStrength.Location = new System.Drawing.Point(0, 101);
this.grpStrength.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
this.grpStrength.Name = "grpStrength";
this.grpStrength.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
this.grpStrength.Size = new System.Drawing.Size(649, 101);
this.grpStrength.TabIndex = 10;
this.grpStrength.TabStop = false;
this.grpStrength.Text = "Прочность";
this.dataGridView2.AllowUserToAddRows = false;
this.dataGridView2.AllowUserToDeleteRows = false;
this.dataGridView2.AllowUserToResizeRows = false;
this.dataGridView2.AutoGenerateColumns = false;
this.dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
this.dataGridView2.BackgroundColor = System.Drawing.SystemColors.Window;
this.dataGridView2.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11});
this.dataGridView2.DataMember = "StrengthData";
this.dataGridView2.DataSource = this.dataSet;
dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
this.dataGridView2.DefaultCellStyle = dataGridViewCellStyle2;
this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
this.prnHelp.SetHelpDescription(this.dataGridView2, "");
this.prnHelp.SetHelpLink(this.dataGridView2, "");
this.prnHelp.SetHelpTitle(this.dataGridView2, "");
this.dataGridView2.Location = new System.Drawing.Point(3, 20);
this.dataGridView2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
this.dataGridView2.MultiSelect = false;
this.dataGridView2.Name = "dataGridView2";
this.dataGridView2.RowHeadersVisible = false;
this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
this.dataGridView2.Size = new System.Drawing.Size(643, 77);
this.dataGridView2.TabIndex = 0;
this.dataGridView2.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.tblMaterialItems_DataError);
this.dataGridViewTextBoxColumn7.DataPropertyName = "ArmatureDiameter";
this.dataGridViewTextBoxColumn7.HeaderText = "Диаметр красплетки";
this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
this.dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
this.dataGridViewTextBoxColumn7.ToolTipText = "Диаметр красплетки, см";
this.dataGridViewTextBoxColumn8.DataPropertyName = "ArmatureE";
this.dataGridViewTextBoxColumn8.HeaderText = "Модуль упругости арматуры";
this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
this.dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
this.dataGridViewTextBoxColumn8.ToolTipText = "Модуль упругости арматуры";
this.dataGridViewTextBoxColumn9.DataPropertyName = "ArmatureRs";
this.dataGridViewTextBoxColumn9.HeaderText = "Расчетное усилие на растяжение арматуры";
this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
this.dataGridViewTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
this.dataGridViewTextBoxColumn9.ToolTipText = "Расчетное усилие на растяжение арматуры";
this.dataGridViewTextBoxColumn10.DataPropertyName = "ArmatureProtect";
this.dataGridViewTextBoxColumn10.HeaderText = "Толщина защитного слоя при BN = 0.3";
this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
this.dataGridViewTextBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
this.dataGridViewTextBoxColumn10.ToolTipText = "Толщина защитного слоя при BN = 0.3, cм";
this.dataGridViewTextBoxColumn11.DataPropertyName = "ArmatureMu";
this.dataGridViewTextBoxColumn11.HeaderText = "Степень армирования";
this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
this.dataGridViewTextBoxColumn11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
this.dataGridViewTextBoxColumn11.ToolTipText = "Степень армирования";
this.label1.AutoSize = true;
this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
this.prnHelp.SetHelpDescription(this.label1, null);
this.prnHelp.SetHelpLink(this.label1, "");
this.prnHelp.SetHelpTitle(this.label1, "#hidden#");
this.label1.Location = new System.Drawing.Point(3, 30);
this.label1.Name = "label1";
this.label1.Size = new System.Drawing.Size(318, 31);
this.label1.TabIndex = 12;
this.label1.Text = "Плотность, кг/м3";
this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.tbGamma.Dock = System.Windows.Forms.DockStyle.Fill;
this.prnHelp.SetHelpDescription(this.tbGamma, null);
this.prnHelp.SetHelpLink(this.tbGamma, "");
this.prnHelp.SetHelpTitle(this.tbGamma, "#hidden#");
this.tbGamma.Location = new System.Drawing.Point(521, 34);
this.tbGamma.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
this.tbGamma.Name = "tbGamma";
this.tbGamma.Size = new System.Drawing.Size(125, 23);
this.tbGamma.TabIndex = 13;
this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.Controls.Add(this.tblMaterial);
this.Controls.Add(this.grpStrength);
this.Controls.Add(this.tblGroup);
this.prnHelp.SetHelpDescription(this, "");
this.prnHelp.SetHelpLink(this, "");
this.prnHelp.SetHelpTitle(this, "");
this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
this.Name = "frmRoadBedMaterial";
this.Size = new System.Drawing.Size(649, 295);
((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.tblMaterials)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.tblStrength)).EndInit();
this.tblGroup.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.tblMaterialItems)).EndInit();
this.tblMaterial.ResumeLayout(false);
this.tblMaterial.PerformLayout();
this.grpStrength.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox tblGroup;
        private System.Windows.Forms.DataGridView tblMaterialItems;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Data.DataSet dataSet;
        private System.Data.DataTable tblMaterials;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Windows.Forms.TableLayoutPanel tblMaterial;
        private System.Windows.Forms.Label lblMaterials;
        private System.Windows.Forms.ComboBox cbArmatureType;
        private System.Data.DataTable tblStrength;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        private System.Windows.Forms.GroupBox grpStrength;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Data.DataColumn dataColumn12;
        private HelpTooltips.HelpProvider prnHelp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbGamma;
        private System.Data.DataColumn dataColumn13;
    }
}
