namespace Editors.GroundMaterials
{
	partial class GroundMaterialEditor
	{
		private System.ComponentModel.IContainer components = null;
		private System.Data.DataSet dataSetNotLinked;
		private System.Data.DataTable dataTableShifting_C;
		private System.Data.DataColumn column6_1;
		private System.Data.DataColumn column6_2;
		private System.Data.DataColumn column6_3;
		private System.Data.DataColumn column6_4;
		private System.Data.DataColumn column6_5;
		private System.Data.DataTable dataTableShifting_Fi;
		private System.Data.DataColumn column7_1;
		private System.Data.DataColumn column7_2;
		private System.Data.DataColumn column7_3;
		private System.Data.DataColumn column7_4;
		private System.Data.DataColumn column7_5;
		private System.Data.DataTable dataTablePhysics;
		private System.Data.DataColumn column8_1;
		private System.Data.DataColumn column8_2;
		private System.Data.DataColumn column8_3;
		private System.Data.DataColumn column8_4;
		private System.Windows.Forms.TextBox textGamma;
		private System.Windows.Forms.Label labelGamma;
		private System.Windows.Forms.GroupBox groupBoxStatic;
		private System.Windows.Forms.TextBox textStaticPhi;
		private System.Windows.Forms.CheckBox checkBoxStaticPhi;
		private System.Windows.Forms.GroupBox groupBoxShifting_C;
		private System.Windows.Forms.DataGridView gridShiftingC;
		private System.Windows.Forms.DataGridViewTextBoxColumn cn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn cn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn cn3;
		private System.Windows.Forms.DataGridViewTextBoxColumn cn4;
		private System.Windows.Forms.DataGridViewTextBoxColumn cn5;
		private System.Windows.Forms.GroupBox groupBoxSimple;
        private System.Windows.Forms.TextBox textStaticC;
        private System.Windows.Forms.CheckBox checkBoxStaticCn;
		private System.Windows.Forms.GroupBox groupBoxShifting_F;
		private System.Windows.Forms.DataGridView gridShiftingFi;
		private System.Windows.Forms.DataGridViewTextBoxColumn phi1;
		private System.Windows.Forms.DataGridViewTextBoxColumn phi2;
		private System.Windows.Forms.DataGridViewTextBoxColumn phi3;
		private System.Windows.Forms.DataGridViewTextBoxColumn phi4;
		private System.Windows.Forms.DataGridViewTextBoxColumn phi5;
		private System.Windows.Forms.GroupBox groupBoxPhysics;
		private System.Windows.Forms.DataGridView gridPhysics;
		private System.Windows.Forms.DataGridViewTextBoxColumn eBend;
		private System.Windows.Forms.DataGridViewTextBoxColumn eDeflect;
		private System.Windows.Forms.DataGridViewTextBoxColumn eDispl;
		private System.Windows.Forms.DataGridViewTextBoxColumn eStatic;
        private System.Windows.Forms.TextBox textSimpleCn;
		private System.Windows.Forms.CheckBox checkSimpleCn;
        private System.Windows.Forms.TextBox textSimplePhi;
		private System.Windows.Forms.CheckBox checkSimplePhi;
		private System.Windows.Forms.ComboBox comboGroundType;
		private System.Windows.Forms.Label labelGroundType;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private HelpTooltips.HelpProvider helpProvider;
		private System.Windows.Forms.TabControl tabMaterialProperties;
		private System.Windows.Forms.TabPage tabProperties;
		private System.Windows.Forms.TabPage tabSettlement;
		private System.Windows.Forms.GroupBox groupBoxDForm;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
		private System.Windows.Forms.TextBox textEdeform3;
		private System.Windows.Forms.TextBox textEdeform2;
		private System.Windows.Forms.TextBox textEdeform1;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox textEdeform0;
		private System.Windows.Forms.TextBox textEdeformCustomValue;
		private System.Windows.Forms.CheckBox checkedListEdeform;
        protected internal override string GetHelpLink()
        {
            return "http://www.docs-host.example/roadbed/roadbed-manual/roadbed_soil/";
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dataSetNotLinked = new System.Data.DataSet();
			this.dataTableShifting_C = new System.Data.DataTable();
			this.column6_1 = new System.Data.DataColumn();
			this.column6_2 = new System.Data.DataColumn();
			this.column6_3 = new System.Data.DataColumn();
			this.column6_4 = new System.Data.DataColumn();
			this.column6_5 = new System.Data.DataColumn();
			this.dataTableShifting_Fi = new System.Data.DataTable();
			this.column7_1 = new System.Data.DataColumn();
			this.column7_2 = new System.Data.DataColumn();
			this.column7_3 = new System.Data.DataColumn();
			this.column7_4 = new System.Data.DataColumn();
			this.column7_5 = new System.Data.DataColumn();
			this.dataTablePhysics = new System.Data.DataTable();
			this.column8_1 = new System.Data.DataColumn();
			this.column8_2 = new System.Data.DataColumn();
			this.column8_3 = new System.Data.DataColumn();
			this.column8_4 = new System.Data.DataColumn();
			this.textGamma = new System.Windows.Forms.TextBox();
			this.labelGamma = new System.Windows.Forms.Label();
			this.groupBoxStatic = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.checkSimplePhi = new System.Windows.Forms.CheckBox();
			this.textStaticPhi = new System.Windows.Forms.TextBox();
			this.textSimplePhi = new System.Windows.Forms.TextBox();
			this.checkBoxStaticPhi = new System.Windows.Forms.CheckBox();
			this.groupBoxShifting_F = new System.Windows.Forms.GroupBox();
			this.gridShiftingFi = new System.Windows.Forms.DataGridView();
			this.phi1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.phi2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.phi3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.phi4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.phi5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.groupBoxSimple = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.checkSimpleCn = new System.Windows.Forms.CheckBox();
			this.textStaticC = new System.Windows.Forms.TextBox();
			this.textSimpleCn = new System.Windows.Forms.TextBox();
			this.checkBoxStaticCn = new System.Windows.Forms.CheckBox();
			this.groupBoxShifting_C = new System.Windows.Forms.GroupBox();
			this.gridShiftingC = new System.Windows.Forms.DataGridView();
			this.cn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.groupBoxPhysics = new System.Windows.Forms.GroupBox();
			this.gridPhysics = new System.Windows.Forms.DataGridView();
			this.eBend = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.eDeflect = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.eDispl = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.eStatic = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.comboGroundType = new System.Windows.Forms.ComboBox();
			this.labelGroundType = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.helpProvider = new HelpTooltips.HelpProvider();
			this.tabMaterialProperties = new System.Windows.Forms.TabControl();
			this.tabProperties = new System.Windows.Forms.TabPage();
			this.tabSettlement = new System.Windows.Forms.TabPage();
			this.groupBoxDForm = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
			this.textEdeformCustomValue = new System.Windows.Forms.TextBox();
			this.checkedListEdeform = new System.Windows.Forms.CheckBox();
			this.textEdeform3 = new System.Windows.Forms.TextBox();
			this.textEdeform2 = new System.Windows.Forms.TextBox();
			this.textEdeform1 = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.textEdeform0 = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.dataSetNotLinked)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableShifting_C)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableShifting_Fi)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablePhysics)).BeginInit();
			this.groupBoxStatic.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			this.groupBoxShifting_F.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridShiftingFi)).BeginInit();
			this.groupBoxSimple.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.groupBoxShifting_C.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridShiftingC)).BeginInit();
			this.groupBoxPhysics.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridPhysics)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.tabMaterialProperties.SuspendLayout();
			this.tabProperties.SuspendLayout();
			this.tabSettlement.SuspendLayout();
			this.groupBoxDForm.SuspendLayout();
			this.tableLayoutPanel5.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataSetNotLinked
			// 
			this.dataSetNotLinked.DataSetName = "dataSetNotLinked";
			this.dataSetNotLinked.Tables.AddRange(new System.Data.DataTable[] {
				this.dataTableShifting_C,
				this.dataTableShifting_Fi,
				this.dataTablePhysics});
			// 
			// dataTableShifting_C
			// 
			this.dataTableShifting_C.Columns.AddRange(new System.Data.DataColumn[] {
				this.column6_1,
				this.column6_2,
				this.column6_3,
				this.column6_4,
				this.column6_5});
			this.dataTableShifting_C.TableName = "Shifting_C";
			// 
			// column6_1
			// 
			this.column6_1.AllowDBNull = false;
			this.column6_1.Caption = "C1";
			this.column6_1.ColumnName = "C1";
			this.column6_1.DataType = typeof(double);
			this.column6_1.DefaultValue = 0D;
			// 
			// column6_2
			// 
			this.column6_2.Caption = "C2";
			this.column6_2.ColumnName = "C2";
			this.column6_2.DataType = typeof(double);
			this.column6_2.DefaultValue = 0D;
			// 
			// column6_3
			// 
			this.column6_3.Caption = "C3";
			this.column6_3.ColumnName = "C3";
			this.column6_3.DataType = typeof(double);
			this.column6_3.DefaultValue = 0D;
			// 
			// column6_4
			// 
			this.column6_4.AllowDBNull = false;
			this.column6_4.Caption = "C4";
			this.column6_4.ColumnName = "C4";
			this.column6_4.DataType = typeof(double);
			this.column6_4.DefaultValue = 0D;
			// 
			// column6_5
			// 
			this.column6_5.AllowDBNull = false;
			this.column6_5.Caption = "C5";
			this.column6_5.ColumnName = "C5";
			this.column6_5.DataType = typeof(double);
			this.column6_5.DefaultValue = 0D;
			// 
			// dataTableShifting_Fi
			// 
			this.dataTableShifting_Fi.Columns.AddRange(new System.Data.DataColumn[] {
				this.column7_1,
				this.column7_2,
				this.column7_3,
				this.column7_4,
				this.column7_5});
			this.dataTableShifting_Fi.TableName = "Shifting_Fi";
			// 
			// column7_1
			// 
			this.column7_1.AllowDBNull = false;
			this.column7_1.Caption = "Fi1";
			this.column7_1.ColumnName = "Fi1";
			this.column7_1.DataType = typeof(double);
			this.column7_1.DefaultValue = 0D;
			// 
			// column7_2
			// 
			this.column7_2.AllowDBNull = false;
			this.column7_2.Caption = "Fi2";
			this.column7_2.ColumnName = "Fi2";
			this.column7_2.DataType = typeof(double);
			this.column7_2.DefaultValue = 0D;
			// 
			// column7_3
			// 
			this.column7_3.AllowDBNull = false;
			this.column7_3.Caption = "Fi3";
			this.column7_3.ColumnName = "Fi3";
			this.column7_3.DataType = typeof(double);
			this.column7_3.DefaultValue = 0D;
			// 
			// column7_4
			// 
			this.column7_4.AllowDBNull = false;
			this.column7_4.Caption = "Fi4";
			this.column7_4.ColumnName = "Fi4";
			this.column7_4.DataType = typeof(double);
			this.column7_4.DefaultValue = 0D;
			// 
			// column7_5
			// 
			this.column7_5.AllowDBNull = false;
			this.column7_5.Caption = "Fi5";
			this.column7_5.ColumnName = "Fi5";
			this.column7_5.DataType = typeof(double);
			this.column7_5.DefaultValue = 0D;
			// 
			// dataTablePhysics
			// 
			this.dataTablePhysics.Columns.AddRange(new System.Data.DataColumn[] {
				this.column8_1,
				this.column8_2,
				this.column8_3,
				this.column8_4});
			this.dataTablePhysics.TableName = "Physics";
			// 
			// column8_1
			// 
			this.column8_1.AllowDBNull = false;
			this.column8_1.Caption = "Modulus for bending";
			this.column8_1.ColumnName = "Ebend";
			this.column8_1.DataType = typeof(double);
			this.column8_1.DefaultValue = 0D;
			// 
			// column8_2
			// 
			this.column8_2.AllowDBNull = false;
			this.column8_2.Caption = "Modulus for deflection";
			this.column8_2.ColumnName = "Edeflect";
			this.column8_2.DataType = typeof(double);
			this.column8_2.DefaultValue = 0D;
			// 
			// column8_3
			// 
			this.column8_3.AllowDBNull = false;
			this.column8_3.Caption = "Modulus for displacement";
			this.column8_3.ColumnName = "Edispl";
			this.column8_3.DataType = typeof(double);
			this.column8_3.DefaultValue = 0D;
			// 
			// column8_4
			// 
			this.column8_4.AllowDBNull = false;
			this.column8_4.Caption = "Static modulus";
			this.column8_4.ColumnName = "Estatic";
			this.column8_4.DataType = typeof(double);
			this.column8_4.DefaultValue = 0D;
			// 
			// textGamma
			// 
			this.textGamma.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.textGamma, "Unit weight of the ground.");
			this.helpProvider.SetHelpLink(this.textGamma, "");
			this.helpProvider.SetHelpTitle(this.textGamma, "Unit weight");
			this.textGamma.Location = new System.Drawing.Point(521, 4);
			this.textGamma.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textGamma.Name = "textGamma";
			this.textGamma.Size = new System.Drawing.Size(108, 23);
			this.textGamma.TabIndex = 6;
			// 
			// labelGamma
			// 
			this.labelGamma.AutoSize = true;
			this.labelGamma.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.labelGamma, "Unit weight of the ground.");
			this.helpProvider.SetHelpLink(this.labelGamma, "");
			this.helpProvider.SetHelpTitle(this.labelGamma, "Unit weight");
			this.labelGamma.Location = new System.Drawing.Point(3, 0);
			this.labelGamma.Name = "labelGamma";
			this.labelGamma.Size = new System.Drawing.Size(512, 34);
			this.labelGamma.TabIndex = 5;
			this.labelGamma.Text = "Unit weight:";
			this.labelGamma.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBoxStatic
			// 
			this.groupBoxStatic.Controls.Add(this.tableLayoutPanel4);
			this.groupBoxStatic.Controls.Add(this.groupBoxShifting_F);
			this.groupBoxStatic.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.groupBoxStatic, "");
			this.helpProvider.SetHelpLink(this.groupBoxStatic, "");
			this.helpProvider.SetHelpTitle(this.groupBoxStatic, "");
			this.groupBoxStatic.Location = new System.Drawing.Point(3, 321);
			this.groupBoxStatic.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBoxStatic.Name = "groupBoxStatic";
			this.groupBoxStatic.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBoxStatic.Size = new System.Drawing.Size(632, 188);
			this.groupBoxStatic.TabIndex = 4;
			this.groupBoxStatic.TabStop = false;
			this.groupBoxStatic.Text = "Angle of internal friction";
			// 
			// tableLayoutPanel4
			// 
			this.tableLayoutPanel4.ColumnCount = 2;
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 82F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
			this.tableLayoutPanel4.Controls.Add(this.checkSimplePhi, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.textStaticPhi, 1, 1);
			this.tableLayoutPanel4.Controls.Add(this.textSimplePhi, 1, 0);
			this.tableLayoutPanel4.Controls.Add(this.checkBoxStaticPhi, 0, 1);
			this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.tableLayoutPanel4, "");
			this.helpProvider.SetHelpLink(this.tableLayoutPanel4, "");
			this.helpProvider.SetHelpTitle(this.tableLayoutPanel4, "");
			this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 116);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 2;
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel4.Size = new System.Drawing.Size(626, 68);
			this.tableLayoutPanel4.TabIndex = 5;
			// 
			// checkSimplePhi
			// 
			this.checkSimplePhi.AutoSize = true;
			this.checkSimplePhi.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.checkSimplePhi, "Use one friction angle instead of the values for the shear conditions.");
			this.helpProvider.SetHelpLink(this.checkSimplePhi, "");
			this.helpProvider.SetHelpTitle(this.checkSimplePhi, "Constant friction angle");
			this.checkSimplePhi.Location = new System.Drawing.Point(3, 4);
			this.checkSimplePhi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.checkSimplePhi.Name = "checkSimplePhi";
			this.checkSimplePhi.Size = new System.Drawing.Size(507, 26);
			this.checkSimplePhi.TabIndex = 1;
			this.checkSimplePhi.Text = "Constant friction angle";
			this.checkSimplePhi.UseVisualStyleBackColor = true;
			this.checkSimplePhi.CheckedChanged += new System.EventHandler(this.OnSimpleCheckedChange);
			// 
			// textStaticPhi
			// 
			this.textStaticPhi.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.textStaticPhi, "Friction angle under static load.");
			this.helpProvider.SetHelpLink(this.textStaticPhi, "");
			this.helpProvider.SetHelpTitle(this.textStaticPhi, "Static friction angle");
			this.textStaticPhi.Location = new System.Drawing.Point(516, 38);
			this.textStaticPhi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textStaticPhi.Name = "textStaticPhi";
			this.textStaticPhi.Size = new System.Drawing.Size(107, 23);
			this.textStaticPhi.TabIndex = 4;
			// 
			// textSimplePhi
			// 
			this.textSimplePhi.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.textSimplePhi, "Constant friction angle.");
			this.helpProvider.SetHelpLink(this.textSimplePhi, "");
			this.helpProvider.SetHelpTitle(this.textSimplePhi, "Friction angle");
			this.textSimplePhi.Location = new System.Drawing.Point(516, 4);
			this.textSimplePhi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textSimplePhi.Name = "textSimplePhi";
			this.textSimplePhi.Size = new System.Drawing.Size(107, 23);
			this.textSimplePhi.TabIndex = 2;
			// 
			// checkBoxStaticPhi
			// 
			this.checkBoxStaticPhi.AutoSize = true;
			this.checkBoxStaticPhi.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.checkBoxStaticPhi, "Set a separate friction angle for static load.");
			this.helpProvider.SetHelpLink(this.checkBoxStaticPhi, "");
			this.helpProvider.SetHelpTitle(this.checkBoxStaticPhi, "Static friction angle");
			this.checkBoxStaticPhi.Location = new System.Drawing.Point(3, 38);
			this.checkBoxStaticPhi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.checkBoxStaticPhi.Name = "checkBoxStaticPhi";
			this.checkBoxStaticPhi.Size = new System.Drawing.Size(507, 26);
			this.checkBoxStaticPhi.TabIndex = 3;
			this.checkBoxStaticPhi.Text = "Friction angle under static load";
			this.checkBoxStaticPhi.UseVisualStyleBackColor = true;
			this.checkBoxStaticPhi.CheckedChanged += new System.EventHandler(this.OnSimpleCheckedChange);
			// 
			// groupBoxShifting_F
			// 
			this.groupBoxShifting_F.Controls.Add(this.gridShiftingFi);
			this.groupBoxShifting_F.Dock = System.Windows.Forms.DockStyle.Top;
			this.helpProvider.SetHelpDescription(this.groupBoxShifting_F, "Friction angle for each shear condition.");
			this.helpProvider.SetHelpLink(this.groupBoxShifting_F, "");
			this.helpProvider.SetHelpTitle(this.groupBoxShifting_F, "Friction angle by shear conditions");
			this.groupBoxShifting_F.Location = new System.Drawing.Point(3, 20);
			this.groupBoxShifting_F.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBoxShifting_F.Name = "groupBoxShifting_F";
			this.groupBoxShifting_F.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBoxShifting_F.Size = new System.Drawing.Size(626, 96);
			this.groupBoxShifting_F.TabIndex = 0;
			this.groupBoxShifting_F.TabStop = false;
			this.groupBoxShifting_F.Text = "Friction angle by shear conditions";
			// 
			// gridShiftingFi
			// 
			this.gridShiftingFi.AllowUserToAddRows = false;
			this.gridShiftingFi.AllowUserToDeleteRows = false;
			this.gridShiftingFi.AllowUserToResizeRows = false;
			this.gridShiftingFi.AutoGenerateColumns = false;
			this.gridShiftingFi.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.gridShiftingFi.BackgroundColor = System.Drawing.SystemColors.Window;
			this.gridShiftingFi.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridShiftingFi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridShiftingFi.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.phi1,
				this.phi2,
				this.phi3,
				this.phi4,
				this.phi5});
			this.gridShiftingFi.DataMember = "Shifting_Fi";
			this.gridShiftingFi.DataSource = this.dataSetNotLinked;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridShiftingFi.DefaultCellStyle = dataGridViewCellStyle1;
			this.gridShiftingFi.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.gridShiftingFi, "");
			this.helpProvider.SetHelpLink(this.gridShiftingFi, "");
			this.helpProvider.SetHelpTitle(this.gridShiftingFi, "");
			this.gridShiftingFi.Location = new System.Drawing.Point(3, 20);
			this.gridShiftingFi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gridShiftingFi.MultiSelect = false;
			this.gridShiftingFi.Name = "gridShiftingFi";
			this.gridShiftingFi.RowHeadersVisible = false;
			this.gridShiftingFi.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.gridShiftingFi.Size = new System.Drawing.Size(620, 72);
			this.gridShiftingFi.TabIndex = 0;
			this.gridShiftingFi.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridData_DataError);
			// 
			// phi1
			// 
			this.phi1.DataPropertyName = "Fi1";
			this.phi1.HeaderText = "φ1";
			this.phi1.Name = "phi1";
			this.phi1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.phi1.ToolTipText = "Friction angle, shear condition 1";
			// 
			// phi2
			// 
			this.phi2.DataPropertyName = "Fi2";
			this.phi2.HeaderText = "φ2";
			this.phi2.Name = "phi2";
			this.phi2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.phi2.ToolTipText = "Friction angle, shear condition 2";
			// 
			// phi3
			// 
			this.phi3.DataPropertyName = "Fi3";
			this.phi3.HeaderText = "φ3";
			this.phi3.Name = "phi3";
			this.phi3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.phi3.ToolTipText = "Friction angle, shear condition 3";
			// 
			// phi4
			// 
			this.phi4.DataPropertyName = "Fi4";
			this.phi4.HeaderText = "φ4";
			this.phi4.Name = "phi4";
			this.phi4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.phi4.ToolTipText = "Friction angle, shear condition 4";
			// 
			// phi5
			// 
			this.phi5.DataPropertyName = "Fi5";
			this.phi5.HeaderText = "φ5";
			this.phi5.Name = "phi5";
			this.phi5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.phi5.ToolTipText = "Friction angle, shear condition 5";
			// 
			// groupBoxSimple
			// 
			this.groupBoxSimple.Controls.Add(this.tableLayoutPanel3);
			this.groupBoxSimple.Controls.Add(this.groupBoxShifting_C);
			this.groupBoxSimple.Dock = System.Windows.Forms.DockStyle.Top;
			this.helpProvider.SetHelpDescription(this.groupBoxSimple, "");
			this.helpProvider.SetHelpLink(this.groupBoxSimple, "");
			this.helpProvider.SetHelpTitle(this.groupBoxSimple, "");
			this.groupBoxSimple.Location = new System.Drawing.Point(3, 150);
			this.groupBoxSimple.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBoxSimple.Name = "groupBoxSimple";
			this.groupBoxSimple.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBoxSimple.Size = new System.Drawing.Size(632, 171);
			this.groupBoxSimple.TabIndex = 3;
			this.groupBoxSimple.TabStop = false;
			this.groupBoxSimple.Text = "Cohesion";
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.ColumnCount = 2;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 82F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
			this.tableLayoutPanel3.Controls.Add(this.checkSimpleCn, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.textStaticC, 1, 1);
			this.tableLayoutPanel3.Controls.Add(this.textSimpleCn, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.checkBoxStaticCn, 0, 1);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.tableLayoutPanel3, "");
			this.helpProvider.SetHelpLink(this.tableLayoutPanel3, "");
			this.helpProvider.SetHelpTitle(this.tableLayoutPanel3, "");
			this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 104);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 2;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(626, 63);
			this.tableLayoutPanel3.TabIndex = 5;
			// 
			// checkSimpleCn
			// 
			this.checkSimpleCn.AutoSize = true;
			this.checkSimpleCn.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.checkSimpleCn, "Use one cohesion value instead of the values for the shear conditions.");
			this.helpProvider.SetHelpLink(this.checkSimpleCn, "");
			this.helpProvider.SetHelpTitle(this.checkSimpleCn, "Constant cohesion");
			this.checkSimpleCn.Location = new System.Drawing.Point(3, 4);
			this.checkSimpleCn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.checkSimpleCn.Name = "checkSimpleCn";
			this.checkSimpleCn.Size = new System.Drawing.Size(507, 23);
			this.checkSimpleCn.TabIndex = 1;
			this.checkSimpleCn.Text = "Constant cohesion";
			this.checkSimpleCn.UseVisualStyleBackColor = true;
			this.checkSimpleCn.CheckedChanged += new System.EventHandler(this.OnSimpleCheckedChange);
			// 
			// textStaticC
			// 
			this.textStaticC.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.textStaticC, "Cohesion under static load.");
			this.helpProvider.SetHelpLink(this.textStaticC, "");
			this.helpProvider.SetHelpTitle(this.textStaticC, "Static cohesion");
			this.textStaticC.Location = new System.Drawing.Point(516, 35);
			this.textStaticC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textStaticC.Name = "textStaticC";
			this.textStaticC.Size = new System.Drawing.Size(107, 23);
			this.textStaticC.TabIndex = 4;
			// 
			// textSimpleCn
			// 
			this.textSimpleCn.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.textSimpleCn, "Constant cohesion.");
			this.helpProvider.SetHelpLink(this.textSimpleCn, "");
			this.helpProvider.SetHelpTitle(this.textSimpleCn, "Cohesion");
			this.textSimpleCn.Location = new System.Drawing.Point(516, 4);
			this.textSimpleCn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textSimpleCn.Name = "textSimpleCn";
			this.textSimpleCn.Size = new System.Drawing.Size(107, 23);
			this.textSimpleCn.TabIndex = 2;
			// 
			// checkBoxStaticCn
			// 
			this.checkBoxStaticCn.AutoSize = true;
			this.checkBoxStaticCn.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.checkBoxStaticCn, "Set a separate cohesion for static load.");
			this.helpProvider.SetHelpLink(this.checkBoxStaticCn, "");
			this.helpProvider.SetHelpTitle(this.checkBoxStaticCn, "Static cohesion");
			this.checkBoxStaticCn.Location = new System.Drawing.Point(3, 35);
			this.checkBoxStaticCn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.checkBoxStaticCn.Name = "checkBoxStaticCn";
			this.checkBoxStaticCn.Size = new System.Drawing.Size(507, 24);
			this.checkBoxStaticCn.TabIndex = 3;
			this.checkBoxStaticCn.Text = "Cohesion under static load";
			this.checkBoxStaticCn.UseVisualStyleBackColor = true;
			this.checkBoxStaticCn.CheckedChanged += new System.EventHandler(this.OnSimpleCheckedChange);
			// 
			// groupBoxShifting_C
			// 
			this.groupBoxShifting_C.Controls.Add(this.gridShiftingC);
			this.groupBoxShifting_C.Dock = System.Windows.Forms.DockStyle.Top;
			this.helpProvider.SetHelpDescription(this.groupBoxShifting_C, "Cohesion for each shear condition.");
			this.helpProvider.SetHelpLink(this.groupBoxShifting_C, "");
			this.helpProvider.SetHelpTitle(this.groupBoxShifting_C, "Cohesion by shear conditions");
			this.groupBoxShifting_C.Location = new System.Drawing.Point(3, 20);
			this.groupBoxShifting_C.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBoxShifting_C.Name = "groupBoxShifting_C";
			this.groupBoxShifting_C.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBoxShifting_C.Size = new System.Drawing.Size(626, 84);
			this.groupBoxShifting_C.TabIndex = 0;
			this.groupBoxShifting_C.TabStop = false;
			this.groupBoxShifting_C.Text = "Cohesion by shear conditions";
			// 
			// gridShiftingC
			// 
			this.gridShiftingC.AllowUserToAddRows = false;
			this.gridShiftingC.AllowUserToDeleteRows = false;
			this.gridShiftingC.AllowUserToResizeRows = false;
			this.gridShiftingC.AutoGenerateColumns = false;
			this.gridShiftingC.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.gridShiftingC.BackgroundColor = System.Drawing.SystemColors.Window;
			this.gridShiftingC.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridShiftingC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridShiftingC.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.cn1,
				this.cn2,
				this.cn3,
				this.cn4,
				this.cn5});
			this.gridShiftingC.DataMember = "Shifting_C";
			this.gridShiftingC.DataSource = this.dataSetNotLinked;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridShiftingC.DefaultCellStyle = dataGridViewCellStyle2;
			this.gridShiftingC.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.gridShiftingC, "");
			this.helpProvider.SetHelpLink(this.gridShiftingC, "");
			this.helpProvider.SetHelpTitle(this.gridShiftingC, "");
			this.gridShiftingC.Location = new System.Drawing.Point(3, 20);
			this.gridShiftingC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gridShiftingC.MultiSelect = false;
			this.gridShiftingC.Name = "gridShiftingC";
			this.gridShiftingC.RowHeadersVisible = false;
			this.gridShiftingC.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.gridShiftingC.Size = new System.Drawing.Size(620, 60);
			this.gridShiftingC.TabIndex = 0;
			this.gridShiftingC.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridData_DataError);
			// 
			// cn1
			// 
			this.cn1.DataPropertyName = "C1";
			this.cn1.HeaderText = "C1";
			this.cn1.Name = "cn1";
			this.cn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.cn1.ToolTipText = "Cohesion, shear condition 1";
			// 
			// cn2
			// 
			this.cn2.DataPropertyName = "C2";
			this.cn2.HeaderText = "C2";
			this.cn2.Name = "cn2";
			this.cn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.cn2.ToolTipText = "Cohesion, shear condition 2";
			// 
			// cn3
			// 
			this.cn3.DataPropertyName = "C3";
			this.cn3.HeaderText = "C3";
			this.cn3.Name = "cn3";
			this.cn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.cn3.ToolTipText = "Cohesion, shear condition 3";
			// 
			// cn4
			// 
			this.cn4.DataPropertyName = "C4";
			this.cn4.HeaderText = "C4";
			this.cn4.Name = "cn4";
			this.cn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.cn4.ToolTipText = "Cohesion, shear condition 4";
			// 
			// cn5
			// 
			this.cn5.DataPropertyName = "C5";
			this.cn5.HeaderText = "C5";
			this.cn5.Name = "cn5";
			this.cn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.cn5.ToolTipText = "Cohesion, shear condition 5";
			// 
			// groupBoxPhysics
			// 
			this.groupBoxPhysics.Controls.Add(this.gridPhysics);
			this.groupBoxPhysics.Dock = System.Windows.Forms.DockStyle.Top;
			this.helpProvider.SetHelpDescription(this.groupBoxPhysics, "Elastic moduli of the ground.");
			this.helpProvider.SetHelpLink(this.groupBoxPhysics, "");
			this.helpProvider.SetHelpTitle(this.groupBoxPhysics, "Elastic moduli");
			this.groupBoxPhysics.Location = new System.Drawing.Point(3, 37);
			this.groupBoxPhysics.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBoxPhysics.Name = "groupBoxPhysics";
			this.groupBoxPhysics.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBoxPhysics.Size = new System.Drawing.Size(632, 113);
			this.groupBoxPhysics.TabIndex = 2;
			this.groupBoxPhysics.TabStop = false;
			this.groupBoxPhysics.Text = "Elastic moduli";
			// 
			// gridPhysics
			// 
			this.gridPhysics.AllowUserToAddRows = false;
			this.gridPhysics.AllowUserToDeleteRows = false;
			this.gridPhysics.AllowUserToResizeRows = false;
			this.gridPhysics.AutoGenerateColumns = false;
			this.gridPhysics.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.gridPhysics.BackgroundColor = System.Drawing.SystemColors.Window;
			this.gridPhysics.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridPhysics.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridPhysics.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.eBend,
				this.eDeflect,
				this.eDispl,
				this.eStatic});
			this.gridPhysics.DataMember = "Physics";
			this.gridPhysics.DataSource = this.dataSetNotLinked;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridPhysics.DefaultCellStyle = dataGridViewCellStyle3;
			this.gridPhysics.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.gridPhysics, "");
			this.helpProvider.SetHelpLink(this.gridPhysics, "");
			this.helpProvider.SetHelpTitle(this.gridPhysics, "");
			this.gridPhysics.Location = new System.Drawing.Point(3, 20);
			this.gridPhysics.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gridPhysics.MultiSelect = false;
			this.gridPhysics.Name = "gridPhysics";
			this.gridPhysics.RowHeadersVisible = false;
			this.gridPhysics.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.gridPhysics.Size = new System.Drawing.Size(626, 89);
			this.gridPhysics.TabIndex = 0;
			this.gridPhysics.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridData_DataError);
			// 
			// eBend
			// 
			this.eBend.DataPropertyName = "Ebend";
			this.eBend.HeaderText = "Bending";
			this.eBend.Name = "eBend";
			this.eBend.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.eBend.ToolTipText = "Elastic modulus for the bending check";
			// 
			// eDeflect
			// 
			this.eDeflect.DataPropertyName = "Edeflect";
			this.eDeflect.HeaderText = "Deflection";
			this.eDeflect.Name = "eDeflect";
			this.eDeflect.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.eDeflect.ToolTipText = "Elastic modulus for the deflection check";
			// 
			// eDispl
			// 
			this.eDispl.DataPropertyName = "Edispl";
			this.eDispl.HeaderText = "Displacement";
			this.eDispl.Name = "eDispl";
			this.eDispl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.eDispl.ToolTipText = "Elastic modulus for the displacement check";
			// 
			// eStatic
			// 
			this.eStatic.DataPropertyName = "Estatic";
			this.eStatic.HeaderText = "Static";
			this.eStatic.Name = "eStatic";
			this.eStatic.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.eStatic.ToolTipText = "Elastic modulus under static load";
			// 
			// comboGroundType
			// 
			this.comboGroundType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboGroundType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboGroundType.FormattingEnabled = true;
			this.helpProvider.SetHelpDescription(this.comboGroundType, "Type of the ground.");
			this.helpProvider.SetHelpLink(this.comboGroundType, "");
			this.helpProvider.SetHelpTitle(this.comboGroundType, "Ground type");
			this.comboGroundType.Items.AddRange(new object[] {
				"Ground type 1",
				"Ground type 2",
				"Ground type 3",
				"Ground type 4"});
			this.comboGroundType.Location = new System.Drawing.Point(319, 4);
			this.comboGroundType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.comboGroundType.Name = "comboGroundType";
			this.comboGroundType.Size = new System.Drawing.Size(310, 24);
			this.comboGroundType.TabIndex = 1;
			// 
			// labelGroundType
			// 
			this.labelGroundType.AutoSize = true;
			this.labelGroundType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.labelGroundType, "Type of the ground.");
			this.helpProvider.SetHelpLink(this.labelGroundType, "");
			this.helpProvider.SetHelpTitle(this.labelGroundType, "Ground type");
			this.labelGroundType.Location = new System.Drawing.Point(3, 0);
			this.labelGroundType.Name = "labelGroundType";
			this.labelGroundType.Size = new System.Drawing.Size(310, 34);
			this.labelGroundType.TabIndex = 0;
			this.labelGroundType.Text = "Ground type:";
			this.labelGroundType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.labelGroundType, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.comboGroundType, 1, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.helpProvider.SetHelpDescription(this.tableLayoutPanel1, "");
			this.helpProvider.SetHelpLink(this.tableLayoutPanel1, "");
			this.helpProvider.SetHelpTitle(this.tableLayoutPanel1, "");
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(632, 34);
			this.tableLayoutPanel1.TabIndex = 7;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 82F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
			this.tableLayoutPanel2.Controls.Add(this.labelGamma, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.textGamma, 1, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.helpProvider.SetHelpDescription(this.tableLayoutPanel2, "");
			this.helpProvider.SetHelpLink(this.tableLayoutPanel2, "");
			this.helpProvider.SetHelpTitle(this.tableLayoutPanel2, "");
			this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 509);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(632, 34);
			this.tableLayoutPanel2.TabIndex = 8;
			// 
			// helpProvider
			// 
			this.helpProvider.BasePath = "";
			// 
			// tabMaterialProperties
			// 
			this.tabMaterialProperties.Controls.Add(this.tabProperties);
			this.tabMaterialProperties.Controls.Add(this.tabSettlement);
			this.tabMaterialProperties.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.tabMaterialProperties, "");
			this.helpProvider.SetHelpLink(this.tabMaterialProperties, "");
			this.helpProvider.SetHelpTitle(this.tabMaterialProperties, "");
			this.tabMaterialProperties.Location = new System.Drawing.Point(0, 0);
			this.tabMaterialProperties.Name = "tabMaterialProperties";
			this.tabMaterialProperties.SelectedIndex = 0;
			this.tabMaterialProperties.Size = new System.Drawing.Size(646, 575);
			this.tabMaterialProperties.TabIndex = 1;
			// 
			// tabProperties
			// 
			this.tabProperties.Controls.Add(this.groupBoxStatic);
			this.tabProperties.Controls.Add(this.tableLayoutPanel2);
			this.tabProperties.Controls.Add(this.groupBoxSimple);
			this.tabProperties.Controls.Add(this.groupBoxPhysics);
			this.tabProperties.Controls.Add(this.tableLayoutPanel1);
			this.helpProvider.SetHelpDescription(this.tabProperties, "");
			this.helpProvider.SetHelpLink(this.tabProperties, "");
			this.helpProvider.SetHelpTitle(this.tabProperties, "");
			this.tabProperties.Location = new System.Drawing.Point(4, 25);
			this.tabProperties.Name = "tabProperties";
			this.tabProperties.Padding = new System.Windows.Forms.Padding(3);
			this.tabProperties.Size = new System.Drawing.Size(638, 546);
			this.tabProperties.TabIndex = 0;
			this.tabProperties.Text = "Properties";
			this.tabProperties.UseVisualStyleBackColor = true;
			// 
			// tabSettlement
			// 
			this.tabSettlement.Controls.Add(this.groupBoxDForm);
			this.helpProvider.SetHelpDescription(this.tabSettlement, "");
			this.helpProvider.SetHelpLink(this.tabSettlement, "");
			this.helpProvider.SetHelpTitle(this.tabSettlement, "");
			this.tabSettlement.Location = new System.Drawing.Point(4, 25);
			this.tabSettlement.Name = "tabSettlement";
			this.tabSettlement.Padding = new System.Windows.Forms.Padding(3);
			this.tabSettlement.Size = new System.Drawing.Size(638, 546);
			this.tabSettlement.TabIndex = 1;
			this.tabSettlement.Text = "Settlement";
			this.tabSettlement.UseVisualStyleBackColor = true;
			// 
			// groupBoxDForm
			// 
			this.groupBoxDForm.Controls.Add(this.tableLayoutPanel5);
			this.groupBoxDForm.Dock = System.Windows.Forms.DockStyle.Top;
			this.helpProvider.SetHelpDescription(this.groupBoxDForm, "");
			this.helpProvider.SetHelpLink(this.groupBoxDForm, "");
			this.helpProvider.SetHelpTitle(this.groupBoxDForm, "");
			this.groupBoxDForm.Location = new System.Drawing.Point(3, 3);
			this.groupBoxDForm.Name = "groupBoxDForm";
			this.groupBoxDForm.Size = new System.Drawing.Size(632, 132);
			this.groupBoxDForm.TabIndex = 0;
			this.groupBoxDForm.TabStop = false;
			this.groupBoxDForm.Text = "Deformation modulus";
			// 
			// tableLayoutPanel5
			// 
			this.tableLayoutPanel5.ColumnCount = 4;
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel5.Controls.Add(this.textEdeformCustomValue, 3, 2);
			this.tableLayoutPanel5.Controls.Add(this.checkedListEdeform, 0, 2);
			this.tableLayoutPanel5.Controls.Add(this.textEdeform3, 3, 1);
			this.tableLayoutPanel5.Controls.Add(this.textEdeform2, 2, 1);
			this.tableLayoutPanel5.Controls.Add(this.textEdeform1, 1, 1);
			this.tableLayoutPanel5.Controls.Add(this.label14, 3, 0);
			this.tableLayoutPanel5.Controls.Add(this.label13, 2, 0);
			this.tableLayoutPanel5.Controls.Add(this.label12, 1, 0);
			this.tableLayoutPanel5.Controls.Add(this.label11, 0, 0);
			this.tableLayoutPanel5.Controls.Add(this.textEdeform0, 0, 1);
			this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.tableLayoutPanel5, "");
			this.helpProvider.SetHelpLink(this.tableLayoutPanel5, "");
			this.helpProvider.SetHelpTitle(this.tableLayoutPanel5, "");
			this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 19);
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			this.tableLayoutPanel5.RowCount = 4;
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel5.Size = new System.Drawing.Size(626, 110);
			this.tableLayoutPanel5.TabIndex = 0;
			// 
			// textEdeformCustomValue
			// 
			this.textEdeformCustomValue.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.helpProvider.SetHelpDescription(this.textEdeformCustomValue, "Deformation modulus used instead of the table values.");
			this.helpProvider.SetHelpLink(this.textEdeformCustomValue, "");
			this.helpProvider.SetHelpTitle(this.textEdeformCustomValue, "Custom deformation modulus");
			this.textEdeformCustomValue.Location = new System.Drawing.Point(497, 49);
			this.textEdeformCustomValue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textEdeformCustomValue.Name = "textEdeformCustomValue";
			this.textEdeformCustomValue.Size = new System.Drawing.Size(100, 23);
			this.textEdeformCustomValue.TabIndex = 13;
			// 
			// checkedListEdeform
			// 
			this.checkedListEdeform.AutoSize = true;
			this.tableLayoutPanel5.SetColumnSpan(this.checkedListEdeform, 3);
			this.checkedListEdeform.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.checkedListEdeform, "Use one deformation modulus instead of the table values.");
			this.helpProvider.SetHelpLink(this.checkedListEdeform, "");
			this.helpProvider.SetHelpTitle(this.checkedListEdeform, "Custom deformation modulus");
			this.checkedListEdeform.Location = new System.Drawing.Point(3, 49);
			this.checkedListEdeform.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.checkedListEdeform.Name = "checkedListEdeform";
			this.checkedListEdeform.Size = new System.Drawing.Size(462, 23);
			this.checkedListEdeform.TabIndex = 12;
			this.checkedListEdeform.Text = "Custom deformation modulus";
			this.checkedListEdeform.UseVisualStyleBackColor = true;
			this.checkedListEdeform.CheckedChanged += new System.EventHandler(this.OnSimpleCheckedChange);
			// 
			// textEdeform3
			// 
			this.textEdeform3.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.helpProvider.SetHelpDescription(this.textEdeform3, "");
			this.helpProvider.SetHelpLink(this.textEdeform3, "");
			this.helpProvider.SetHelpTitle(this.textEdeform3, "");
			this.textEdeform3.Location = new System.Drawing.Point(497, 19);
			this.textEdeform3.Name = "textEdeform3";
			this.textEdeform3.Size = new System.Drawing.Size(100, 23);
			this.textEdeform3.TabIndex = 7;
			// 
			// textEdeform2
			// 
			this.textEdeform2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.helpProvider.SetHelpDescription(this.textEdeform2, "");
			this.helpProvider.SetHelpLink(this.textEdeform2, "");
			this.helpProvider.SetHelpTitle(this.textEdeform2, "");
			this.textEdeform2.Location = new System.Drawing.Point(340, 19);
			this.textEdeform2.Name = "textEdeform2";
			this.textEdeform2.Size = new System.Drawing.Size(100, 23);
			this.textEdeform2.TabIndex = 6;
			// 
			// textEdeform1
			// 
			this.textEdeform1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.helpProvider.SetHelpDescription(this.textEdeform1, "");
			this.helpProvider.SetHelpLink(this.textEdeform1, "");
			this.helpProvider.SetHelpTitle(this.textEdeform1, "");
			this.textEdeform1.Location = new System.Drawing.Point(184, 19);
			this.textEdeform1.Name = "textEdeform1";
			this.textEdeform1.Size = new System.Drawing.Size(100, 23);
			this.textEdeform1.TabIndex = 5;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.label14, "");
			this.helpProvider.SetHelpLink(this.label14, "");
			this.helpProvider.SetHelpTitle(this.label14, "");
			this.label14.Location = new System.Drawing.Point(471, 0);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(152, 16);
			this.label14.TabIndex = 3;
			this.label14.Text = "E4";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.label13, "");
			this.helpProvider.SetHelpLink(this.label13, "");
			this.helpProvider.SetHelpTitle(this.label13, "");
			this.label13.Location = new System.Drawing.Point(315, 0);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(150, 16);
			this.label13.TabIndex = 2;
			this.label13.Text = "E3";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.label12, "");
			this.helpProvider.SetHelpLink(this.label12, "");
			this.helpProvider.SetHelpTitle(this.label12, "");
			this.label12.Location = new System.Drawing.Point(159, 0);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(150, 16);
			this.label12.TabIndex = 1;
			this.label12.Text = "E2";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.label11, "");
			this.helpProvider.SetHelpLink(this.label11, "");
			this.helpProvider.SetHelpTitle(this.label11, "");
			this.label11.Location = new System.Drawing.Point(3, 0);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(150, 16);
			this.label11.TabIndex = 0;
			this.label11.Text = "E1";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// textEdeform0
			// 
			this.textEdeform0.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.helpProvider.SetHelpDescription(this.textEdeform0, "");
			this.helpProvider.SetHelpLink(this.textEdeform0, "");
			this.helpProvider.SetHelpTitle(this.textEdeform0, "");
			this.textEdeform0.Location = new System.Drawing.Point(28, 19);
			this.textEdeform0.Name = "textEdeform0";
			this.textEdeform0.Size = new System.Drawing.Size(100, 23);
			this.textEdeform0.TabIndex = 4;
			// 
			// GroundMaterialEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabMaterialProperties);
			this.helpProvider.SetHelpDescription(this, "");
			this.helpProvider.SetHelpLink(this, "");
			this.helpProvider.SetHelpTitle(this, "");
			this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.Name = "GroundMaterialEditor";
			this.Size = new System.Drawing.Size(646, 575);
			((System.ComponentModel.ISupportInitialize)(this.dataSetNotLinked)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableShifting_C)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableShifting_Fi)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablePhysics)).EndInit();
			this.groupBoxStatic.ResumeLayout(false);
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			this.groupBoxShifting_F.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridShiftingFi)).EndInit();
			this.groupBoxSimple.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.groupBoxShifting_C.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridShiftingC)).EndInit();
			this.groupBoxPhysics.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridPhysics)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.tabMaterialProperties.ResumeLayout(false);
			this.tabProperties.ResumeLayout(false);
			this.tabSettlement.ResumeLayout(false);
			this.groupBoxDForm.ResumeLayout(false);
			this.tableLayoutPanel5.ResumeLayout(false);
			this.tableLayoutPanel5.PerformLayout();
			this.ResumeLayout(false);
		}
    }
}
