/*
 * Edits a stone road-bed material on an options panel, working on a clone so the caller's object
 * changes only when the user accepts. EditStone and EditStoneFallback clone the material into
 * m_Material, show the panel through a host, and on acceptance copy the clone back. DoInit spreads
 * the clone's values over a single-row grid, text boxes, combo boxes and a check box, and DoCommit
 * reads the same controls back in the same order. The check box chooses between two groups of
 * deformation inputs, and UpdateDeformControls makes only the active group editable. m_Material
 * must be set before DoInit or DoCommit run.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using RoadBed.Calculations.Materials;
using RoadBed.FoundationClasses;
using RoadBed.Properties;

namespace RoadBed.StoneMaterialDialogs
{
  class StoneMaterialPage : App.Controls.OptionsPanelBase
  {
    #region Constructors
    public StoneMaterialPage()
    {
      m_Material = null;
      this.components = (null);
      InitializeComponent();
      // An empty argument list adds one row filled with the column defaults (0d each). DoInit and
      // DoCommit both address Rows[0], so this row must exist before either runs.
      stoneProperties.Rows.Add
      (
      );
    }
    #endregion

    #region Data
    /// <summary>
    /// Working clone being edited. It stays null until an edit method assigns it.
    /// </summary>
    RoadBedStone m_Material;
    #endregion
    #region Properties

    /// <summary>
    /// Returns the working clone, or null before an edit method has assigned it.
    /// </summary>
    public override Material Material {
           get {
       Material hhh;
       return ((hhh = m_Material));
     } }

    #endregion
    #region Methods
    /// <summary>
    /// Makes the two groups exclusive. When checked, only the simple coefficient is editable. When
    /// unchecked, only the two lambda boxes are editable.
    /// </summary>
    private void UpdateDeformControls()
    {
      bool simpleLambda = elasticCoeffTgTauFromMode.Checked;
      if (simpleLambda)
      {
        temperatureBendingCoeff.ReadOnly = true;
        deflectionLambda.ReadOnly = true;
        simpleElasticCoeff.ReadOnly = false;
      }
      else
      {
        temperatureBendingCoeff.ReadOnly = false;
        deflectionLambda.ReadOnly = false;
        simpleElasticCoeff.ReadOnly = true;
      }
    }
    #endregion
    #region Methods_Dlg_Overriden
    protected override void DoInit()
    {
      // Values must follow the table's column order: bending, deflection, displacement, static,
      // tgTau. R0 therefore lands in the tgTau column, and DoCommit reads indices 0 to 4 in this
      // same order.
      stoneProperties.Rows [0] .ItemArray = new object[]
      {
        m_Material.Ebend,
        m_Material.Edeflect,
        m_Material.Edispl,
        m_Material.Estatic,
        m_Material.R0
      };
      // Combo index 0 means not stabilized, 1 means stabilized, and 2 means stabilized with an
      // organic binder. FortifyByOrganicBinder is only consulted when the Stabilized flag is set.
      bool stabilized = (m_Material.Options & RoadBedStone.Option.Stabilized) == RoadBedStone.Option.Stabilized;
      if (stabilized)
      {
        bool byOrganicBinder = m_Material.FortifyByOrganicBinder;
        if (byOrganicBinder)
        {
          stabilizationType.SelectedIndex = 2;
        }
        else
        {
          stabilizationType.SelectedIndex = 1;
        }
      }
      else
      {
        stabilizationType.SelectedIndex = 0;
      }
      textBoxDensity.Text = ValueConverter.FloatToStr (m_Material.Gamma);
      // The combo index equals the StoneType integer value, so the enum values must follow the
      // order of the five combo items.
      stoneTypeComboBox.SelectedIndex = (int)m_Material.StoneType
      ;
      materialElasticCoeff.Text = ValueConverter.FloatToStr (m_Material.Edeform);
      // LambdaDeform[0] is shown in the temperature bending box and [1] in the deflection box.
      // DoCommit writes them back the same way.
      temperatureBendingCoeff.Text = ValueConverter.FloatToStr (m_Material.LambdaDeform[0]);
      deflectionLambda.Text = ValueConverter.FloatToStr (m_Material.LambdaDeform[1]);
      elasticCoeffTgTauFromMode.Checked = (m_Material.Options & RoadBedStone.Option.UseSimpleLambda) == RoadBedStone.Option.UseSimpleLambda;
      simpleElasticCoeff.Text = ValueConverter.FloatToStr (m_Material.SimpleLambda);
      base.DoInit();
      // Called explicitly because setting Checked to its current value raises no CheckedChanged,
      // which would leave the read-only states unset.
      UpdateDeformControls();
    }
    protected override bool DoCommit()
    {
      // Each cell is read back by the same index DoInit wrote it to.
      m_Material.Ebend = LayerSolver.PavementUtilities.GetValueOrDefault<double>(stoneProperties.Rows [0] .ItemArray[0]);
      m_Material.Edeflect = LayerSolver.PavementUtilities.GetValueOrDefault<double>(stoneProperties.Rows [0] .ItemArray[1]);
      m_Material.Edispl = LayerSolver.PavementUtilities.GetValueOrDefault<double>(stoneProperties.Rows [0] .ItemArray[2]);
      m_Material.Estatic = LayerSolver.PavementUtilities.GetValueOrDefault<double>(stoneProperties.Rows [0] .ItemArray[3]);
      m_Material.R0 = LayerSolver.PavementUtilities.GetValueOrDefault<double>(stoneProperties.Rows [0] .ItemArray[4]);
      m_Material.Gamma = ValueConverter.StrToFloat (textBoxDensity.Text);
      // All option bits are cleared and only Stabilized and UseSimpleLambda are rebuilt from the
      // controls, so any other bit on the clone is dropped.
      m_Material.Options = 0;
      m_Material.StoneType = (StoneType)stoneTypeComboBox.SelectedIndex
      ;
      bool stabilized = stabilizationType.SelectedIndex > 0;
      if (stabilized)
      {
        m_Material.Options |= RoadBedStone.Option.Stabilized;
      }
      // For example, index 2 sets both the Stabilized flag and FortifyByOrganicBinder. Index 1
      // sets only the flag.
      m_Material.FortifyByOrganicBinder = stabilizationType.SelectedIndex > 1;
      m_Material.Edeform = ValueConverter.StrToFloat (materialElasticCoeff.Text);
      bool useSimpleLambda = elasticCoeffTgTauFromMode.Checked;
      // Only the active mode's values are written. The inactive mode's fields keep whatever the
      // clone already held.
      if (useSimpleLambda)
      {
        m_Material.Options |= RoadBedStone.Option.UseSimpleLambda;
        m_Material.SimpleLambda =
        ValueConverter.StrToFloat(simpleElasticCoeff.Text);
      }
      else
      {
        m_Material.LambdaDeform[0] = ValueConverter.StrToFloat(temperatureBendingCoeff.Text);
        m_Material.LambdaDeform[1] = ValueConverter.StrToFloat(deflectionLambda.Text);
      }
      // The commit reports success unconditionally. No range checks are made here.
      bool result = true;
      return (result);
    }
    #endregion
    #region Methods dlg-Edited
    /// <summary>
    /// Returns true and overwrites mtr only if the host dialog is accepted. Name and Description
    /// are copied explicitly, and then Assign copies the rest. The panel is disposed in every case.
    /// </summary>
    public static bool EditStone(RoadBedStone mtr)
    {
      StoneMaterialPage dlg = new StoneMaterialPage
      ();
      try
      {
       // The edit runs on a clone, so cancelling leaves mtr untouched.
       dlg.m_Material = (mtr.Clone(System.String.Empty) as RoadBedStone);
        bool accepted = PanelDialogs.HostDialog.ShowHostedDialog(dlg, Resources.sMaterialProperties);
        if (accepted)
        {
          mtr.Name = dlg.m_Material.Name;
          mtr.Description = dlg.m_Material.Description;
          mtr.Assign(dlg.m_Material);
          return(true);
        }
        return(false);
      }
      finally
      {
        // Runs whether the dialog was accepted, cancelled or threw.
        if (dlg != null)
          ((System.IDisposable)dlg).Dispose();
      }
    }
    /// <summary>
    /// Same flow as EditStone, but the panel is shown through MaterialEditorDialog.ShowEditor
    /// instead of the host dialog.
    /// </summary>
    public static bool EditStoneFallback(RoadBedStone mtr)
    {
      StoneMaterialPage dlg = new StoneMaterialPage
      ();
      try
      {
       dlg.m_Material = (mtr.Clone(System.String.Empty) as RoadBedStone);
        bool accepted = App.Materials.Ui.MaterialEditorDialog.ShowEditor(dlg, Resources.sMaterialProperties);
        if (accepted)
        {
          mtr.Name = dlg.m_Material.Name;
          mtr.Description = dlg.m_Material.Description;
          mtr.Assign(dlg.m_Material);
          return(true);
        }
        return(false);
      }
      finally
      {
        if (dlg != null)
          ((System.IDisposable)dlg).Dispose();
      }
    }
    #endregion
   #region events
		/// <summary>
		/// Raised when a grid entry cannot be stored in its double column. Shows a warning and
		/// cancels the failed operation.
		/// </summary>
		private void OnDataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			Messages.MessageBoxes.ShowMessageWithOptions(Resources.sWrongValue, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			e.Cancel = true;
		}
		/// <summary>
		/// Wired to the check box's CheckedChanged event so the read-only states follow each
		/// toggle.
		/// </summary>
		private void OnElasticCoeffsCheck(object sender, EventArgs e)
		{
			UpdateDeformControls();
		}
		#endregion
		#region Controls building
		#region  Environment-Generated Code
		/// <summary>
		/// Set to null in the constructor. Dispose only releases it when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;
    private System.Data.DataSet dataSet1;
    private System.Data.DataTable stoneProperties;
    private System.Data.DataColumn bendingElasticCoeff;
    private System.Data.DataColumn staticElasticCoeff;
    private System.Data.DataColumn deflectionElasticCoeff;
    private System.Data.DataColumn displacementElasticCoeff;
    private System.Data.DataColumn tgTau;
    private System.Windows.Forms.GroupBox groupBoxStoneProperties;
    private System.Windows.Forms.DataGridView dataGridViewExperimentResults;
    private System.Windows.Forms.TextBox textBoxDensity;
    private System.Windows.Forms.Label label26;
    private System.Windows.Forms.TableLayoutPanel dialogLayout;
    private System.Windows.Forms.Label labelStoneType;
    private System.Windows.Forms.ComboBox stoneTypeComboBox;
    private HelpTooltips.HelpProvider helpProvider;
    private System.Windows.Forms.DataGridViewTextBoxColumn bendingElasticCoeffColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn staticElasticCoeffColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn deflectionElasticCoeffColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn displacementElasticCoeffColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn tgTauColumn;
    private System.Windows.Forms.ComboBox stabilizationType;
    private System.Windows.Forms.Label stabilizationMethod;
    private System.Windows.Forms.Label materialDefLabel;
    private System.Windows.Forms.TextBox materialElasticCoeff;
    private System.Windows.Forms.GroupBox calculationParameters;
    private System.Windows.Forms.TextBox simpleElasticCoeff;
    private System.Windows.Forms.CheckBox elasticCoeffTgTauFromMode;
    private System.Windows.Forms.GroupBox complexParameters;
    private System.Windows.Forms.Label deflectionLambdaLabel;
    private System.Windows.Forms.TextBox deflectionLambda;
    private System.Windows.Forms.TextBox temperatureBendingCoeff;
    private System.Windows.Forms.Label temperatureBendingCoeffLabel;
    /// <summary>
    /// Returns a localized help link fetched from the resource lookup by its id.
    /// </summary>
    protected internal override string GetHelpLink() {
      string a = Localization.ResourceLookup.GetString(
555054);
      return a;
    }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dataSet1 = new System.Data.DataSet();
			this.stoneProperties = new System.Data.DataTable();
			this.bendingElasticCoeff = new System.Data.DataColumn();
			this.deflectionElasticCoeff = new System.Data.DataColumn();
			this.displacementElasticCoeff = new System.Data.DataColumn();
			this.staticElasticCoeff = new System.Data.DataColumn();
			this.tgTau = new System.Data.DataColumn();
			this.groupBoxStoneProperties = new System.Windows.Forms.GroupBox();
			this.dataGridViewExperimentResults = new System.Windows.Forms.DataGridView();
			this.bendingElasticCoeffColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.deflectionElasticCoeffColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.displacementElasticCoeffColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.staticElasticCoeffColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tgTauColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.textBoxDensity = new System.Windows.Forms.TextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.dialogLayout = new System.Windows.Forms.TableLayoutPanel();
			this.stabilizationType = new System.Windows.Forms.ComboBox();
			this.stabilizationMethod = new System.Windows.Forms.Label();
			this.labelStoneType = new System.Windows.Forms.Label();
			this.stoneTypeComboBox = new System.Windows.Forms.ComboBox();
			this.helpProvider = new HelpTooltips.HelpProvider();
			this.calculationParameters = new System.Windows.Forms.GroupBox();
			this.simpleElasticCoeff = new System.Windows.Forms.TextBox();
			this.elasticCoeffTgTauFromMode = new System.Windows.Forms.CheckBox();
			this.complexParameters = new System.Windows.Forms.GroupBox();
			this.deflectionLambdaLabel = new System.Windows.Forms.Label();
			this.deflectionLambda = new System.Windows.Forms.TextBox();
			this.temperatureBendingCoeff = new System.Windows.Forms.TextBox();
			this.temperatureBendingCoeffLabel = new System.Windows.Forms.Label();
			this.materialDefLabel = new System.Windows.Forms.Label();
			this.materialElasticCoeff = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stoneProperties)).BeginInit();
			this.groupBoxStoneProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewExperimentResults)).BeginInit();
			this.dialogLayout.SuspendLayout();
			this.calculationParameters.SuspendLayout();
			this.complexParameters.SuspendLayout();
			this.SuspendLayout();
			this.dataSet1.DataSetName = Localization.ResourceLookup.GetString(555068);
			this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.stoneProperties});
			this.stoneProperties.Columns.AddRange(new System.Data.DataColumn[] {
            this.bendingElasticCoeff,
            this.deflectionElasticCoeff,
            this.displacementElasticCoeff,
            this.staticElasticCoeff,
            this.tgTau});
			this.stoneProperties.TableName = Localization.ResourceLookup.GetString(555082);
			this.bendingElasticCoeff.AllowDBNull = false;
			this.bendingElasticCoeff.Caption = Localization.ResourceLookup.GetString(555088);
			this.bendingElasticCoeff.ColumnName = Localization.ResourceLookup.GetString(555176);
			this.bendingElasticCoeff.DataType = typeof(double);
			this.bendingElasticCoeff.DefaultValue = 0d;
			this.deflectionElasticCoeff.AllowDBNull = false;
			this.deflectionElasticCoeff.Caption = Localization.ResourceLookup.GetString(555192);
			this.deflectionElasticCoeff.ColumnName = Localization.ResourceLookup.GetString(555280);
			this.deflectionElasticCoeff.DataType = typeof(double);
			this.deflectionElasticCoeff.DefaultValue = 0d;
			this.displacementElasticCoeff.AllowDBNull = false;
			this.displacementElasticCoeff.Caption = Localization.ResourceLookup.GetString(555302);
			this.displacementElasticCoeff.ColumnName = Localization.ResourceLookup.GetString(555408);
			this.displacementElasticCoeff.DataType = typeof(double);
			this.displacementElasticCoeff.DefaultValue = 0d;
			this.staticElasticCoeff.AllowDBNull = false;
			this.staticElasticCoeff.Caption = Localization.ResourceLookup.GetString(555426);
			this.staticElasticCoeff.ColumnName = Localization.ResourceLookup.GetString(555518);
			this.staticElasticCoeff.DataType = typeof(double);
			this.staticElasticCoeff.DefaultValue = 0d;
			this.tgTau.AllowDBNull = false;
			this.tgTau.ColumnName = Localization.ResourceLookup.GetString(555538);
			this.tgTau.DataType = typeof(double);
			this.tgTau.DefaultValue = 0d;
			this.dialogLayout.SetColumnSpan(this.groupBoxStoneProperties, 3);
			this.groupBoxStoneProperties.Controls.Add(this.dataGridViewExperimentResults);
			this.groupBoxStoneProperties.Dock = System.Windows.Forms.DockStyle.Top;
			this.helpProvider.SetHelpDescription(this.groupBoxStoneProperties, System.String.Empty);
			this.helpProvider.SetHelpLink(this.groupBoxStoneProperties, System.String.Empty);
			this.helpProvider.SetHelpTitle(this.groupBoxStoneProperties, System.String.Empty);
			this.groupBoxStoneProperties.Location = new System.Drawing.Point(3, 31);
			this.groupBoxStoneProperties.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBoxStoneProperties.Name = Localization.ResourceLookup.GetString(555550);
			this.groupBoxStoneProperties.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBoxStoneProperties.Size = new System.Drawing.Size(640, 119);
			this.groupBoxStoneProperties.TabIndex = 0;
			this.groupBoxStoneProperties.TabStop = false;
			this.groupBoxStoneProperties.Text = Localization.ResourceLookup.GetString(555572);
			this.dataGridViewExperimentResults.AllowUserToAddRows = false;
			this.dataGridViewExperimentResults.AllowUserToDeleteRows = false;
			this.dataGridViewExperimentResults.AllowUserToResizeRows = false;
			this.dataGridViewExperimentResults.AutoGenerateColumns = false;
			this.dataGridViewExperimentResults.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewExperimentResults.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGridViewExperimentResults.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridViewExperimentResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewExperimentResults.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.bendingElasticCoeffColumn,
            this.deflectionElasticCoeffColumn,
            this.displacementElasticCoeffColumn,
            this.staticElasticCoeffColumn,
            this.tgTauColumn});
			this.dataGridViewExperimentResults.DataMember = this.stoneProperties.TableName;
			this.dataGridViewExperimentResults.DataSource = this.dataSet1;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font(Localization.ResourceLookup.GetString(555614), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewExperimentResults.DefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewExperimentResults.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.dataGridViewExperimentResults, System.String.Empty);
			this.helpProvider.SetHelpLink(this.dataGridViewExperimentResults, System.String.Empty);
			this.helpProvider.SetHelpTitle(this.dataGridViewExperimentResults, System.String.Empty);
			this.dataGridViewExperimentResults.Location = new System.Drawing.Point(3, 20);
			this.dataGridViewExperimentResults.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.dataGridViewExperimentResults.MultiSelect = false;
			this.dataGridViewExperimentResults.Name = Localization.ResourceLookup.GetString(555630);
			this.dataGridViewExperimentResults.RowHeadersVisible = false;
			this.dataGridViewExperimentResults.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dataGridViewExperimentResults.Size = new System.Drawing.Size(634, 95);
			this.dataGridViewExperimentResults.TabIndex = 0;
			this.dataGridViewExperimentResults.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.OnDataError);
			this.bendingElasticCoeffColumn.DataPropertyName = this.bendingElasticCoeff.ColumnName;
			this.bendingElasticCoeffColumn.HeaderText = Localization.ResourceLookup.GetString(555670);
			this.bendingElasticCoeffColumn.Name = Localization.ResourceLookup.GetString(555758);
			this.bendingElasticCoeffColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.bendingElasticCoeffColumn.ToolTipText = Localization.ResourceLookup.GetString(555824);
			this.deflectionElasticCoeffColumn.DataPropertyName = this.deflectionElasticCoeff.ColumnName;
			this.deflectionElasticCoeffColumn.HeaderText = Localization.ResourceLookup.GetString(555934);
			this.deflectionElasticCoeffColumn.Name = Localization.ResourceLookup.GetString(556040);
			this.deflectionElasticCoeffColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.deflectionElasticCoeffColumn.ToolTipText = Localization.ResourceLookup.GetString(556112);
			this.displacementElasticCoeffColumn.DataPropertyName = this.displacementElasticCoeff.ColumnName;
			this.displacementElasticCoeffColumn.HeaderText = Localization.ResourceLookup.GetString(556236);
			this.displacementElasticCoeffColumn.Name = Localization.ResourceLookup.GetString(556324);
			this.displacementElasticCoeffColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.displacementElasticCoeffColumn.ToolTipText = Localization.ResourceLookup.GetString(556392);
			this.staticElasticCoeffColumn.DataPropertyName = this.staticElasticCoeff.ColumnName;
			this.staticElasticCoeffColumn.HeaderText = Localization.ResourceLookup.GetString(556500);
			this.staticElasticCoeffColumn.Name = Localization.ResourceLookup.GetString(556592);
			this.staticElasticCoeffColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.staticElasticCoeffColumn.ToolTipText = Localization.ResourceLookup.GetString(556662);
			this.tgTauColumn.DataPropertyName = this.tgTau.ColumnName;
			this.tgTauColumn.HeaderText = Localization.ResourceLookup.GetString(556766);
			this.tgTauColumn.Name = Localization.ResourceLookup.GetString(556856);
			this.tgTauColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.textBoxDensity.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.textBoxDensity, System.String.Empty);
			this.helpProvider.SetHelpLink(this.textBoxDensity, System.String.Empty);
			this.helpProvider.SetHelpTitle(this.textBoxDensity, System.String.Empty);
			this.textBoxDensity.Location = new System.Drawing.Point(519, 186);
			this.textBoxDensity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textBoxDensity.Name = Localization.ResourceLookup.GetString(556872);
			this.textBoxDensity.Size = new System.Drawing.Size(124, 23);
			this.textBoxDensity.TabIndex = 3;
			this.label26.AutoSize = true;
			this.label26.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.label26, System.String.Empty);
			this.helpProvider.SetHelpLink(this.label26, System.String.Empty);
			this.helpProvider.SetHelpTitle(this.label26, System.String.Empty);
			this.label26.Location = new System.Drawing.Point(3, 182);
			this.label26.Name = Localization.ResourceLookup.GetString(556890);
			this.label26.Size = new System.Drawing.Size(317, 30);
			this.label26.TabIndex = 2;
			this.label26.Text = Localization.ResourceLookup.GetString(556908);
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.dialogLayout.ColumnCount = 3;
			this.dialogLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.dialogLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.dialogLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.dialogLayout.Controls.Add(this.stabilizationType, 1, 2);
			this.dialogLayout.Controls.Add(this.stabilizationMethod, 0, 2);
			this.dialogLayout.Controls.Add(this.groupBoxStoneProperties, 0, 1);
			this.dialogLayout.Controls.Add(this.label26, 0, 3);
			this.dialogLayout.Controls.Add(this.textBoxDensity, 2, 3);
			this.dialogLayout.Controls.Add(this.labelStoneType, 0, 0);
			this.dialogLayout.Controls.Add(this.stoneTypeComboBox, 1, 0);
			this.dialogLayout.Dock = System.Windows.Forms.DockStyle.Top;
			this.helpProvider.SetHelpDescription(this.dialogLayout, System.String.Empty);
			this.helpProvider.SetHelpLink(this.dialogLayout, System.String.Empty);
			this.helpProvider.SetHelpTitle(this.dialogLayout, System.String.Empty);
			this.dialogLayout.Location = new System.Drawing.Point(0, 0);
			this.dialogLayout.Name = Localization.ResourceLookup.GetString(556944);
			this.dialogLayout.RowCount = 4;
			this.dialogLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.18682F));
			this.dialogLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60.43956F));
			this.dialogLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.18681F));
			this.dialogLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.18682F));
			this.dialogLayout.Size = new System.Drawing.Size(646, 212);
			this.dialogLayout.TabIndex = 4;
			this.dialogLayout.SetColumnSpan(this.stabilizationType, 2);
			this.stabilizationType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.stabilizationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.stabilizationType.FormattingEnabled = true;
			this.helpProvider.SetHelpDescription(this.stabilizationType, System.String.Empty);
			this.helpProvider.SetHelpLink(this.stabilizationType, System.String.Empty);
			this.helpProvider.SetHelpTitle(this.stabilizationType, System.String.Empty);
			this.stabilizationType.Items.AddRange(new object[] {
            Localization.ResourceLookup.GetString(556982),
            Localization.ResourceLookup.GetString(557012),
            Localization.ResourceLookup.GetString(557038)});
			this.stabilizationType.Location = new System.Drawing.Point(326, 158);
			this.stabilizationType.Name = Localization.ResourceLookup.GetString(557106);
			this.stabilizationType.Size = new System.Drawing.Size(317, 24);
			this.stabilizationType.TabIndex = 7;
			this.stabilizationMethod.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.stabilizationMethod, System.String.Empty);
			this.helpProvider.SetHelpLink(this.stabilizationMethod, System.String.Empty);
			this.helpProvider.SetHelpTitle(this.stabilizationMethod, System.String.Empty);
			this.stabilizationMethod.Location = new System.Drawing.Point(3, 155);
			this.stabilizationMethod.Name = Localization.ResourceLookup.GetString(557132);
			this.stabilizationMethod.Size = new System.Drawing.Size(317, 27);
			this.stabilizationMethod.TabIndex = 6;
			this.stabilizationMethod.Text = Localization.ResourceLookup.GetString(557158);
			this.stabilizationMethod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelStoneType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.labelStoneType, System.String.Empty);
			this.helpProvider.SetHelpLink(this.labelStoneType, System.String.Empty);
			this.helpProvider.SetHelpTitle(this.labelStoneType, System.String.Empty);
			this.labelStoneType.Location = new System.Drawing.Point(3, 0);
			this.labelStoneType.Name = Localization.ResourceLookup.GetString(557192);
			this.labelStoneType.Size = new System.Drawing.Size(317, 27);
			this.labelStoneType.TabIndex = 4;
			this.labelStoneType.Text = Localization.ResourceLookup.GetString(557218);
			this.labelStoneType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.dialogLayout.SetColumnSpan(this.stoneTypeComboBox, 2);
			this.stoneTypeComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.stoneTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.stoneTypeComboBox.FormattingEnabled = true;
			this.helpProvider.SetHelpDescription(this.stoneTypeComboBox, System.String.Empty);
			this.helpProvider.SetHelpLink(this.stoneTypeComboBox, System.String.Empty);
			this.helpProvider.SetHelpTitle(this.stoneTypeComboBox, System.String.Empty);
			this.stoneTypeComboBox.Items.AddRange(new object[] {
            Localization.ResourceLookup.GetString(557248),
            Localization.ResourceLookup.GetString(557276),
            Localization.ResourceLookup.GetString(557302),
            Localization.ResourceLookup.GetString(557332),
            Localization.ResourceLookup.GetString(557348)});
			this.stoneTypeComboBox.Location = new System.Drawing.Point(326, 3);
			this.stoneTypeComboBox.Name = Localization.ResourceLookup.GetString(557396);
			this.stoneTypeComboBox.Size = new System.Drawing.Size(317, 24);
			this.stoneTypeComboBox.TabIndex = 5;
			this.helpProvider.BasePath = System.String.Empty;
			this.calculationParameters.Controls.Add(this.simpleElasticCoeff);
			this.calculationParameters.Controls.Add(this.elasticCoeffTgTauFromMode);
			this.calculationParameters.Controls.Add(this.complexParameters);
			this.calculationParameters.Controls.Add(this.materialDefLabel);
			this.calculationParameters.Controls.Add(this.materialElasticCoeff);
			this.calculationParameters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.calculationParameters, System.String.Empty);
			this.helpProvider.SetHelpLink(this.calculationParameters, System.String.Empty);
			this.helpProvider.SetHelpTitle(this.calculationParameters, System.String.Empty);
			this.calculationParameters.Location = new System.Drawing.Point(0, 212);
			this.calculationParameters.Name = Localization.ResourceLookup.GetString(557422);
			this.calculationParameters.Size = new System.Drawing.Size(646, 237);
			this.calculationParameters.TabIndex = 5;
			this.calculationParameters.TabStop = false;
			this.calculationParameters.Text = Localization.ResourceLookup.GetString(557444);
			this.simpleElasticCoeff.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.helpProvider.SetHelpDescription(this.simpleElasticCoeff, Localization.ResourceLookup.GetString(557488));
			this.helpProvider.SetHelpLink(this.simpleElasticCoeff, System.String.Empty);
			this.helpProvider.SetHelpTitle(this.simpleElasticCoeff, Localization.ResourceLookup.GetString(557570));
			this.simpleElasticCoeff.Location = new System.Drawing.Point(564, 160);
			this.simpleElasticCoeff.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.simpleElasticCoeff.Name = Localization.ResourceLookup.GetString(557616);
			this.simpleElasticCoeff.Size = new System.Drawing.Size(70, 23);
			this.simpleElasticCoeff.TabIndex = 13;
			this.elasticCoeffTgTauFromMode.AutoSize = true;
			this.helpProvider.SetHelpDescription(this.elasticCoeffTgTauFromMode, Localization.ResourceLookup.GetString(557648));
			this.helpProvider.SetHelpLink(this.elasticCoeffTgTauFromMode, System.String.Empty);
			this.helpProvider.SetHelpTitle(this.elasticCoeffTgTauFromMode, Localization.ResourceLookup.GetString(557844));
			this.elasticCoeffTgTauFromMode.Location = new System.Drawing.Point(9, 162);
			this.elasticCoeffTgTauFromMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.elasticCoeffTgTauFromMode.Name = Localization.ResourceLookup.GetString(557890);
			this.elasticCoeffTgTauFromMode.Size = new System.Drawing.Size(222, 20);
			this.elasticCoeffTgTauFromMode.TabIndex = 12;
			this.elasticCoeffTgTauFromMode.Text = Localization.ResourceLookup.GetString(557922);
			this.elasticCoeffTgTauFromMode.UseVisualStyleBackColor = true;
			this.elasticCoeffTgTauFromMode.CheckedChanged += new System.EventHandler(this.OnElasticCoeffsCheck);
			this.complexParameters.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.complexParameters.Controls.Add(this.deflectionLambdaLabel);
			this.complexParameters.Controls.Add(this.deflectionLambda);
			this.complexParameters.Controls.Add(this.temperatureBendingCoeff);
			this.complexParameters.Controls.Add(this.temperatureBendingCoeffLabel);
			this.helpProvider.SetHelpDescription(this.complexParameters, System.String.Empty);
			this.helpProvider.SetHelpLink(this.complexParameters, System.String.Empty);
			this.helpProvider.SetHelpTitle(this.complexParameters, System.String.Empty);
			this.complexParameters.Location = new System.Drawing.Point(0, 51);
			this.complexParameters.Name = Localization.ResourceLookup.GetString(557982);
			this.complexParameters.Size = new System.Drawing.Size(640, 101);
			this.complexParameters.TabIndex = 10;
			this.complexParameters.TabStop = false;
			this.complexParameters.Text = Localization.ResourceLookup.GetString(558004);
			this.deflectionLambdaLabel.AutoSize = true;
			this.helpProvider.SetHelpDescription(this.deflectionLambdaLabel, System.String.Empty);
			this.helpProvider.SetHelpLink(this.deflectionLambdaLabel, System.String.Empty);
			this.helpProvider.SetHelpTitle(this.deflectionLambdaLabel, System.String.Empty);
			this.deflectionLambdaLabel.Location = new System.Drawing.Point(13, 66);
			this.deflectionLambdaLabel.Name = Localization.ResourceLookup.GetString(558034);
			this.deflectionLambdaLabel.Size = new System.Drawing.Size(315, 16);
			this.deflectionLambdaLabel.TabIndex = 8;
			this.deflectionLambdaLabel.Text = Localization.ResourceLookup.GetString(558050);
			this.deflectionLambdaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.deflectionLambda.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.helpProvider.SetHelpDescription(this.deflectionLambda, System.String.Empty);
			this.helpProvider.SetHelpLink(this.deflectionLambda, System.String.Empty);
			this.helpProvider.SetHelpTitle(this.deflectionLambda, System.String.Empty);
			this.deflectionLambda.Location = new System.Drawing.Point(564, 63);
			this.deflectionLambda.Name = Localization.ResourceLookup.GetString(558150);
			this.deflectionLambda.Size = new System.Drawing.Size(70, 23);
			this.deflectionLambda.TabIndex = 7;
			this.temperatureBendingCoeff.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.helpProvider.SetHelpDescription(this.temperatureBendingCoeff, System.String.Empty);
			this.helpProvider.SetHelpLink(this.temperatureBendingCoeff, System.String.Empty);
			this.helpProvider.SetHelpTitle(this.temperatureBendingCoeff, System.String.Empty);
			this.temperatureBendingCoeff.Location = new System.Drawing.Point(564, 31);
			this.temperatureBendingCoeff.Name = Localization.ResourceLookup.GetString(558174);
			this.temperatureBendingCoeff.Size = new System.Drawing.Size(70, 23);
			this.temperatureBendingCoeff.TabIndex = 6;
			this.temperatureBendingCoeffLabel.AutoSize = true;
			this.helpProvider.SetHelpDescription(this.temperatureBendingCoeffLabel, System.String.Empty);
			this.helpProvider.SetHelpLink(this.temperatureBendingCoeffLabel, System.String.Empty);
			this.helpProvider.SetHelpTitle(this.temperatureBendingCoeffLabel, System.String.Empty);
			this.temperatureBendingCoeffLabel.Location = new System.Drawing.Point(13, 34);
			this.temperatureBendingCoeffLabel.Name = Localization.ResourceLookup.GetString(558200);
			this.temperatureBendingCoeffLabel.Size = new System.Drawing.Size(322, 16);
			this.temperatureBendingCoeffLabel.TabIndex = 5;
			this.temperatureBendingCoeffLabel.Text = Localization.ResourceLookup.GetString(558218);
			this.temperatureBendingCoeffLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.materialDefLabel.AutoSize = true;
			this.helpProvider.SetHelpDescription(this.materialDefLabel, System.String.Empty);
			this.helpProvider.SetHelpLink(this.materialDefLabel, System.String.Empty);
			this.helpProvider.SetHelpTitle(this.materialDefLabel, System.String.Empty);
			this.materialDefLabel.Location = new System.Drawing.Point(6, 25);
			this.materialDefLabel.Name = Localization.ResourceLookup.GetString(558320);
			this.materialDefLabel.Size = new System.Drawing.Size(84, 16);
			this.materialDefLabel.TabIndex = 4;
			this.materialDefLabel.Text = Localization.ResourceLookup.GetString(558336);
			this.materialDefLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.helpProvider.SetHelpDescription(this.materialElasticCoeff, System.String.Empty);
			this.helpProvider.SetHelpLink(this.materialElasticCoeff, System.String.Empty);
			this.helpProvider.SetHelpTitle(this.materialElasticCoeff, System.String.Empty);
			this.materialElasticCoeff.Location = new System.Drawing.Point(560, 22);
			this.materialElasticCoeff.Name = Localization.ResourceLookup.GetString(558362);
			this.materialElasticCoeff.Size = new System.Drawing.Size(70, 23);
			this.materialElasticCoeff.TabIndex = 5;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.calculationParameters);
			this.Controls.Add(this.dialogLayout);
			this.helpProvider.SetHelpDescription(this, System.String.Empty);
			this.helpProvider.SetHelpLink(this, System.String.Empty);
			this.helpProvider.SetHelpTitle(this, System.String.Empty);
			this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.Name = Localization.ResourceLookup.GetString(558384);
			this.Size = new System.Drawing.Size(646, 449);
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stoneProperties)).EndInit();
			this.groupBoxStoneProperties.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewExperimentResults)).EndInit();
			this.dialogLayout.ResumeLayout(false);
			this.dialogLayout.PerformLayout();
			this.calculationParameters.ResumeLayout(false);
			this.calculationParameters.PerformLayout();
			this.complexParameters.ResumeLayout(false);
			this.complexParameters.PerformLayout();
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Releases the component container before the base class disposes the panel itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#endregion
	}
}
