namespace ReductionFactorInput
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal class ReductionFactorEditor : UserControl
    {
        private bool editable;
        private TableLayoutPanel tableLayoutPanelResistancesGrounds;
        private DataSet dataSet1;
        private DataTable dataTableTestingURDs;
        private DataColumn dataColumnURDId;
        private DataColumn dataColumnURDDisplacement;
        private DataColumn dataColumnURDForce;
        private DataTable dataTableTestingURDResistances;
        private DataColumn dataColumnTestingURDResistancesTestingURDId;
        private DataColumn dataColumnTestingURDResistancesName;
        private TextBox textBoxURDName;
        private DataColumn dataColumnURDActualValue;
        private Label labelDf;
        private Label label1;
        private TextBox textBoxPrimaryMaterialGround;
        private TextBox textBoxPrimaryMaterialPile;
        private Label label2;
        private TextBox textBoxSecondaryMaterialGround;

        /// <summary>Required designer variable.</summary>
        private IContainer components = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReductionFactorEditor()
        {
            editable = false;
            components = null;
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateUserInterface()
        {
            if (!editable)
            {
                this.textBoxURDName.ReadOnly = true;
                this.textBoxPrimaryMaterialGround.ReadOnly = true;
                this.textBoxPrimaryMaterialPile.ReadOnly = true;
                this.textBoxSecondaryMaterialGround.ReadOnly = true;
            }
            else
            {
                this.textBoxURDName.ReadOnly = false;
                this.textBoxPrimaryMaterialGround.ReadOnly = false;
                this.textBoxPrimaryMaterialPile.ReadOnly = false;
                this.textBoxSecondaryMaterialGround.ReadOnly = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResistanceGroundFoundation_ReadOnlyChanged(object sender, EventArgs e)
        {
            UpdateUserInterface();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadFactor(RoadBed.Calculations.Loadings.SP37_13330_2012ReductionFactor coefficients, string sName)
        {
            this.textBoxURDName.Text = sName;
            this.textBoxPrimaryMaterialGround.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(coefficients.P);
            this.textBoxPrimaryMaterialPile.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(coefficients.Df);
            this.textBoxSecondaryMaterialGround.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(coefficients.Db);
            UpdateUserInterface();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TryCommitInput(Predicate<string> match, RoadBed.Calculations.Loadings.SP37_13330_2012ReductionFactor coefficients, out string sName)
        {
            double P;
            double Df;
            double Db;

            if (this.textBoxURDName.Text.Length == 0)
            {
                Messages.MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sErrorEmptyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                sName = null;
                return false;
            }
            if (match != default(Predicate<string>) && match(this.textBoxURDName.Text))
            {
                Messages.MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sErrorNameExist, MessageBoxButtons.OK, MessageBoxIcon.Error);
                sName = null;
                return false;
            }
            if (!RoadBed.FoundationClasses.ValueConverter.TryStrToFloat(this.textBoxPrimaryMaterialGround.Text, out P) ||
                !RoadBed.FoundationClasses.ValueConverter.TryStrToFloat(this.textBoxPrimaryMaterialPile.Text, out Df) ||
                !RoadBed.FoundationClasses.ValueConverter.TryStrToFloat(this.textBoxSecondaryMaterialGround.Text, out Db))
            {
                sName = null;
                return false;
            }

            sName = this.textBoxURDName.Text;
            coefficients.P = P;
            coefficients.Df = Df;
            coefficients.Db = Db;
            return true;
        }

        public bool Editable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.editable;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.editable = value;
                this.UpdateUserInterface();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.tableLayoutPanelResistancesGrounds = new System.Windows.Forms.TableLayoutPanel();
            this.dataSet1 = new System.Data.DataSet();
            this.dataTableTestingURDs = new System.Data.DataTable();
            this.dataColumnURDId = new System.Data.DataColumn();
            this.dataColumnURDDisplacement = new System.Data.DataColumn();
            this.dataColumnURDForce = new System.Data.DataColumn();
            this.dataTableTestingURDResistances = new System.Data.DataTable();
            this.dataColumnTestingURDResistancesTestingURDId = new System.Data.DataColumn();
            this.dataColumnTestingURDResistancesName = new System.Data.DataColumn();
            this.textBoxURDName = new System.Windows.Forms.TextBox();
            this.dataColumnURDActualValue = new System.Data.DataColumn();
            this.labelDf = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxPrimaryMaterialGround = new System.Windows.Forms.TextBox();
            this.textBoxPrimaryMaterialPile = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxSecondaryMaterialGround = new System.Windows.Forms.TextBox();
            this.tableLayoutPanelResistancesGrounds.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableTestingURDs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableTestingURDResistances)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelResistancesGrounds
            // 
            this.tableLayoutPanelResistancesGrounds.ColumnCount = 3;
            this.tableLayoutPanelResistancesGrounds.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55.55556F));
            this.tableLayoutPanelResistancesGrounds.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.44444F));
            this.tableLayoutPanelResistancesGrounds.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanelResistancesGrounds.Controls.Add(this.textBoxURDName, 0, 0);
            this.tableLayoutPanelResistancesGrounds.Controls.Add(this.labelDf, 0, 1);
            this.tableLayoutPanelResistancesGrounds.Controls.Add(this.label1, 0, 2);
            this.tableLayoutPanelResistancesGrounds.Controls.Add(this.textBoxPrimaryMaterialGround, 2, 1);
            this.tableLayoutPanelResistancesGrounds.Controls.Add(this.textBoxPrimaryMaterialPile, 2, 2);
            this.tableLayoutPanelResistancesGrounds.Controls.Add(this.label2, 0, 3);
            this.tableLayoutPanelResistancesGrounds.Controls.Add(this.textBoxSecondaryMaterialGround, 2, 3);
            this.tableLayoutPanelResistancesGrounds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelResistancesGrounds.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelResistancesGrounds.Name = "tableLayoutPanelResistancesGrounds";
            this.tableLayoutPanelResistancesGrounds.RowCount = 5;
            this.tableLayoutPanelResistancesGrounds.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelResistancesGrounds.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelResistancesGrounds.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelResistancesGrounds.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelResistancesGrounds.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelResistancesGrounds.Size = new System.Drawing.Size(386, 302);
            this.tableLayoutPanelResistancesGrounds.TabIndex = 0;
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "TestingReferenceResistances";
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableTestingURDs,
            this.dataTableTestingURDResistances});
            // 
            // dataTableTestingURDs
            // 
            this.dataTableTestingURDs.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnURDDisplacement,
            this.dataColumnURDForce,
            this.dataColumnURDId,
            this.dataColumnURDActualValue});
            this.dataTableTestingURDs.TableName = "TestingURDs";
            // 
            // dataColumnURDId
            // 
            this.dataColumnURDId.AllowDBNull = false;
            this.dataColumnURDId.Caption = "Код";
            this.dataColumnURDId.ColumnName = "URDId";
            this.dataColumnURDId.DataType = typeof(int);
            this.dataColumnURDId.DefaultValue = 0;
            // 
            // dataColumnURDDisplacement
            // 
            this.dataColumnURDDisplacement.AllowDBNull = false;
            this.dataColumnURDDisplacement.Caption = "Перемещение";
            this.dataColumnURDDisplacement.ColumnName = "URDDisplacement";
            this.dataColumnURDDisplacement.DataType = typeof(double);
            this.dataColumnURDDisplacement.DefaultValue = 0D;
            // 
            // dataColumnURDForce
            // 
            this.dataColumnURDForce.AllowDBNull = false;
            this.dataColumnURDForce.Caption = "Сила";
            this.dataColumnURDForce.ColumnName = "URDForce";
            this.dataColumnURDForce.DataType = typeof(double);
            this.dataColumnURDForce.DefaultValue = 0D;
            // 
            // dataTableTestingURDResistances
            // 
            this.dataTableTestingURDResistances.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnTestingURDResistancesTestingURDId,
            this.dataColumnTestingURDResistancesName});
            this.dataTableTestingURDResistances.MinimumCapacity = 2;
            this.dataTableTestingURDResistances.TableName = "TestingURDResistances";
            // 
            // dataColumnTestingURDResistancesTestingURDId
            // 
            this.dataColumnTestingURDResistancesTestingURDId.AllowDBNull = false;
            this.dataColumnTestingURDResistancesTestingURDId.ColumnName = "TestingURDId";
            this.dataColumnTestingURDResistancesTestingURDId.DefaultValue = "";
            // 
            // dataColumnTestingURDResistancesName
            // 
            this.dataColumnTestingURDResistancesName.AllowDBNull = false;
            this.dataColumnTestingURDResistancesName.ColumnName = "TestingURDResistanceName";
            this.dataColumnTestingURDResistancesName.DataType = typeof(int);
            this.dataColumnTestingURDResistancesName.DefaultValue = 0;
            // 
            // textBoxURDName
            // 
            this.tableLayoutPanelResistancesGrounds.SetColumnSpan(this.textBoxURDName, 3);
            this.textBoxURDName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxURDName.Location = new System.Drawing.Point(3, 3);
            this.textBoxURDName.Name = "textBoxURDName";
            this.textBoxURDName.Size = new System.Drawing.Size(380, 20);
            this.textBoxURDName.TabIndex = 6;
            // 
            // dataColumnURDActualValue
            // 
            this.dataColumnURDActualValue.AllowDBNull = false;
            this.dataColumnURDActualValue.Caption = "Действительное значение";
            this.dataColumnURDActualValue.ColumnName = "URDActualValue";
            this.dataColumnURDActualValue.DataType = typeof(double);
            this.dataColumnURDActualValue.DefaultValue = 0D;
            // 
            // labelDf
            // 
            this.labelDf.AutoSize = true;
            this.tableLayoutPanelResistancesGrounds.SetColumnSpan(this.labelDf, 2);
            this.labelDf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDf.Location = new System.Drawing.Point(3, 26);
            this.labelDf.Name = "labelDf";
            this.labelDf.Size = new System.Drawing.Size(294, 26);
            this.labelDf.TabIndex = 7;
            this.labelDf.Text = "Осадка фундамента / свай URD:";
            this.labelDf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.tableLayoutPanelResistancesGrounds.SetColumnSpan(this.label1, 2);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(294, 26);
            this.label1.TabIndex = 8;
            this.label1.Text = "Грунт под сваями URD:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxPrimaryMaterialGround
            // 
            this.textBoxPrimaryMaterialGround.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxPrimaryMaterialGround.Location = new System.Drawing.Point(303, 29);
            this.textBoxPrimaryMaterialGround.Name = "textBoxPrimaryMaterialGround";
            this.textBoxPrimaryMaterialGround.Size = new System.Drawing.Size(80, 20);
            this.textBoxPrimaryMaterialGround.TabIndex = 9;
            // 
            // textBoxPrimaryMaterialPile
            // 
            this.textBoxPrimaryMaterialPile.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxPrimaryMaterialPile.Location = new System.Drawing.Point(303, 55);
            this.textBoxPrimaryMaterialPile.Name = "textBoxPrimaryMaterialPile";
            this.textBoxPrimaryMaterialPile.Size = new System.Drawing.Size(80, 20);
            this.textBoxPrimaryMaterialPile.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.tableLayoutPanelResistancesGrounds.SetColumnSpan(this.label2, 2);
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(3, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(294, 26);
            this.label2.TabIndex = 11;
            this.label2.Text = "Грунт под фундаментом:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxSecondaryMaterialGround
            // 
            this.textBoxSecondaryMaterialGround.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxSecondaryMaterialGround.Location = new System.Drawing.Point(303, 81);
            this.textBoxSecondaryMaterialGround.Name = "textBoxSecondaryMaterialGround";
            this.textBoxSecondaryMaterialGround.Size = new System.Drawing.Size(80, 20);
            this.textBoxSecondaryMaterialGround.TabIndex = 12;
            // 
            // DefaultReferenceResistancesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelResistancesGrounds);
            this.Name = "DefaultReferenceResistancesView";
            this.Size = new System.Drawing.Size(386, 302);
            this.tableLayoutPanelResistancesGrounds.ResumeLayout(false);
            this.tableLayoutPanelResistancesGrounds.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableTestingURDs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableTestingURDResistances)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
