namespace Editors2
{
    partial class CalculationEditorForm
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_tbName = new System.Windows.Forms.TextBox();
            this.m_labelToSF = new System.Windows.Forms.Label();
            this.m_cbEarthingOfRoadbedBaseCoefficient = new System.Windows.Forms.ComboBox();
            this.m_tbEarthingOfRoadbedBaseCoefficient = new System.Windows.Forms.TextBox();
            this.m_labelEarthingOfRoadbedBaseCoefficient = new System.Windows.Forms.Label();
            this.m_tbSF = new System.Windows.Forms.TextBox();
            this.m_label2 = new System.Windows.Forms.Label();
            this.m_labelRep30 = new System.Windows.Forms.Label();
            this.m_labelHsub = new System.Windows.Forms.Label();
            this.m_tbCoefC0 = new System.Windows.Forms.TextBox();
            this.m_cbEarthRepType = new System.Windows.Forms.ComboBox();
            this.m_labelEarthRepType = new System.Windows.Forms.Label();
            this.m_labelStrength = new System.Windows.Forms.Label();
            this.m_labelHabd = new System.Windows.Forms.Label();
            this.m_cbStrength = new System.Windows.Forms.ComboBox();
            this.m_tbRoadbedBaseThikness = new ComboBoxHooks.ListHookComboBox();
            this.m_label1 = new System.Windows.Forms.Label();
            this.m_labelDayNumber = new System.Windows.Forms.Label();
            this.m_labelZone = new System.Windows.Forms.Label();
            this.m_cbTerrainType = new System.Windows.Forms.ComboBox();
            this.m_labelRelief = new System.Windows.Forms.Label();
            this.m_labelCategories = new System.Windows.Forms.Label();
            this.m_labelReliefRegion = new System.Windows.Forms.Label();
            this.m_tbLittoralStrip = new System.Windows.Forms.TextBox();
            this.m_labelRadiateStrip = new System.Windows.Forms.Label();
            this.m_cbRoadbedType = new System.Windows.Forms.ComboBox();
            this.m_cbCategories = new System.Windows.Forms.ComboBox();
            this.m_cbRadiateStrip = new System.Windows.Forms.ComboBox();
            this.m_labelDescriptionFrost = new System.Windows.Forms.Label();
            this.m_cbZone = new System.Windows.Forms.ComboBox();
            this.m_tbSittedRiseStrip = new System.Windows.Forms.TextBox();
            this.m_cbReliefRegion = new System.Windows.Forms.ComboBox();
            this.m_outlineButtonDefaultFrostField = new fq.ClickableLabel();
            this.m_outlineButtonDefaultDayNumber = new fq.ClickableLabel();
            this.m_outlineButtonDefaultZone = new fq.ClickableLabel();
            this.m_outlineButtonDefaultTerrainType = new fq.ClickableLabel();
            this.m_outlineButtonDefaultRelief = new fq.ClickableLabel();
            this.m_outlineButtonDefaultReliefRegion = new fq.ClickableLabel();
            this.m_outlineButtonDefaultCategories = new fq.ClickableLabel();
            this.m_outlineButtonDefaultLittoralStrip = new fq.ClickableLabel();
            this.m_outlineButtonDefaultRadiateStrip = new fq.ClickableLabel();
            this.m_outlineButtonDefaultSittedRiseStrip = new fq.ClickableLabel();
            this.m_outlineButtonDefaultRoadbedType = new fq.ClickableLabel();
            this.m_outlineButtonDefaultRoadbedThikness = new fq.ClickableLabel();
            this.m_outlineButtonDefaultEarthBedsType = new fq.ClickableLabel();
            this.m_outlineButtonDefaultMainLayerThikness = new fq.ClickableLabel();
            this.m_outlineButtonDefaultCompacting = new fq.ClickableLabel();
            this.m_outlineButtonDefaultHsub = new fq.ClickableLabel();
            this.m_outlineButtonDefaultSF = new System.Windows.Forms.Button();
            this.m_mainView = new HelpTooltips.HelpProvider();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.m_tbName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_labelToSF, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_cbEarthingOfRoadbedBaseCoefficient, 5, 8);
            this.tableLayoutPanel1.Controls.Add(this.m_tbEarthingOfRoadbedBaseCoefficient, 5, 7);
            this.tableLayoutPanel1.Controls.Add(this.m_labelEarthingOfRoadbedBaseCoefficient, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.m_tbSF, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_labelRep30, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.m_labelHsub, 4, 7);
            this.tableLayoutPanel1.Controls.Add(this.m_tbCoefC0, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.m_cbEarthRepType, 5, 6);
            this.tableLayoutPanel1.Controls.Add(this.m_labelEarthRepType, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.m_labelStrength, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.m_labelHabd, 4, 6);
            this.tableLayoutPanel1.Controls.Add(this.m_cbStrength, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.m_tbRoadbedBaseThikness, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.m_label1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.m_labelDayNumber, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.m_cbTerrainType, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.m_cbRoadbedType, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.m_labelZone, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.m_labelCategories, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.m_tbLittoralStrip, 5, 4);
            this.tableLayoutPanel1.Controls.Add(this.m_labelRadiateStrip, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.m_cbReliefRegion, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.m_cbRadiateStrip, 5, 5);
            this.tableLayoutPanel1.Controls.Add(this.m_labelRelief, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.m_cbCategories, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.m_labelReliefRegion, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.m_cbZone, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.m_tbSittedRiseStrip, 5, 9);
            this.tableLayoutPanel1.Controls.Add(this.m_labelDescriptionFrost, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.m_outlineButtonDefaultFrostField, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.m_outlineButtonDefaultDayNumber, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.m_outlineButtonDefaultZone, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.m_outlineButtonDefaultTerrainType, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.m_outlineButtonDefaultRelief, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.m_outlineButtonDefaultReliefRegion, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_outlineButtonDefaultCategories, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_outlineButtonDefaultLittoralStrip, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.m_outlineButtonDefaultRadiateStrip, 6, 3);
            this.tableLayoutPanel1.Controls.Add(this.m_outlineButtonDefaultSittedRiseStrip, 6, 4);
            this.tableLayoutPanel1.Controls.Add(this.m_outlineButtonDefaultRoadbedType, 6, 5);
            this.tableLayoutPanel1.Controls.Add(this.m_outlineButtonDefaultRoadbedThikness, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.m_outlineButtonDefaultEarthBedsType, 6, 6);
            this.tableLayoutPanel1.Controls.Add(this.m_outlineButtonDefaultMainLayerThikness, 6, 7);
            this.tableLayoutPanel1.Controls.Add(this.m_outlineButtonDefaultCompacting, 6, 8);
            this.tableLayoutPanel1.Controls.Add(this.m_outlineButtonDefaultHsub, 6, 9);
            this.tableLayoutPanel1.Controls.Add(this.m_outlineButtonDefaultSF, 2, 6);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.tableLayoutPanel1, "");
            this.m_mainView.SetHelpLink(this.tableLayoutPanel1, "");
            this.m_mainView.SetHelpTitle(this.tableLayoutPanel1, "");
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 11;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.510275F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.510275F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.510275F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.510275F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.63785F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.510275F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.510275F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.76997F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.509981F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.510275F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.510275F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(724, 480);
            this.tableLayoutPanel1.TabIndex = 38;
            // 
            // m_tbName
            // 
            this.m_tbName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.m_tbName, 5);
            this.m_mainView.SetHelpDescription(this.m_tbName, "");
            this.m_mainView.SetHelpLink(this.m_tbName, "");
            this.m_mainView.SetHelpTitle(this.m_tbName, "");
            this.m_tbName.Location = new System.Drawing.Point(166, 8);
            this.m_tbName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_tbName.Name = "m_tbName";
            this.m_tbName.Size = new System.Drawing.Size(523, 23);
            this.m_tbName.TabIndex = 3;
            this.m_tbName.TextChanged += new System.EventHandler(this.m_tb_TextChanged);
            // 
            // m_labelToSF
            // 
            this.m_labelToSF.AutoSize = true;
            this.m_labelToSF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_labelToSF, "");
            this.m_mainView.SetHelpLink(this.m_labelToSF, "Weakening of frost heaving:");
            this.m_mainView.SetHelpTitle(this.m_labelToSF, "");
            this.m_labelToSF.Location = new System.Drawing.Point(3, 40);
            this.m_labelToSF.Name = "m_labelToSF";
            this.m_labelToSF.Size = new System.Drawing.Size(157, 40);
            this.m_labelToSF.TabIndex = 4;
            this.m_labelToSF.Text = "Weakening of frost heaving:";
            this.m_labelToSF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cbEarthingOfRoadbedBaseCoefficient
            // 
            this.m_cbEarthingOfRoadbedBaseCoefficient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cbEarthingOfRoadbedBaseCoefficient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbEarthingOfRoadbedBaseCoefficient.FormattingEnabled = true;
            this.m_mainView.SetHelpDescription(this.m_cbEarthingOfRoadbedBaseCoefficient, "");
            this.m_mainView.SetHelpLink(this.m_cbEarthingOfRoadbedBaseCoefficient, "");
            this.m_mainView.SetHelpTitle(this.m_cbEarthingOfRoadbedBaseCoefficient, "");
            this.m_cbEarthingOfRoadbedBaseCoefficient.Items.AddRange(new object[] {
            "Lower than 0.98 is not set",
            "Lower than 0.95 is not set",
            "Lower than 0.93 is not set",
            "Lower than 0.91 is not set",
            "Not lower than 0.87"});
            this.m_cbEarthingOfRoadbedBaseCoefficient.Location = new System.Drawing.Point(532, 360);
            this.m_cbEarthingOfRoadbedBaseCoefficient.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cbEarthingOfRoadbedBaseCoefficient.Name = "m_cbEarthingOfRoadbedBaseCoefficient";
            this.m_cbEarthingOfRoadbedBaseCoefficient.Size = new System.Drawing.Size(157, 24);
            this.m_cbEarthingOfRoadbedBaseCoefficient.TabIndex = 35;
            this.m_cbEarthingOfRoadbedBaseCoefficient.SelectedIndexChanged += new System.EventHandler(this.m_cb_SelectedIndexChanged);
            // 
            // m_tbEarthingOfRoadbedBaseCoefficient
            // 
            this.m_tbEarthingOfRoadbedBaseCoefficient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_mainView.SetHelpDescription(this.m_tbEarthingOfRoadbedBaseCoefficient, "");
            this.m_mainView.SetHelpLink(this.m_tbEarthingOfRoadbedBaseCoefficient, "");
            this.m_mainView.SetHelpTitle(this.m_tbEarthingOfRoadbedBaseCoefficient, "");
            this.m_tbEarthingOfRoadbedBaseCoefficient.Location = new System.Drawing.Point(532, 310);
            this.m_tbEarthingOfRoadbedBaseCoefficient.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_tbEarthingOfRoadbedBaseCoefficient.Name = "m_tbEarthingOfRoadbedBaseCoefficient";
            this.m_tbEarthingOfRoadbedBaseCoefficient.Size = new System.Drawing.Size(157, 23);
            this.m_tbEarthingOfRoadbedBaseCoefficient.TabIndex = 33;
            this.m_tbEarthingOfRoadbedBaseCoefficient.TextChanged += new System.EventHandler(this.m_tb_TextChanged);
            // 
            // m_labelEarthingOfRoadbedBaseCoefficient
            // 
            this.m_labelEarthingOfRoadbedBaseCoefficient.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.m_labelEarthingOfRoadbedBaseCoefficient, 5);
            this.m_labelEarthingOfRoadbedBaseCoefficient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_labelEarthingOfRoadbedBaseCoefficient, "");
            this.m_mainView.SetHelpLink(this.m_labelEarthingOfRoadbedBaseCoefficient, "Coefficient of earth of base of roadbeds:");
            this.m_mainView.SetHelpTitle(this.m_labelEarthingOfRoadbedBaseCoefficient, "");
            this.m_labelEarthingOfRoadbedBaseCoefficient.Location = new System.Drawing.Point(3, 352);
            this.m_labelEarthingOfRoadbedBaseCoefficient.Name = "m_labelEarthingOfRoadbedBaseCoefficient";
            this.m_labelEarthingOfRoadbedBaseCoefficient.Size = new System.Drawing.Size(523, 40);
            this.m_labelEarthingOfRoadbedBaseCoefficient.TabIndex = 34;
            this.m_labelEarthingOfRoadbedBaseCoefficient.Text = "Coefficient of earth of base of roadbeds:";
            this.m_labelEarthingOfRoadbedBaseCoefficient.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_tbSF
            // 
            this.m_tbSF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.m_tbSF, 5);
            this.m_mainView.SetHelpDescription(this.m_tbSF, "");
            this.m_mainView.SetHelpLink(this.m_tbSF, "");
            this.m_mainView.SetHelpTitle(this.m_tbSF, "");
            this.m_tbSF.Location = new System.Drawing.Point(166, 48);
            this.m_tbSF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_tbSF.Name = "m_tbSF";
            this.m_tbSF.Size = new System.Drawing.Size(523, 23);
            this.m_tbSF.TabIndex = 5;
            this.m_tbSF.TextChanged += new System.EventHandler(this.m_tb_TextChanged);
            // 
            // m_label2
            // 
            this.m_label2.AutoSize = true;
            this.m_label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_label2, "");
            this.m_mainView.SetHelpLink(this.m_label2, "Object name:");
            this.m_mainView.SetHelpTitle(this.m_label2, "");
            this.m_label2.Location = new System.Drawing.Point(3, 0);
            this.m_label2.Name = "m_label2";
            this.m_label2.Size = new System.Drawing.Size(157, 40);
            this.m_label2.TabIndex = 2;
            this.m_label2.Text = "Object name:";
            this.m_label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelRep30
            // 
            this.m_labelRep30.AutoSize = true;
            this.m_labelRep30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_labelRep30, "");
            this.m_mainView.SetHelpLink(this.m_labelRep30, "Strength coefficient:");
            this.m_mainView.SetHelpTitle(this.m_labelRep30, "");
            this.m_labelRep30.Location = new System.Drawing.Point(369, 80);
            this.m_labelRep30.Name = "m_labelRep30";
            this.m_labelRep30.Size = new System.Drawing.Size(157, 40);
            this.m_labelRep30.TabIndex = 6;
            this.m_labelRep30.Text = "Strength coefficient:";
            this.m_labelRep30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelHsub
            // 
            this.m_labelHsub.AutoSize = true;
            this.m_labelHsub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_labelHsub, "");
            this.m_mainView.SetHelpLink(this.m_labelHsub, "Earthing of roadbed base coefficient, Stem:");
            this.m_mainView.SetHelpTitle(this.m_labelHsub, "");
            this.m_labelHsub.Location = new System.Drawing.Point(369, 291);
            this.m_labelHsub.Name = "m_labelHsub";
            this.m_labelHsub.Size = new System.Drawing.Size(157, 61);
            this.m_labelHsub.TabIndex = 32;
            this.m_labelHsub.Text = "Earthing of roadbed base coefficient, Stem:";
            this.m_labelHsub.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_tbCoefC0
            // 
            this.m_tbCoefC0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.m_tbCoefC0, 2);
            this.m_mainView.SetHelpDescription(this.m_tbCoefC0, "");
            this.m_mainView.SetHelpLink(this.m_tbCoefC0, "");
            this.m_mainView.SetHelpTitle(this.m_tbCoefC0, "");
            this.m_tbCoefC0.Location = new System.Drawing.Point(166, 310);
            this.m_tbCoefC0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_tbCoefC0.Name = "m_tbCoefC0";
            this.m_tbCoefC0.Size = new System.Drawing.Size(168, 23);
            this.m_tbCoefC0.TabIndex = 31;
            this.m_tbCoefC0.TextChanged += new System.EventHandler(this.m_tb_TextChanged);
            // 
            // m_cbEarthRepType
            // 
            this.m_cbEarthRepType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cbEarthRepType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbEarthRepType.FormattingEnabled = true;
            this.m_mainView.SetHelpDescription(this.m_cbEarthRepType, "");
            this.m_mainView.SetHelpLink(this.m_cbEarthRepType, "");
            this.m_mainView.SetHelpTitle(this.m_cbEarthRepType, "");
            this.m_cbEarthRepType.Items.AddRange(new object[] {
            "S (light)",
            "R (average)",
            "H (heavy)"});
            this.m_cbEarthRepType.Location = new System.Drawing.Point(532, 259);
            this.m_cbEarthRepType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cbEarthRepType.Name = "m_cbEarthRepType";
            this.m_cbEarthRepType.Size = new System.Drawing.Size(157, 24);
            this.m_cbEarthRepType.TabIndex = 29;
            this.m_cbEarthRepType.SelectedIndexChanged += new System.EventHandler(this.m_cb_SelectedIndexChanged);
            // 
            // m_labelEarthRepType
            // 
            this.m_labelEarthRepType.AutoSize = true;
            this.m_labelEarthRepType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_labelEarthRepType, "");
            this.m_mainView.SetHelpLink(this.m_labelEarthRepType, "Earthing of roadbed base coefficient, S:");
            this.m_mainView.SetHelpTitle(this.m_labelEarthRepType, "");
            this.m_labelEarthRepType.Location = new System.Drawing.Point(3, 291);
            this.m_labelEarthRepType.Name = "m_labelEarthRepType";
            this.m_labelEarthRepType.Size = new System.Drawing.Size(157, 61);
            this.m_labelEarthRepType.TabIndex = 30;
            this.m_labelEarthRepType.Text = "Earthing of roadbed base coefficient, S:";
            this.m_labelEarthRepType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelStrength
            // 
            this.m_labelStrength.AutoSize = true;
            this.m_labelStrength.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_labelStrength, "");
            this.m_mainView.SetHelpLink(this.m_labelStrength, "Strain:");
            this.m_mainView.SetHelpTitle(this.m_labelStrength, "");
            this.m_labelStrength.Location = new System.Drawing.Point(369, 120);
            this.m_labelStrength.Name = "m_labelStrength";
            this.m_labelStrength.Size = new System.Drawing.Size(157, 40);
            this.m_labelStrength.TabIndex = 8;
            this.m_labelStrength.Text = "Strain:";
            this.m_labelStrength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelHabd
            // 
            this.m_labelHabd.AutoSize = true;
            this.m_labelHabd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_labelHabd, "");
            this.m_mainView.SetHelpLink(this.m_labelHabd, "Thickness of the bottom layer of the base, cm:");
            this.m_mainView.SetHelpTitle(this.m_labelHabd, "");
            this.m_labelHabd.Location = new System.Drawing.Point(369, 251);
            this.m_labelHabd.Name = "m_labelHabd";
            this.m_labelHabd.Size = new System.Drawing.Size(157, 40);
            this.m_labelHabd.TabIndex = 28;
            this.m_labelHabd.Text = "Thickness of the bottom layer of the base, cm:";
            this.m_labelHabd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cbStrength
            // 
            this.m_cbStrength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cbStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbStrength.FormattingEnabled = true;
            this.m_mainView.SetHelpDescription(this.m_cbStrength, "");
            this.m_mainView.SetHelpLink(this.m_cbStrength, "");
            this.m_mainView.SetHelpTitle(this.m_cbStrength, "");
            this.m_cbStrength.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.m_cbStrength.Location = new System.Drawing.Point(532, 128);
            this.m_cbStrength.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cbStrength.Name = "m_cbStrength";
            this.m_cbStrength.Size = new System.Drawing.Size(157, 24);
            this.m_cbStrength.TabIndex = 9;
            this.m_cbStrength.SelectedIndexChanged += new System.EventHandler(this.m_cb_SelectedIndexChanged);
            // 
            // m_tbRoadbedBaseThikness
            // 
            this.m_tbRoadbedBaseThikness.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tbRoadbedBaseThikness.FormattingEnabled = true;
            this.m_mainView.SetHelpDescription(this.m_tbRoadbedBaseThikness, "");
            this.m_mainView.SetHelpLink(this.m_tbRoadbedBaseThikness, "");
            this.m_mainView.SetHelpTitle(this.m_tbRoadbedBaseThikness, "");
            this.m_tbRoadbedBaseThikness.Items.AddRange(new object[] {
            "25",
            "30",
            "40",
            "50",
            "55",
            "60"});
            this.m_tbRoadbedBaseThikness.Location = new System.Drawing.Point(166, 259);
            this.m_tbRoadbedBaseThikness.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_tbRoadbedBaseThikness.Name = "m_tbRoadbedBaseThikness";
            this.m_tbRoadbedBaseThikness.Size = new System.Drawing.Size(132, 24);
            this.m_tbRoadbedBaseThikness.TabIndex = 27;
            this.m_tbRoadbedBaseThikness.SelectedIndexChanged += new System.EventHandler(this.m_cb_SelectedIndexChanged);
            this.m_tbRoadbedBaseThikness.TextChanged += new System.EventHandler(this.m_tb_TextChanged);
            // 
            // m_label1
            // 
            this.m_label1.AutoSize = true;
            this.m_label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_label1, "");
            this.m_mainView.SetHelpLink(this.m_label1, "Strength coefficient:");
            this.m_mainView.SetHelpTitle(this.m_label1, "");
            this.m_label1.Location = new System.Drawing.Point(3, 80);
            this.m_label1.Name = "m_label1";
            this.m_label1.Size = new System.Drawing.Size(157, 40);
            this.m_label1.TabIndex = 10;
            this.m_label1.Text = "Strength factor:";
            this.m_label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelDayNumber
            // 
            this.m_labelDayNumber.AutoSize = true;
            this.m_labelDayNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_labelDayNumber, "");
            this.m_mainView.SetHelpLink(this.m_labelDayNumber, "Number of days per year:");
            this.m_mainView.SetHelpTitle(this.m_labelDayNumber, "");
            this.m_labelDayNumber.Location = new System.Drawing.Point(3, 251);
            this.m_labelDayNumber.Name = "m_labelDayNumber";
            this.m_labelDayNumber.Size = new System.Drawing.Size(157, 40);
            this.m_labelDayNumber.TabIndex = 26;
            this.m_labelDayNumber.Text = "Number of days per year:";
            this.m_labelDayNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelZone
            // 
            this.m_labelZone.AutoSize = true;
            this.m_labelZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_labelZone, "");
            this.m_mainView.SetHelpLink(this.m_labelZone, "Climatic zone:");
            this.m_mainView.SetHelpTitle(this.m_labelZone, "");
            this.m_labelZone.Location = new System.Drawing.Point(369, 160);
            this.m_labelZone.Name = "m_labelZone";
            this.m_labelZone.Size = new System.Drawing.Size(157, 51);
            this.m_labelZone.TabIndex = 12;
            this.m_labelZone.Text = "Climatic zone/sublayer:";
            this.m_labelZone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cbTerrainType
            // 
            this.m_cbTerrainType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.m_cbTerrainType, 2);
            this.m_cbTerrainType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbTerrainType.FormattingEnabled = true;
            this.m_mainView.SetHelpDescription(this.m_cbTerrainType, "");
            this.m_mainView.SetHelpLink(this.m_cbTerrainType, "");
            this.m_mainView.SetHelpTitle(this.m_cbTerrainType, "");
            this.m_cbTerrainType.Items.AddRange(new object[] {
            "II - excessive wetting (local)",
            "III - increased wetting",
            "IV - sufficient wetting"});
            this.m_cbTerrainType.Location = new System.Drawing.Point(166, 88);
            this.m_cbTerrainType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cbTerrainType.Name = "m_cbTerrainType";
            this.m_cbTerrainType.Size = new System.Drawing.Size(168, 24);
            this.m_cbTerrainType.TabIndex = 11;
            this.m_cbTerrainType.SelectedIndexChanged += new System.EventHandler(this.m_cb_SelectedIndexChanged);
            // 
            // m_labelRelief
            // 
            this.m_labelRelief.AutoSize = true;
            this.m_labelRelief.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_labelRelief, "");
            this.m_mainView.SetHelpLink(this.m_labelRelief, "Repetition kind:");
            this.m_mainView.SetHelpTitle(this.m_labelRelief, "");
            this.m_labelRelief.Location = new System.Drawing.Point(369, 211);
            this.m_labelRelief.Name = "m_labelRelief";
            this.m_labelRelief.Size = new System.Drawing.Size(157, 40);
            this.m_labelRelief.TabIndex = 20;
            this.m_labelRelief.Text = "Return type:";
            this.m_labelRelief.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCategories
            // 
            this.m_labelCategories.AutoSize = true;
            this.m_labelCategories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_labelCategories, "");
            this.m_mainView.SetHelpLink(this.m_labelCategories, "");
            this.m_mainView.SetHelpTitle(this.m_labelCategories, "");
            this.m_labelCategories.Location = new System.Drawing.Point(3, 211);
            this.m_labelCategories.Name = "m_labelCategories";
            this.m_labelCategories.Size = new System.Drawing.Size(157, 40);
            this.m_labelCategories.TabIndex = 24;
            this.m_labelCategories.Text = "Category:";
            this.m_labelCategories.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelReliefRegion
            // 
            this.m_labelReliefRegion.AutoSize = true;
            this.m_labelReliefRegion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_labelReliefRegion, "");
            this.m_mainView.SetHelpLink(this.m_labelReliefRegion, "Thickness of the top layer of the base, cm:");
            this.m_mainView.SetHelpTitle(this.m_labelReliefRegion, "");
            this.m_labelReliefRegion.Location = new System.Drawing.Point(3, 160);
            this.m_labelReliefRegion.Name = "m_labelReliefRegion";
            this.m_labelReliefRegion.Size = new System.Drawing.Size(157, 51);
            this.m_labelReliefRegion.TabIndex = 18;
            this.m_labelReliefRegion.Text = "Thickness of top layer, cm:";
            this.m_labelReliefRegion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_tbLittoralStrip
            // 
            this.m_tbLittoralStrip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_mainView.SetHelpDescription(this.m_tbLittoralStrip, "");
            this.m_mainView.SetHelpLink(this.m_tbLittoralStrip, "");
            this.m_mainView.SetHelpTitle(this.m_tbLittoralStrip, "");
            this.m_tbLittoralStrip.Location = new System.Drawing.Point(532, 174);
            this.m_tbLittoralStrip.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_tbLittoralStrip.Name = "m_tbLittoralStrip";
            this.m_tbLittoralStrip.Size = new System.Drawing.Size(157, 23);
            this.m_tbLittoralStrip.TabIndex = 13;
            this.m_tbLittoralStrip.Text = "0;40";
            this.m_tbLittoralStrip.TextChanged += new System.EventHandler(this.m_tb_TextChanged);
            // 
            // m_labelRadiateStrip
            // 
            this.m_labelRadiateStrip.AutoSize = true;
            this.m_labelRadiateStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_labelRadiateStrip, "");
            this.m_mainView.SetHelpLink(this.m_labelRadiateStrip, "Project temperature, °C:");
            this.m_mainView.SetHelpTitle(this.m_labelRadiateStrip, "");
            this.m_labelRadiateStrip.Location = new System.Drawing.Point(3, 120);
            this.m_labelRadiateStrip.Name = "m_labelRadiateStrip";
            this.m_labelRadiateStrip.Size = new System.Drawing.Size(157, 40);
            this.m_labelRadiateStrip.TabIndex = 14;
            this.m_labelRadiateStrip.Text = "Project temperature, °C:";
            this.m_labelRadiateStrip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cbRoadbedType
            // 
            this.m_cbRoadbedType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.m_cbRoadbedType, 2);
            this.m_cbRoadbedType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbRoadbedType.FormattingEnabled = true;
            this.m_mainView.SetHelpDescription(this.m_cbRoadbedType, "");
            this.m_mainView.SetHelpLink(this.m_cbRoadbedType, "");
            this.m_mainView.SetHelpTitle(this.m_cbRoadbedType, "");
            this.m_cbRoadbedType.Items.AddRange(new object[] {
            "Local",
            "Radial/distant",
            "Sealing"});
            this.m_cbRoadbedType.Location = new System.Drawing.Point(166, 219);
            this.m_cbRoadbedType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cbRoadbedType.Name = "m_cbRoadbedType";
            this.m_cbRoadbedType.Size = new System.Drawing.Size(168, 24);
            this.m_cbRoadbedType.TabIndex = 25;
            this.m_cbRoadbedType.SelectedIndexChanged += new System.EventHandler(this.m_cb_SelectedIndexChanged);
            // 
            // m_cbCategories
            // 
            this.m_cbCategories.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.m_cbCategories, 2);
            this.m_cbCategories.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbCategories.FormattingEnabled = true;
            this.m_mainView.SetHelpDescription(this.m_cbCategories, "");
            this.m_mainView.SetHelpLink(this.m_cbCategories, "");
            this.m_mainView.SetHelpTitle(this.m_cbCategories, "");
            this.m_cbCategories.Items.AddRange(new object[] {
            "I-a",
            "I-b",
            "I-c",
            "II-a",
            "II-b",
            "III-a",
            "III-b",
            "IV-a",
            "IV-b"});
            this.m_cbCategories.Location = new System.Drawing.Point(166, 173);
            this.m_cbCategories.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cbCategories.Name = "m_cbCategories";
            this.m_cbCategories.Size = new System.Drawing.Size(168, 24);
            this.m_cbCategories.TabIndex = 19;
            this.m_cbCategories.SelectedIndexChanged += new System.EventHandler(this.m_cb_SelectedIndexChanged);
            // 
            // m_cbRadiateStrip
            // 
            this.m_cbRadiateStrip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cbRadiateStrip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbRadiateStrip.FormattingEnabled = true;
            this.m_mainView.SetHelpDescription(this.m_cbRadiateStrip, "");
            this.m_mainView.SetHelpLink(this.m_cbRadiateStrip, "");
            this.m_mainView.SetHelpTitle(this.m_cbRadiateStrip, "");
            this.m_cbRadiateStrip.Items.AddRange(new object[] {
            "No intersections",
            "Less than 100",
            "100-1000",
            "More than 1000",
            "Cemented material",
            "Gruntobeton, compacted crushed stone and high-strength sand",
            "Pebbles",
            "Crushed stone, gravel, sands,  tight loams",
            "Non-tight loams and clays"});
            this.m_cbRadiateStrip.Location = new System.Drawing.Point(532, 219);
            this.m_cbRadiateStrip.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cbRadiateStrip.Name = "m_cbRadiateStrip";
            this.m_cbRadiateStrip.Size = new System.Drawing.Size(157, 24);
            this.m_cbRadiateStrip.TabIndex = 21;
            this.m_cbRadiateStrip.SelectedIndexChanged += new System.EventHandler(this.m_cb_SelectedIndexChanged);
            // 
            // m_labelDescriptionFrost
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.m_labelDescriptionFrost, 5);
            this.m_labelDescriptionFrost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_labelDescriptionFrost, "");
            this.m_mainView.SetHelpLink(this.m_labelDescriptionFrost, "Description of the Frost heavy soil:");
            this.m_mainView.SetHelpTitle(this.m_labelDescriptionFrost, "");
            this.m_labelDescriptionFrost.Location = new System.Drawing.Point(3, 392);
            this.m_labelDescriptionFrost.Name = "m_labelDescriptionFrost";
            this.m_labelDescriptionFrost.Size = new System.Drawing.Size(523, 40);
            this.m_labelDescriptionFrost.TabIndex = 40;
            this.m_labelDescriptionFrost.Text = "Description of the Frost heavy soil:";
            this.m_labelDescriptionFrost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cbZone
            // 
            this.m_cbZone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cbZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbZone.FormattingEnabled = true;
            this.m_mainView.SetHelpDescription(this.m_cbZone, "");
            this.m_mainView.SetHelpLink(this.m_cbZone, "");
            this.m_mainView.SetHelpTitle(this.m_cbZone, "");
            this.m_cbZone.Items.AddRange(new object[] {
            "I1",
            "I2",
            "I3",
            "II1",
            "II2",
            "II1-1",
            "III1",
            "III2"});
            this.m_cbZone.Location = new System.Drawing.Point(532, 88);
            this.m_cbZone.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cbZone.Name = "m_cbZone";
            this.m_cbZone.Size = new System.Drawing.Size(157, 24);
            this.m_cbZone.TabIndex = 7;
            this.m_cbZone.SelectedIndexChanged += new System.EventHandler(this.m_cb_SelectedIndexChanged);
            // 
            // m_tbSittedRiseStrip
            // 
            this.m_tbSittedRiseStrip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_mainView.SetHelpDescription(this.m_tbSittedRiseStrip, "");
            this.m_mainView.SetHelpLink(this.m_tbSittedRiseStrip, "");
            this.m_mainView.SetHelpTitle(this.m_tbSittedRiseStrip, "");
            this.m_tbSittedRiseStrip.Location = new System.Drawing.Point(532, 400);
            this.m_tbSittedRiseStrip.Name = "m_tbSittedRiseStrip";
            this.m_tbSittedRiseStrip.Size = new System.Drawing.Size(157, 23);
            this.m_tbSittedRiseStrip.TabIndex = 41;
            this.m_tbSittedRiseStrip.TextChanged += new System.EventHandler(this.m_tb_TextChanged);
            // 
            // m_cbReliefRegion
            // 
            this.m_cbReliefRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.m_cbReliefRegion, 2);
            this.m_cbReliefRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbReliefRegion.FormattingEnabled = true;
            this.m_mainView.SetHelpDescription(this.m_cbReliefRegion, "");
            this.m_mainView.SetHelpLink(this.m_cbReliefRegion, "");
            this.m_mainView.SetHelpTitle(this.m_cbReliefRegion, "");
            this.m_cbReliefRegion.Items.AddRange(new object[] {
            "0",
            "5",
            "10",
            "25",
            "30",
            "40",
            "20",
            "15",
            "60"});
            this.m_cbReliefRegion.Location = new System.Drawing.Point(166, 128);
            this.m_cbReliefRegion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cbReliefRegion.Name = "m_tbReliefRegion";
            this.m_cbReliefRegion.Size = new System.Drawing.Size(168, 24);
            this.m_cbReliefRegion.TabIndex = 15;
            this.m_cbReliefRegion.SelectedIndexChanged += new System.EventHandler(this.m_cb_SelectedIndexChanged);
            // 
            // m_outlineButtonDefaultFrostField
            // 
            this.m_outlineButtonDefaultFrostField.AutoSize = true;
            this.m_outlineButtonDefaultFrostField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_outlineButtonDefaultFrostField, "");
            this.m_mainView.SetHelpLink(this.m_outlineButtonDefaultFrostField, "Type:");
            this.m_mainView.SetHelpTitle(this.m_outlineButtonDefaultFrostField, "");
            this.m_outlineButtonDefaultFrostField.Location = new System.Drawing.Point(340, 80);
            this.m_outlineButtonDefaultFrostField.Name = "m_outlineButtonDefaultFrostField";
            this.m_outlineButtonDefaultFrostField.Size = new System.Drawing.Size(23, 40);
            this.m_outlineButtonDefaultFrostField.TabIndex = 43;
            this.m_outlineButtonDefaultFrostField.Text = "H";
            this.m_outlineButtonDefaultFrostField.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_outlineButtonDefaultFrostField.Click += new System.EventHandler(this.clickResetToDefault);
            // 
            // m_outlineButtonDefaultDayNumber
            // 
            this.m_outlineButtonDefaultDayNumber.AutoSize = true;
            this.m_outlineButtonDefaultDayNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_outlineButtonDefaultDayNumber, "");
            this.m_mainView.SetHelpLink(this.m_outlineButtonDefaultDayNumber, "Kh, f:");
            this.m_mainView.SetHelpTitle(this.m_outlineButtonDefaultDayNumber, "");
            this.m_outlineButtonDefaultDayNumber.Location = new System.Drawing.Point(340, 120);
            this.m_outlineButtonDefaultDayNumber.Name = "m_outlineButtonDefaultDayNumber";
            this.m_outlineButtonDefaultDayNumber.Size = new System.Drawing.Size(23, 40);
            this.m_outlineButtonDefaultDayNumber.TabIndex = 44;
            this.m_outlineButtonDefaultDayNumber.Text = "Kh";
            this.m_outlineButtonDefaultDayNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_outlineButtonDefaultDayNumber.Click += new System.EventHandler(this.clickResetToDefault);
            // 
            // m_outlineButtonDefaultZone
            // 
            this.m_outlineButtonDefaultZone.AutoSize = true;
            this.m_outlineButtonDefaultZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_outlineButtonDefaultZone, "");
            this.m_mainView.SetHelpLink(this.m_outlineButtonDefaultZone, "K:");
            this.m_mainView.SetHelpTitle(this.m_outlineButtonDefaultZone, "");
            this.m_outlineButtonDefaultZone.Location = new System.Drawing.Point(340, 160);
            this.m_outlineButtonDefaultZone.Name = "m_outlineButtonDefaultZone";
            this.m_outlineButtonDefaultZone.Size = new System.Drawing.Size(23, 51);
            this.m_outlineButtonDefaultZone.TabIndex = 45;
            this.m_outlineButtonDefaultZone.Text = "I";
            this.m_outlineButtonDefaultZone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_outlineButtonDefaultZone.Click += new System.EventHandler(this.clickResetToDefault);
            // 
            // m_outlineButtonDefaultTerrainType
            // 
            this.m_outlineButtonDefaultTerrainType.AutoSize = true;
            this.m_outlineButtonDefaultTerrainType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_outlineButtonDefaultTerrainType, "");
            this.m_mainView.SetHelpLink(this.m_outlineButtonDefaultTerrainType, "Terrain type:");
            this.m_mainView.SetHelpTitle(this.m_outlineButtonDefaultTerrainType, "");
            this.m_outlineButtonDefaultTerrainType.Location = new System.Drawing.Point(340, 251);
            this.m_outlineButtonDefaultTerrainType.Name = "m_outlineButtonDefaultTerrainType";
            this.m_outlineButtonDefaultTerrainType.Size = new System.Drawing.Size(23, 40);
            this.m_outlineButtonDefaultTerrainType.TabIndex = 47;
            this.m_outlineButtonDefaultTerrainType.Text = "H";
            this.m_outlineButtonDefaultTerrainType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_outlineButtonDefaultTerrainType.Click += new System.EventHandler(this.clickResetToDefault);
            // 
            // m_outlineButtonDefaultRelief
            // 
            this.m_outlineButtonDefaultRelief.AutoSize = true;
            this.m_outlineButtonDefaultRelief.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_outlineButtonDefaultRelief, "");
            this.m_mainView.SetHelpLink(this.m_outlineButtonDefaultRelief, "t:");
            this.m_mainView.SetHelpTitle(this.m_outlineButtonDefaultRelief, "");
            this.m_outlineButtonDefaultRelief.Location = new System.Drawing.Point(340, 291);
            this.m_outlineButtonDefaultRelief.Name = "m_outlineButtonDefaultRelief";
            this.m_outlineButtonDefaultRelief.Size = new System.Drawing.Size(23, 61);
            this.m_outlineButtonDefaultRelief.TabIndex = 48;
            this.m_outlineButtonDefaultRelief.Text = "R";
            this.m_outlineButtonDefaultRelief.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_outlineButtonDefaultRelief.Click += new System.EventHandler(this.clickResetToDefault);
            // 
            // m_outlineButtonDefaultReliefRegion
            // 
            this.m_outlineButtonDefaultReliefRegion.AutoSize = true;
            this.m_outlineButtonDefaultReliefRegion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_outlineButtonDefaultReliefRegion, "");
            this.m_mainView.SetHelpLink(this.m_outlineButtonDefaultReliefRegion, "Category:");
            this.m_mainView.SetHelpTitle(this.m_outlineButtonDefaultReliefRegion, "");
            this.m_outlineButtonDefaultReliefRegion.Location = new System.Drawing.Point(695, 0);
            this.m_outlineButtonDefaultReliefRegion.Name = "m_outlineButtonDefaultReliefRegion";
            this.m_outlineButtonDefaultReliefRegion.Size = new System.Drawing.Size(26, 40);
            this.m_outlineButtonDefaultReliefRegion.TabIndex = 49;
            this.m_outlineButtonDefaultReliefRegion.Text = "h1";
            this.m_outlineButtonDefaultReliefRegion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_outlineButtonDefaultReliefRegion.Click += new System.EventHandler(this.clickResetToDefault);
            // 
            // m_outlineButtonDefaultCategories
            // 
            this.m_outlineButtonDefaultCategories.AutoSize = true;
            this.m_outlineButtonDefaultCategories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_outlineButtonDefaultCategories, "");
            this.m_mainView.SetHelpLink(this.m_outlineButtonDefaultCategories, "Class:");
            this.m_mainView.SetHelpTitle(this.m_outlineButtonDefaultCategories, "");
            this.m_outlineButtonDefaultCategories.Location = new System.Drawing.Point(695, 40);
            this.m_outlineButtonDefaultCategories.Name = "m_outlineButtonDefaultCategories";
            this.m_outlineButtonDefaultCategories.Size = new System.Drawing.Size(26, 40);
            this.m_outlineButtonDefaultCategories.TabIndex = 50;
            this.m_outlineButtonDefaultCategories.Text = "h2";
            this.m_outlineButtonDefaultCategories.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_outlineButtonDefaultCategories.Click += new System.EventHandler(this.clickResetToDefault);
            // 
            // m_outlineButtonDefaultLittoralStrip
            // 
            this.m_outlineButtonDefaultLittoralStrip.AutoSize = true;
            this.m_outlineButtonDefaultLittoralStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_outlineButtonDefaultLittoralStrip, "");
            this.m_mainView.SetHelpLink(this.m_outlineButtonDefaultLittoralStrip, "Type of loading on road:");
            this.m_mainView.SetHelpTitle(this.m_outlineButtonDefaultLittoralStrip, "");
            this.m_outlineButtonDefaultLittoralStrip.Location = new System.Drawing.Point(695, 80);
            this.m_outlineButtonDefaultLittoralStrip.Name = "m_outlineButtonDefaultLittoralStrip";
            this.m_outlineButtonDefaultLittoralStrip.Size = new System.Drawing.Size(26, 40);
            this.m_outlineButtonDefaultLittoralStrip.TabIndex = 51;
            this.m_outlineButtonDefaultLittoralStrip.Text = "l1";
            this.m_outlineButtonDefaultLittoralStrip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_outlineButtonDefaultLittoralStrip.Click += new System.EventHandler(this.clickResetToDefault);
            // 
            // m_outlineButtonDefaultRadiateStrip
            // 
            this.m_outlineButtonDefaultRadiateStrip.AutoSize = true;
            this.m_outlineButtonDefaultRadiateStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_outlineButtonDefaultRadiateStrip, "");
            this.m_mainView.SetHelpLink(this.m_outlineButtonDefaultRadiateStrip, "Is calculated SM:");
            this.m_mainView.SetHelpTitle(this.m_outlineButtonDefaultRadiateStrip, "");
            this.m_outlineButtonDefaultRadiateStrip.Location = new System.Drawing.Point(695, 120);
            this.m_outlineButtonDefaultRadiateStrip.Name = "m_outlineButtonDefaultRadiateStrip";
            this.m_outlineButtonDefaultRadiateStrip.Size = new System.Drawing.Size(26, 40);
            this.m_outlineButtonDefaultRadiateStrip.TabIndex = 52;
            this.m_outlineButtonDefaultRadiateStrip.Text = "l2";
            this.m_outlineButtonDefaultRadiateStrip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_outlineButtonDefaultRadiateStrip.Click += new System.EventHandler(this.clickResetToDefault);
            // 
            // m_outlineButtonDefaultSittedRiseStrip
            // 
            this.m_outlineButtonDefaultSittedRiseStrip.AutoSize = true;
            this.m_outlineButtonDefaultSittedRiseStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_outlineButtonDefaultSittedRiseStrip, "");
            this.m_mainView.SetHelpLink(this.m_outlineButtonDefaultSittedRiseStrip, "Thickness of the upper layer of the base, cm:");
            this.m_mainView.SetHelpTitle(this.m_outlineButtonDefaultSittedRiseStrip, "");
            this.m_outlineButtonDefaultSittedRiseStrip.Location = new System.Drawing.Point(695, 160);
            this.m_outlineButtonDefaultSittedRiseStrip.Name = "m_outlineButtonDefaultSittedRiseStrip";
            this.m_outlineButtonDefaultSittedRiseStrip.Size = new System.Drawing.Size(26, 51);
            this.m_outlineButtonDefaultSittedRiseStrip.TabIndex = 53;
            this.m_outlineButtonDefaultSittedRiseStrip.Text = "a1";
            this.m_outlineButtonDefaultSittedRiseStrip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_outlineButtonDefaultSittedRiseStrip.Click += new System.EventHandler(this.clickResetToDefault);
            // 
            // m_outlineButtonDefaultRoadbedType
            // 
            this.m_outlineButtonDefaultRoadbedType.AutoSize = true;
            this.m_outlineButtonDefaultRoadbedType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_outlineButtonDefaultRoadbedType, "");
            this.m_mainView.SetHelpLink(this.m_outlineButtonDefaultRoadbedType, "Roadbed type:");
            this.m_mainView.SetHelpTitle(this.m_outlineButtonDefaultRoadbedType, "");
            this.m_outlineButtonDefaultRoadbedType.Location = new System.Drawing.Point(695, 211);
            this.m_outlineButtonDefaultRoadbedType.Name = "m_outlineButtonDefaultRoadbedType";
            this.m_outlineButtonDefaultRoadbedType.Size = new System.Drawing.Size(26, 40);
            this.m_outlineButtonDefaultRoadbedType.TabIndex = 54;
            this.m_outlineButtonDefaultRoadbedType.Text = "a2";
            this.m_outlineButtonDefaultRoadbedType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_outlineButtonDefaultRoadbedType.Click += new System.EventHandler(this.clickResetToDefault);
            // 
            // m_outlineButtonDefaultRoadbedThikness
            // 
            this.m_outlineButtonDefaultRoadbedThikness.AutoSize = true;
            this.m_outlineButtonDefaultRoadbedThikness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_outlineButtonDefaultRoadbedThikness, "");
            this.m_mainView.SetHelpLink(this.m_outlineButtonDefaultRoadbedThikness, "Thickness of the upper layer of the base, cm:");
            this.m_mainView.SetHelpTitle(this.m_outlineButtonDefaultRoadbedThikness, "");
            this.m_outlineButtonDefaultRoadbedThikness.Location = new System.Drawing.Point(340, 211);
            this.m_outlineButtonDefaultRoadbedThikness.Name = "m_outlineButtonDefaultRoadbedThikness";
            this.m_outlineButtonDefaultRoadbedThikness.Size = new System.Drawing.Size(23, 40);
            this.m_outlineButtonDefaultRoadbedThikness.TabIndex = 55;
            this.m_outlineButtonDefaultRoadbedThikness.Text = "a2";
            this.m_outlineButtonDefaultRoadbedThikness.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_outlineButtonDefaultRoadbedThikness.Click += new System.EventHandler(this.clickResetToDefault);
            // 
            // m_outlineButtonDefaultEarthBedsType
            // 
            this.m_outlineButtonDefaultEarthBedsType.AutoSize = true;
            this.m_outlineButtonDefaultEarthBedsType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_outlineButtonDefaultEarthBedsType, "");
            this.m_mainView.SetHelpLink(this.m_outlineButtonDefaultEarthBedsType, "Type of earth of roadbed:");
            this.m_mainView.SetHelpTitle(this.m_outlineButtonDefaultEarthBedsType, "");
            this.m_outlineButtonDefaultEarthBedsType.Location = new System.Drawing.Point(695, 251);
            this.m_outlineButtonDefaultEarthBedsType.Name = "m_outlineButtonDefaultEarthBedsType";
            this.m_outlineButtonDefaultEarthBedsType.Size = new System.Drawing.Size(26, 40);
            this.m_outlineButtonDefaultEarthBedsType.TabIndex = 56;
            this.m_outlineButtonDefaultEarthBedsType.Text = "a3";
            this.m_outlineButtonDefaultEarthBedsType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_outlineButtonDefaultEarthBedsType.Click += new System.EventHandler(this.clickResetToDefault);
            // 
            // m_outlineButtonDefaultMainLayerThikness
            // 
            this.m_outlineButtonDefaultMainLayerThikness.AutoSize = true;
            this.m_outlineButtonDefaultMainLayerThikness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_outlineButtonDefaultMainLayerThikness, "");
            this.m_mainView.SetHelpLink(this.m_outlineButtonDefaultMainLayerThikness, "Thickness of the bottom layer of the base, cm:");
            this.m_mainView.SetHelpTitle(this.m_outlineButtonDefaultMainLayerThikness, "");
            this.m_outlineButtonDefaultMainLayerThikness.Location = new System.Drawing.Point(695, 291);
            this.m_outlineButtonDefaultMainLayerThikness.Name = "m_outlineButtonDefaultMainLayerThikness";
            this.m_outlineButtonDefaultMainLayerThikness.Size = new System.Drawing.Size(26, 61);
            this.m_outlineButtonDefaultMainLayerThikness.TabIndex = 57;
            this.m_outlineButtonDefaultMainLayerThikness.Text = "b1";
            this.m_outlineButtonDefaultMainLayerThikness.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_outlineButtonDefaultMainLayerThikness.Click += new System.EventHandler(this.clickResetToDefault);
            // 
            // m_outlineButtonDefaultCompacting
            // 
            this.m_outlineButtonDefaultCompacting.AutoSize = true;
            this.m_outlineButtonDefaultCompacting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_outlineButtonDefaultCompacting, "");
            this.m_mainView.SetHelpLink(this.m_outlineButtonDefaultCompacting, "Roadbed compacting level:");
            this.m_mainView.SetHelpTitle(this.m_outlineButtonDefaultCompacting, "");
            this.m_outlineButtonDefaultCompacting.Location = new System.Drawing.Point(695, 352);
            this.m_outlineButtonDefaultCompacting.Name = "m_outlineButtonDefaultCompacting";
            this.m_outlineButtonDefaultCompacting.Size = new System.Drawing.Size(26, 40);
            this.m_outlineButtonDefaultCompacting.TabIndex = 58;
            this.m_outlineButtonDefaultCompacting.Text = "y";
            this.m_outlineButtonDefaultCompacting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_outlineButtonDefaultCompacting.Click += new System.EventHandler(this.clickResetToDefault);
            // 
            // m_outlineButtonDefaultHsub
            // 
            this.m_outlineButtonDefaultHsub.AutoSize = true;
            this.m_outlineButtonDefaultHsub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainView.SetHelpDescription(this.m_outlineButtonDefaultHsub, "");
            this.m_mainView.SetHelpLink(this.m_outlineButtonDefaultHsub, "Roadbed earth slump value:");
            this.m_mainView.SetHelpTitle(this.m_outlineButtonDefaultHsub, "");
            this.m_outlineButtonDefaultHsub.Location = new System.Drawing.Point(695, 392);
            this.m_outlineButtonDefaultHsub.Name = "m_outlineButtonDefaultHsub";
            this.m_outlineButtonDefaultHsub.Size = new System.Drawing.Size(26, 40);
            this.m_outlineButtonDefaultHsub.TabIndex = 59;
            this.m_outlineButtonDefaultHsub.Text = "Hsub";
            this.m_outlineButtonDefaultHsub.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_outlineButtonDefaultHsub.Click += new System.EventHandler(this.clickResetToDefault);
            // 
            // m_outlineButtonDefaultSF
            // 
            this.m_outlineButtonDefaultSF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_mainView.SetHelpDescription(this.m_outlineButtonDefaultSF, "");
            this.m_mainView.SetHelpLink(this.m_outlineButtonDefaultSF, "");
            this.m_mainView.SetHelpTitle(this.m_outlineButtonDefaultSF, "");
            this.m_outlineButtonDefaultSF.Location = new System.Drawing.Point(304, 259);
            this.m_outlineButtonDefaultSF.MaximumSize = new System.Drawing.Size(30, 24);
            this.m_outlineButtonDefaultSF.MinimumSize = new System.Drawing.Size(30, 24);
            this.m_outlineButtonDefaultSF.Name = "m_outlineButtonDefaultSF";
            this.m_outlineButtonDefaultSF.Size = new System.Drawing.Size(30, 24);
            this.m_outlineButtonDefaultSF.TabIndex = 60;
            this.m_outlineButtonDefaultSF.Text = "...";
            this.m_outlineButtonDefaultSF.UseVisualStyleBackColor = true;
            this.m_outlineButtonDefaultSF.Click += new System.EventHandler(this.clickRelaxationCalculations);
            // 
            // m_mainView
            // 
            this.m_mainView.BasePath = "";
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tableLayoutPanel1);
            this.m_mainView.SetHelpDescription(this, "");
            this.m_mainView.SetHelpLink(this, "");
            this.m_mainView.SetHelpTitle(this, "");
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "FrmUserElement";
            this.Size = new System.Drawing.Size(724, 480);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox m_tbName;
        private System.Windows.Forms.Label m_labelToSF;
        private System.Windows.Forms.ComboBox m_cbEarthingOfRoadbedBaseCoefficient;
        private System.Windows.Forms.TextBox m_tbEarthingOfRoadbedBaseCoefficient;
        private System.Windows.Forms.Label m_labelEarthingOfRoadbedBaseCoefficient;
        private System.Windows.Forms.TextBox m_tbSF;
        private System.Windows.Forms.Label m_label2;
        private System.Windows.Forms.Label m_labelRep30;
        private System.Windows.Forms.Label m_labelHsub;
        private System.Windows.Forms.TextBox m_tbCoefC0;
        private System.Windows.Forms.ComboBox m_cbEarthRepType;
        private System.Windows.Forms.Label m_labelEarthRepType;
        private System.Windows.Forms.Label m_labelStrength;
        private System.Windows.Forms.Label m_labelHabd;
        private System.Windows.Forms.ComboBox m_cbStrength;
        private ComboBoxHooks.ListHookComboBox m_tbRoadbedBaseThikness;
        private System.Windows.Forms.Label m_label1;
        private System.Windows.Forms.Label m_labelDayNumber;
        private System.Windows.Forms.Label m_labelZone;
        private System.Windows.Forms.ComboBox m_cbTerrainType;
        private System.Windows.Forms.Label m_labelRelief;
        private System.Windows.Forms.Label m_labelCategories;
        private System.Windows.Forms.Label m_labelReliefRegion;
        private System.Windows.Forms.TextBox m_tbLittoralStrip;
        private System.Windows.Forms.Label m_labelRadiateStrip;
        private System.Windows.Forms.ComboBox m_cbRoadbedType;
        private System.Windows.Forms.ComboBox m_cbCategories;
        private System.Windows.Forms.ComboBox m_cbRadiateStrip;
        private System.Windows.Forms.Label m_labelDescriptionFrost;
        private System.Windows.Forms.ComboBox m_cbZone;
        private System.Windows.Forms.TextBox m_tbSittedRiseStrip;
        private System.Windows.Forms.ComboBox m_cbReliefRegion;
        private HelpTooltips.HelpProvider m_mainView;
        private fq.ClickableLabel m_outlineButtonDefaultFrostField;
        private fq.ClickableLabel m_outlineButtonDefaultDayNumber;
        private fq.ClickableLabel m_outlineButtonDefaultZone;
        private fq.ClickableLabel m_outlineButtonDefaultTerrainType;
        private fq.ClickableLabel m_outlineButtonDefaultRelief;
        private fq.ClickableLabel m_outlineButtonDefaultReliefRegion;
        private fq.ClickableLabel m_outlineButtonDefaultCategories;
        private fq.ClickableLabel m_outlineButtonDefaultLittoralStrip;
        private fq.ClickableLabel m_outlineButtonDefaultRadiateStrip;
        private fq.ClickableLabel m_outlineButtonDefaultSittedRiseStrip;
        private fq.ClickableLabel m_outlineButtonDefaultRoadbedType;
        private fq.ClickableLabel m_outlineButtonDefaultRoadbedThikness;
        private fq.ClickableLabel m_outlineButtonDefaultEarthBedsType;
        private fq.ClickableLabel m_outlineButtonDefaultMainLayerThikness;
        private fq.ClickableLabel m_outlineButtonDefaultCompacting;
        private fq.ClickableLabel m_outlineButtonDefaultHsub;
        private System.Windows.Forms.Button m_outlineButtonDefaultSF;
    }
}
