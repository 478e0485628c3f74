/*
 * Edits the surface repair options of a calculation variant. The options are stored as a
 * CalculationOptions flag set under the "SurfaceCalculateConfig" key of the variant's general
 * calculation. EditCalculation assigns the variant before showing the form. DoInit then decodes
 * the stored flags into one checkbox and two combo boxes, and DoCommit encodes the controls back
 * into a new flag value and writes it under the same key. When no variant is set, both methods
 * skip the settings and only run the base behaviour.
 */
namespace App.Calculations
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  using global::Calculations.Variants;
  using fq;
  using LayerSolver;
  using RoadBed.Calculations.General;
  using Ui.BaseDialogs;

  /// <summary>Form that obtains the parametters for the repairing of the 3d
  /// surface.</summary>
  internal class CalculationDialog : BaseDialog
  {
    /// <summary>The calculation variant edited by the form.</summary>
    private CalculationSessionVariant variant;

    /// <summary>The components of the form.</summary>
    private IContainer components = null;

    /// <summary>
    /// Four-column grid: captions in column 0, inputs spanning columns 1 and 2, and the "?" help
    /// labels in column 3.
    /// </summary>
    private TableLayoutPanel layoutOptions;

    /// <summary>
    /// Stores a help link key for each control; HelpLabelClick asks it to open the key of the
    /// clicked label.
    /// </summary>
    private HelpTooltips.HelpProvider helpProvider;

    private ClickableLabel removeExtremeNullsLabel;

    private CheckBox keepShortNullsCheckBox;

    private ClickableLabel removeNullTrianglesLabel;

    private Label modelRepairLabel;

    /// <summary>
    /// Its index encodes the repair level: 0 sets neither repair flag, 1 sets RemoveExtremeNulls,
    /// and 2 also sets RemoveIsolatedTriangles.
    /// </summary>
    private ComboBox modelRepairComboBox;

    private Label dumpModelLabel;

    /// <summary>
    /// Index 1 is the only choice that sets Do3DModelDump.
    /// </summary>
    private ComboBox dumpModelComboBox;

    private ClickableLabel isolatedTrianglesLabel;

    /// <summary>Initializes a new instance of the
    /// <see cref="CalculationDialog"/> class.</summary>
    public CalculationDialog()
    {
      this.InitializeComponent();
    }

    /// <summary>Executes the actions when initializing the
    /// dialog.</summary>
    protected override void DoInit()
    {
      base.DoInit();
      // Null unless EditCalculation assigned it, in which case the controls keep their designer
      // state.
      var t = this.variant;
      if (t == null)
      {
        return;
      }

      GeneralCalculation b = PavementUtilities.GetGeneralCalculation(t);
      CalculationOptions c;
      if (b.TryGetValue("SurfaceCalculateConfig", out c))
      {
        this.keepShortNullsCheckBox.Checked = (c & CalculationOptions.KeepShortNulls)
          == CalculationOptions.KeepShortNulls;
        // Starts at 0 and lets later checks override it, so the isolated-triangles flag wins. For
        // example, a stored value with only RemoveIsolatedTriangles still shows index 2.
        this.modelRepairComboBox.SelectedIndex = 0;
        if ((c & CalculationOptions.RemoveExtremeNulls)
          == CalculationOptions.RemoveExtremeNulls)
        {
          this.modelRepairComboBox.SelectedIndex = 1;
        }

        if ((c & CalculationOptions.RemoveIsolatedTriangles)
          == CalculationOptions.RemoveIsolatedTriangles)
        {
          this.modelRepairComboBox.SelectedIndex = 2;
        }

        this.dumpModelComboBox.SelectedIndex = 0;
        if ((c & CalculationOptions.Do3DModelDump)
          == CalculationOptions.Do3DModelDump)
        {
          this.dumpModelComboBox.SelectedIndex = 1;
        }

        this.UpdateControlsState();
      }
      else
      {
        // With no stored settings the repair choice stays enabled, and its combo keeps no selection,
        // which DoCommit treats as index 0.
        this.keepShortNullsCheckBox.Checked = false;
        this.modelRepairLabel.Enabled = true;
        this.modelRepairComboBox.Enabled = true;
      }
    }

    /// <summary>Performs the actions when the user press the OK button.
    /// </summary>
    /// <returns>Flag indicating if the actions were perfomed satisfactory.
    /// </returns>
    protected override bool DoCommit()
    {
      var t = this.variant;
      if (t == null)
      {
        return base.DoCommit();
      }

      GeneralCalculation a = PavementUtilities.GetGeneralCalculation(t);
      // Built from zero, so the written value holds only the bits these controls produce.
      CalculationOptions b = 0;
      if (this.keepShortNullsCheckBox.Checked)
      {
        b |= CalculationOptions.KeepShortNulls;
      }

      // Index 1 sets RemoveExtremeNulls, and index 2 sets it too along with
      // RemoveIsolatedTriangles; DoInit maps it back to index 2 either way.
      if (this.modelRepairComboBox.SelectedIndex >= 1)
      {
        b |= CalculationOptions.RemoveExtremeNulls;
      }

      if (this.modelRepairComboBox.SelectedIndex == 2)
      {
        b |= CalculationOptions.RemoveIsolatedTriangles;
      }

      if (this.dumpModelComboBox.SelectedIndex == 1)
      {
        b |= CalculationOptions.Do3DModelDump;
      }

      // Uses the key DoInit reads, so reopening the dialog shows these choices.
      a.AppendValue("SurfaceCalculateConfig", b);
      return base.DoCommit();
    }

    /// <summary>Opens a dialog to select the actions.</summary>
    /// <param name="variant">The calculation variant to be altered by the options.</param>
    /// <returns>Flag indicating if the dialog could be shows.</returns>
    public static bool EditCalculation(CalculationSessionVariant variant)
    {
      // The using block disposes the form once the modal loop returns.
      using (var f = new CalculationDialog())
      {
        // Assigned before ShowDialog so it is in place for DoInit and DoCommit.
        f.variant = variant;
        // Any result other than OK, such as closing or cancelling, returns false.
        return f.ShowDialog() == DialogResult.OK;
      }
    }

    /// <summary>Opens the help link of the clicked label.</summary>
    /// <param name="sender">The clicked label.</param>
    /// <param name="e">The event arguments.</param>
    private void HelpLabelClick(object sender, EventArgs e)
    {
      // Attached to the three "?" labels, so the sender is always one of them.
      this.helpProvider.OpenHelpLink((Component)sender);
    }

    private void UpdateControlsState()
    {
    }

    private void OnOptionChanged(object sender, EventArgs e)
    {
      this.UpdateControlsState();
    }

    /// <summary>Executes the actions when disposing the form.</summary>
    /// <param name="disposing">Flag indicating if the components must be disposed.
    /// </param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>Method that performs the initialization of the components.
    /// </summary>
    private void InitializeComponent()
    {
      this.layoutOptions = new TableLayoutPanel();
      this.dumpModelLabel = new Label();
      this.dumpModelComboBox = new ComboBox();
      this.isolatedTrianglesLabel = new ClickableLabel();
      this.removeNullTrianglesLabel = new ClickableLabel();
      this.removeExtremeNullsLabel = new ClickableLabel();
      this.keepShortNullsCheckBox = new CheckBox();
      this.modelRepairLabel = new Label();
      this.modelRepairComboBox = new ComboBox();
      this.helpProvider = new HelpTooltips.HelpProvider();
      this.layoutOptions.SuspendLayout();
      this.SuspendLayout();

      // m_buttonsPanel
      this.helpProvider.SetHelpDescription(this.buttonPanel, string.Empty);
      this.helpProvider.SetHelpLink(this.buttonPanel, string.Empty);
      this.helpProvider.SetHelpTitle(this.buttonPanel, string.Empty);
      this.buttonPanel.Location = new System.Drawing.Point(5, 248);
      this.buttonPanel.Size = new System.Drawing.Size(527, 45);

      // m_layoutOptions
      this.layoutOptions.ColumnCount = 4;
      this.layoutOptions.ColumnStyles.Add(new ColumnStyle());
      this.layoutOptions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      this.layoutOptions.ColumnStyles.Add(new ColumnStyle());
      this.layoutOptions.ColumnStyles.Add(new ColumnStyle());
      this.layoutOptions.Controls.Add(this.dumpModelLabel, 0, 2);
      this.layoutOptions.Controls.Add(this.dumpModelComboBox, 1, 2);
      this.layoutOptions.Controls.Add(this.isolatedTrianglesLabel, 3, 2);
      this.layoutOptions.Controls.Add(this.removeNullTrianglesLabel, 3, 1);
      this.layoutOptions.Controls.Add(this.removeExtremeNullsLabel, 3, 0);
      this.layoutOptions.Controls.Add(this.keepShortNullsCheckBox, 0, 0);
      this.layoutOptions.Controls.Add(this.modelRepairLabel, 0, 1);
      this.layoutOptions.Controls.Add(this.modelRepairComboBox, 1, 1);
      this.layoutOptions.Dock = DockStyle.Fill;
      this.helpProvider.SetHelpDescription(this.layoutOptions, string.Empty);
      this.helpProvider.SetHelpLink(this.layoutOptions, string.Empty);
      this.helpProvider.SetHelpTitle(this.layoutOptions, string.Empty);
      this.layoutOptions.Location = new System.Drawing.Point(5, 5);
      this.layoutOptions.Name = "m_layoutOptions";
      this.layoutOptions.RowCount = 5;
      this.layoutOptions.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
      this.layoutOptions.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
      this.layoutOptions.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
      this.layoutOptions.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
      this.layoutOptions.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
      this.layoutOptions.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
      this.layoutOptions.Size = new System.Drawing.Size(527, 243);
      this.layoutOptions.TabIndex = 4;

      // m_dumpModelLabel
      this.dumpModelLabel.Dock = DockStyle.Fill;
      this.helpProvider.SetHelpDescription(this.dumpModelLabel, string.Empty);
      this.helpProvider.SetHelpLink(this.dumpModelLabel, "DumpModelLabel");
      this.helpProvider.SetHelpTitle(this.dumpModelLabel, string.Empty);
      this.dumpModelLabel.Location = new System.Drawing.Point(3, 96);
      this.dumpModelLabel.Name = "m_dumpModelLabel";
      this.dumpModelLabel.Size = new System.Drawing.Size(160, 48);
      this.dumpModelLabel.TabIndex = 79;
      this.dumpModelLabel.Text = "Dump model";
      this.dumpModelLabel.TextAlign = ContentAlignment.MiddleLeft;

      // m_dumpModelComboBox

      this.dumpModelComboBox.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
      this.layoutOptions.SetColumnSpan(this.dumpModelComboBox, 2);
      this.dumpModelComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      this.dumpModelComboBox.FormattingEnabled = true;
      this.helpProvider.SetHelpDescription(this.dumpModelComboBox, string.Empty);
      this.helpProvider.SetHelpLink(this.dumpModelComboBox, "DumpModelComboToolTip");
      this.helpProvider.SetHelpTitle(this.dumpModelComboBox, string.Empty);
      this.dumpModelComboBox.Items.AddRange(
        new object[]
        {
        "Do not dump the 3D model",
        "Dump the 3D model",
        });
      this.dumpModelComboBox.Location = new System.Drawing.Point(169, 108);
      this.dumpModelComboBox.Name = "m_dumpModelComboBox";
      this.dumpModelComboBox.Size = new System.Drawing.Size(326, 24);
      this.dumpModelComboBox.TabIndex = 80;

      // m_isolatedTrianglesLabel
      this.isolatedTrianglesLabel.AutoSize = true;
      this.isolatedTrianglesLabel.Dock = DockStyle.Fill;
      this.helpProvider.SetHelpDescription(this.isolatedTrianglesLabel, string.Empty);
      this.helpProvider.SetHelpLink(this.isolatedTrianglesLabel, "ModelRepairOptsISTips");
      this.helpProvider.SetHelpTitle(this.isolatedTrianglesLabel, string.Empty);
      this.isolatedTrianglesLabel.Location = new System.Drawing.Point(501, 96);
      this.isolatedTrianglesLabel.Name = "m_isolatedTrianglesLabel";
      this.isolatedTrianglesLabel.Size = new System.Drawing.Size(23, 48);
      this.isolatedTrianglesLabel.TabIndex = 78;
      this.isolatedTrianglesLabel.Text = "?";
      this.isolatedTrianglesLabel.TextAlign = ContentAlignment.MiddleCenter;
      this.isolatedTrianglesLabel.Click += this.HelpLabelClick;

      // m_removeNullTrianglesLabel
      this.removeNullTrianglesLabel.AutoSize = true;
      this.removeNullTrianglesLabel.Dock = DockStyle.Fill;
      this.helpProvider.SetHelpDescription(this.removeNullTrianglesLabel, string.Empty);
      this.helpProvider.SetHelpLink(this.removeNullTrianglesLabel, "ModelRepairOptNTTips");
      this.helpProvider.SetHelpTitle(this.removeNullTrianglesLabel, string.Empty);
      this.removeNullTrianglesLabel.Location = new System.Drawing.Point(501, 48);
      this.removeNullTrianglesLabel.Name = "m_removeNullTrianglesLabel";
      this.removeNullTrianglesLabel.Size = new System.Drawing.Size(23, 48);
      this.removeNullTrianglesLabel.TabIndex = 75;
      this.removeNullTrianglesLabel.Text = "?";
      this.removeNullTrianglesLabel.TextAlign = ContentAlignment.MiddleCenter;
      this.removeNullTrianglesLabel.Click += this.HelpLabelClick;

      // m_removeExtremeNullsLabel
      this.removeExtremeNullsLabel.AutoSize = true;
      this.removeExtremeNullsLabel.Dock = DockStyle.Fill;
      this.helpProvider.SetHelpDescription(this.removeExtremeNullsLabel, string.Empty);
      this.helpProvider.SetHelpLink(this.removeExtremeNullsLabel, "ModelRepairOptENTips");
      this.helpProvider.SetHelpTitle(this.removeExtremeNullsLabel, string.Empty);
      this.removeExtremeNullsLabel.Location = new System.Drawing.Point(501, 0);
      this.removeExtremeNullsLabel.Name = "m_removeExtremeNullsLabel";
      this.removeExtremeNullsLabel.Size = new System.Drawing.Size(23, 48);
      this.removeExtremeNullsLabel.TabIndex = 2;
      this.removeExtremeNullsLabel.Text = "?";
      this.removeExtremeNullsLabel.TextAlign = ContentAlignment.MiddleCenter;
      this.removeExtremeNullsLabel.Click += this.HelpLabelClick;

      // m_keepShortNullsCheckBox
      this.keepShortNullsCheckBox.AutoSize = true;
      this.layoutOptions.SetColumnSpan(this.keepShortNullsCheckBox, 3);
      this.keepShortNullsCheckBox.Dock = DockStyle.Fill;
      this.helpProvider.SetHelpDescription(this.keepShortNullsCheckBox, string.Empty);
      this.helpProvider.SetHelpLink(this.keepShortNullsCheckBox, "ModelRepairOpSNTips");
      this.helpProvider.SetHelpTitle(this.keepShortNullsCheckBox, string.Empty);
      this.keepShortNullsCheckBox.Location = new System.Drawing.Point(3, 3);
      this.keepShortNullsCheckBox.Name = "m_keepShortNullsCheckBox";
      this.keepShortNullsCheckBox.Size = new System.Drawing.Size(492, 42);
      this.keepShortNullsCheckBox.TabIndex = 3;
      this.keepShortNullsCheckBox.Text = "Keep short nulls";
      this.keepShortNullsCheckBox.UseVisualStyleBackColor = true;

      // m_modelRepairLabel
      this.modelRepairLabel.Dock = DockStyle.Fill;
      this.helpProvider.SetHelpDescription(this.modelRepairLabel, string.Empty);
      this.helpProvider.SetHelpLink(this.modelRepairLabel, "ModelRepairModification");
      this.helpProvider.SetHelpTitle(this.modelRepairLabel, string.Empty);
      this.modelRepairLabel.Location = new System.Drawing.Point(3, 48);
      this.modelRepairLabel.Name = "m_modelRepairLabel";
      this.modelRepairLabel.Size = new System.Drawing.Size(160, 48);
      this.modelRepairLabel.TabIndex = 74;
      this.modelRepairLabel.Text = "Run isolated triangle removal";
      this.modelRepairLabel.TextAlign = ContentAlignment.MiddleLeft;

      // m_modelRepairComboBox

      this.modelRepairComboBox.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
      this.layoutOptions.SetColumnSpan(this.modelRepairComboBox, 2);
      this.modelRepairComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      this.modelRepairComboBox.FormattingEnabled = true;
      this.helpProvider.SetHelpDescription(this.modelRepairComboBox, string.Empty);
      this.helpProvider.SetHelpLink(this.modelRepairComboBox, "ModelRepairClassOptionsTip");
      this.helpProvider.SetHelpTitle(this.modelRepairComboBox, string.Empty);
      this.modelRepairComboBox.Items.AddRange(
        new object[]
        {
        "Repair only null triangles",
        "Repair null triangles and extreme nulls (Less performance)",
        "Repair null triangles, extreme nulls and isolated triangles (Lower performance)",
        });
      this.modelRepairComboBox.Location = new System.Drawing.Point(169, 60);
      this.modelRepairComboBox.Name = "m_modelRepairComboBox";
      this.modelRepairComboBox.Size = new System.Drawing.Size(326, 24);
      this.modelRepairComboBox.TabIndex = 76;

      // RepairSurfaceCommandForm
      this.helpProvider.BasePath = string.Empty;
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(537, 298);
      this.Controls.Add(this.layoutOptions);
      this.helpProvider.SetHelpDescription(this, string.Empty);
      this.helpProvider.SetHelpLink(this, string.Empty);
      this.helpProvider.SetHelpTitle(this, string.Empty);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "RepairSurfaceCommandForm";
      this.Text = "Repair 3D Model";
      this.Controls.SetChildIndex(this.buttonPanel, 0);
      this.Controls.SetChildIndex(this.layoutOptions, 0);
      this.layoutOptions.ResumeLayout(false);
      this.layoutOptions.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
