namespace App.Options
{
  using System;
  using System.ComponentModel;
  using System.Windows.Forms;

  using Ui.BaseDialogs;

  /// <summary>Form to select the repair parametters before proceeding with
  /// the 3D model repair.</summary>
  internal class OptionsDialog : BaseDialog
  {
    /// <summary>The options selected in the form.</summary>
    private static OptionFlags selectedOptions =
      OptionFlags.DumpModel | OptionFlags.Execute;

    /// <summary>The components of the form.</summary>
    private IContainer components = null;

    /// <summary>Checkbox to request or not for a dump of the model.</summary>
    private CheckBox dumpModelCheckBox;

    /// <summary>Checkbox to request or not for the repair of the
    /// mode.</summary>
    private CheckBox executeCheckBox;

    /// <summary>Initializes a new instance of the
    /// <see cref="OptionsDialog"/> class.</summary>
    public OptionsDialog()
    {
      this.InitializeComponent();
    }

    /// <summary>The options available for the operation.</summary>
    [Flags]
    public enum OptionFlags : int
    {
      /// <summary>Option for dumping the model in a text file.</summary>
      DumpModel = 1,

      /// <summary>Option for executing the repair of the 3D Model.</summary>
      Execute = 2
    }

    /// <summary>Executes the actions when initializing the
    /// dialog.</summary>
    protected override void DoInit()
    {
      base.DoInit();
      // The static field outlives each dialog, so the boxes start from the last committed choice;
      // before any commit both are checked.
      this.dumpModelCheckBox.Checked = (selectedOptions & OptionFlags.DumpModel) == OptionFlags.DumpModel;
      this.executeCheckBox.Checked = (selectedOptions & OptionFlags.Execute) == OptionFlags.Execute;
    }

    /// <summary>Performs the actions when the user press the OK button.
    /// </summary>
    /// <returns>Flag indicating if the actions were perfomed satisfactory.
    /// </returns>
    protected override bool DoCommit()
    {
      // Rebuilt from zero so that an unchecked box clears its flag instead of keeping the previous
      // value.
      selectedOptions = 0;
      if (dumpModelCheckBox.Checked)
      {
        selectedOptions |= OptionFlags.DumpModel;
      }

      if (executeCheckBox.Checked)
      {
        selectedOptions |= OptionFlags.Execute;
      }

      return base.DoCommit();
    }

    /// <summary>Opens a dialog to select the actions.</summary>
    /// <param name="options">The options selected by the user.</param>
    /// <returns>Flag indicating if the dialog could be shows.</returns>
    public static bool ShowOptionsDialog(out OptionFlags options)
    {
      using (var f = new OptionsDialog())
      {
        if (f.ShowDialog() == DialogResult.OK)
        {
          // Read after the dialog closes; the static field holds what DoCommit stored, and is left
          // unchanged when the user cancels.
          options = selectedOptions;
          return true;
        }

        // On cancel the caller gets no flags set, so it cannot tell a cancel from an empty
        // selection except by the return value.
        options = 0;
        return false;
      }
    }

    /// <summary>Executes the actions when disposing the form.</summary>
    /// <param name="disposing">Flag indicating if the components must be disposed.
    /// </param>
    protected override void Dispose(bool disposing)
    {
      // The base form's own resources are released by the base call, which must run after this
      // one.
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
      this.dumpModelCheckBox = new CheckBox();
      this.executeCheckBox = new CheckBox();
      this.SuspendLayout();

      // m_ButtonsPanel

      this.buttonPanel.Location = new System.Drawing.Point(5, 154);
      this.buttonPanel.Size = new System.Drawing.Size(522, 45);

      // m_DumpModelCheckBox
      this.dumpModelCheckBox.Location = new System.Drawing.Point(8, 8);
      this.dumpModelCheckBox.Name = "m_DumpModelCheckBox";
      this.dumpModelCheckBox.Size = new System.Drawing.Size(516, 66);
      this.dumpModelCheckBox.TabIndex = 4;
      this.dumpModelCheckBox.Text = "Dump model";
      this.dumpModelCheckBox.UseVisualStyleBackColor = true;

      // m_ExecuteCheckBox
      this.executeCheckBox.Location = new System.Drawing.Point(5, 80);
      this.executeCheckBox.Name = "m_ExecuteCheckBox";
      this.executeCheckBox.Size = new System.Drawing.Size(516, 57);
      this.executeCheckBox.TabIndex = 6;
      this.executeCheckBox.Text = "Execute";
      this.executeCheckBox.UseVisualStyleBackColor = true;

      // Repair3DModeForm
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(532, 204);
      this.Controls.Add(this.executeCheckBox);
      this.Controls.Add(this.dumpModelCheckBox);
      this.Name = "Repair3DModeForm";
      this.Text = "Repair 3D model";
      this.Controls.SetChildIndex(buttonPanel, 0);
      this.Controls.SetChildIndex(this.dumpModelCheckBox, 0);
      this.Controls.SetChildIndex(this.executeCheckBox, 0);
      this.ResumeLayout(false);
    }
  }
}
