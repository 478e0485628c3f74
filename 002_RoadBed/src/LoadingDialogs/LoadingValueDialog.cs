/*
 * Lets the user edit a loading parameter as a value on a logarithmic scale. EditLoadingValue
 * converts the parameter into the displayed value, optionally multiplied by a scale, runs the
 * dialog, and converts the committed value back. DoInit and DoCommit move the value between the
 * field and the text box. The chosen mode is kept in a static field, so it carries over between
 * dialogs.
 */
namespace LoadingDialogs {
    using Localization;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Ui.BaseDialogs;

    internal class LoadingValueDialog : BaseDialog {
        private double value;
        /// <summary>
        /// Shared across all instances: index 0 shows the unscaled value, and any higher index
        /// multiplies it by scale.
        /// </summary>
        private static int lastModeIndex;
        private IContainer components;
        private Label scaleLabel;
        private ComboBox modeComboBox;
        private Label correctionLabel;
        private TextBox valueTextBox;
        private TableLayoutPanel tableLayoutPanel;

        public LoadingValueDialog() {
            this.value = 0.0;
            this.components = null;
            this.InitializeComponent();
        }

        protected override void DoInit() {
            base.DoInit();
            this.modeComboBox.SelectedIndex = lastModeIndex;
            this.valueTextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(this.value);
        }

        protected override bool DoCommit() {
            this.value = RoadBed.FoundationClasses.ValueConverter.StrToFloat(this.valueTextBox.Text);
            lastModeIndex = this.modeComboBox.SelectedIndex;
            bool result = base.DoCommit();
            return result;
        }

        /// <summary>
        /// With P = 0.6 the factor is 98.65; for C = 1 and parameter = 100 the shown value is 98.65
        /// × (2 − 1) = 98.65, or 197.3 with scale 2 in a mode above 0. Committing 197.3 divides by
        /// 2, then by 98.65, and adds 1, giving 10^2 = 100. A zero parameter is shown as 0 instead
        /// of taking its logarithm.
        /// </summary>
        public static bool EditLoadingValue(RoadBed.Calculations.Loadings.Loading loading, double scale, ref double parameter) {
            using (LoadingValueDialog dialog = new LoadingValueDialog()) {
                double factor = Math.Sqrt(loading.P / 0.6) * 98.65;
                dialog.value = (RoadBed.FoundationClasses.ValueConverter.CompareValue(parameter, 0.0) == 0) ? 0.0 : (factor * (Math.Log10(parameter) - loading.C));
                if (lastModeIndex > 0) {
                    dialog.value *= scale;
                }
                if (dialog.ShowDialog() == DialogResult.OK) {
                    double result = dialog.value;
                    // DoCommit has already stored the mode picked in the dialog, so the typed
                    // value is read in that mode, which can differ from the one used for display.
                    if (lastModeIndex > 0) {
                        result /= scale;
                    }
                    parameter = Math.Pow(10.0, (result / factor) + loading.C);
                    return true;
                }
            }
            return false;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.scaleLabel = new Label();
            this.modeComboBox = new ComboBox();
            this.correctionLabel = new Label();
            this.valueTextBox = new TextBox();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.tableLayoutPanel.SuspendLayout();
            base.SuspendLayout();
            this.buttonPanel.Location = new Point(5, 0x54);
            this.buttonPanel.Size = new Size(0x1ee, 0x2d);
            this.scaleLabel.AutoSize = true;
            this.scaleLabel.Dock = DockStyle.Fill;
            this.scaleLabel.Location = new Point(3, 0);
            this.scaleLabel.Name = ResourceLookup.GetString(364514);
            this.scaleLabel.Size = new Size(0xbf, 0x27);
            this.scaleLabel.TabIndex = 0;
            this.scaleLabel.Text = ResourceLookup.GetString(364534);
            this.scaleLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.tableLayoutPanel.SetColumnSpan(this.modeComboBox, 2);
            this.modeComboBox.Dock = DockStyle.Fill;
            this.modeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.modeComboBox.FormattingEnabled = true;
            this.modeComboBox.Items.AddRange(new object[] { ResourceLookup.GetString(364578), ResourceLookup.GetString(364658) });
            this.modeComboBox.Location = new Point(200, 3);
            this.modeComboBox.Name = ResourceLookup.GetString(364716);
            this.modeComboBox.Size = new Size(0x123, 0x18);
            this.modeComboBox.TabIndex = 1;
            this.correctionLabel.AutoSize = true;
            this.correctionLabel.Dock = DockStyle.Fill;
            this.correctionLabel.Location = new Point(3, 0x27);
            this.correctionLabel.Name = ResourceLookup.GetString(364736);
            this.correctionLabel.Size = new Size(0xbf, 40);
            this.correctionLabel.TabIndex = 2;
            this.correctionLabel.Text = ResourceLookup.GetString(364754);
            this.correctionLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.valueTextBox.Dock = DockStyle.Fill;
            this.valueTextBox.Location = new Point(0x18d, 0x2a);
            this.valueTextBox.Name = ResourceLookup.GetString(364788);
            this.valueTextBox.Size = new Size(0x5e, 0x17);
            this.valueTextBox.TabIndex = 3;
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            this.tableLayoutPanel.Controls.Add(this.scaleLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.modeComboBox, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.correctionLabel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.valueTextBox, 2, 1);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(5, 5);
            this.tableLayoutPanel.Name = ResourceLookup.GetString(364806);
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel.Size = new Size(0x1ee, 0x4f);
            this.tableLayoutPanel.TabIndex = 4;
            base.AutoScaleDimensions = new SizeF(7f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1f8, 0x86);
            base.Controls.Add(this.tableLayoutPanel);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = ResourceLookup.GetString(364844);
            this.Text = ResourceLookup.GetString(364878);
            base.Controls.SetChildIndex(this.buttonPanel, 0);
            base.Controls.SetChildIndex(this.tableLayoutPanel, 0);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
