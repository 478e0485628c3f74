using System;
using System.Drawing;
using System.Windows.Forms;
using Messages;
using RoadBed.FoundationClasses;
using RoadBed.Properties;
using Ui.BaseDialogs;

namespace Dialogs.Values
{
    /// <summary>
    /// Edits the strength coefficients of the road bed (bend, deflect, displacement, static) and the
    /// value that goes with them (thickness or elastic module, slot 4). The check box says whether
    /// the four coefficients are the user's own; unchecked, they stay as computed by the caller.
    /// </summary>
    internal class ExtraValuesDialog : BaseDialog
    {
        private CheckBox userDefinedCheckBox;
        private TableLayoutPanel tableLayoutPanel;
        private Label[] valueLabels;
        private TextBox[] valueTextBoxes;
        private double[] values;

        public ExtraValuesDialog()
            : base()
        {
            InitializeComponent();
        }

        protected override void DoInit()
        {
            base.DoInit();
            for (int i = 0; i < valueTextBoxes.Length; i++)
            {
                // Boxes past the end of values start empty; DoCommit reads back only the first
                // values.Length boxes, so the number of values is kept.
                valueTextBoxes[i].Text = i < values.Length ? ValueConverter.FloatToStr(values[i]) : string.Empty;
            }
            UpdateEditability();
        }

        /// <summary>
        /// Every box must hold a number; the first that does not keeps the dialog open.
        /// </summary>
        protected override bool DoCommit()
        {
            // Built aside, so a bad box leaves values as it was.
            double[] result = new double[values.Length];
            for (int i = 0; i < result.Length; i++)
            {
                double value;
                if (!ValueConverter.TryStrToFloat(valueTextBoxes[i].Text, out value))
                {
                    // The box keeps what was typed and gets the focus, so the user can correct it.
                    MessageBoxes.ShowMessageWithOptions(Resources.sErrorWrongData, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    valueTextBoxes[i].Focus();
                    return false;
                }
                result[i] = value;
            }
            values = result;
            return base.DoCommit();
        }

        /// <summary>
        /// Shows the dialog on a copy of values; on OK, userDefinedOut and valuesOut hold the
        /// edited flag and values, otherwise the ones passed in.
        /// </summary>
        public static bool ShowEditor(bool userDefined, double[] values, out bool userDefinedOut, out double[] valuesOut)
        {
            using (ExtraValuesDialog dialog = new ExtraValuesDialog())
            {
                // The dialog works on a clone: the caller's array is never changed, and on OK a
                // new array comes back.
                dialog.values = (double[])values.Clone();
                // Set before showing; the UpdateEditability call in DoInit then makes the boxes
                // match this flag.
                dialog.userDefinedCheckBox.Checked = userDefined;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    userDefinedOut = dialog.userDefinedCheckBox.Checked;
                    valuesOut = dialog.values;
                    return true;
                }
            }
            // On cancel the inputs come back as passed, the same array instance.
            userDefinedOut = userDefined;
            valuesOut = values;
            return false;
        }

        private void UpdateEditability()
        {
            // Slot 4 is always editable; the four coefficients only when they are the user's own.
            for (int i = 0; i < valueTextBoxes.Length - 1; i++)
            {
                valueTextBoxes[i].ReadOnly = !userDefinedCheckBox.Checked;
            }
        }

        private void OnUserDefinedChanged(object sender, EventArgs e)
        {
            UpdateEditability();
        }

        private void InitializeComponent()
        {
            string[] names = new string[] { Resources.nBend, Resources.nDeflect, Resources.nDispl, Resources.nStatic, Resources.sCoefficientOfStrength };
            this.userDefinedCheckBox = new CheckBox();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.valueLabels = new Label[names.Length];
            this.valueTextBoxes = new TextBox[names.Length];
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel.RowCount = names.Length + 2;
            for (int i = 0; i <= names.Length; i++)
            {
                this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            }
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.userDefinedCheckBox.AutoSize = true;
            this.userDefinedCheckBox.Name = "userDefinedCheckBox";
            this.userDefinedCheckBox.Text = Resources.sStrengthFactorColumn;
            this.userDefinedCheckBox.CheckedChanged += new EventHandler(this.OnUserDefinedChanged);
            this.tableLayoutPanel.Controls.Add(this.userDefinedCheckBox, 0, 0);
            this.tableLayoutPanel.SetColumnSpan(this.userDefinedCheckBox, 2);
            for (int i = 0; i < names.Length; i++)
            {
                this.valueLabels[i] = new Label();
                this.valueLabels[i].Dock = DockStyle.Fill;
                this.valueLabels[i].Text = names[i];
                this.valueLabels[i].TextAlign = ContentAlignment.MiddleLeft;
                this.valueTextBoxes[i] = new TextBox();
                this.valueTextBoxes[i].Dock = DockStyle.Fill;
                this.valueTextBoxes[i].Name = "valueTextBox" + i;
                this.tableLayoutPanel.Controls.Add(this.valueLabels[i], 0, i + 1);
                this.tableLayoutPanel.Controls.Add(this.valueTextBoxes[i], 1, i + 1);
            }
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.TabIndex = 0;
            this.ClientSize = new Size(440, 250);
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "ExtraValuesDialog";
            this.Text = Resources.sCoefficientOfStrength;
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel, 0);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
