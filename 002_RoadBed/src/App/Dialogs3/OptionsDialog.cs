/*
 * Shows a modal dialog with one checkbox for each visible caption. When the user confirms with OK,
 * it writes the checked states back into the caller's values array and returns true; otherwise it
 * returns false. An optional action runs each time the extra button is clicked, and that button is
 * hidden when no action is given. Each checkbox's Tag holds its index into the arrays, so hidden
 * entries are skipped without shifting positions.
 */
namespace App.Dialogs3
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    internal class OptionsDialog : Ui.BaseDialogs.BaseDialog
    { 
        private Action buttonAction;
        private IContainer components;
        private FlowLayoutPanel optionsPanel;
        private Button actionButton;

        public OptionsDialog()
        {
            this.buttonAction = null;
            this.components = null;
            this.InitializeComponent();
        }

        /// <summary>
        /// The captions, values and visible arrays are read by the same index, so values and
        /// visible must be at least as long as captions. Example: visible {true, false, true} gives
        /// two boxes tagged 0 and 2, so values[1] is never written.
        /// </summary>
        public static bool PromptOptions(string[] captions, bool[] values, bool[] visible, Action action)
        {
            OptionsDialog dialog = new OptionsDialog();
            try
            {
                dialog.buttonAction = action;
                // Layout is suspended so the panel arranges the added boxes once, at ResumeLayout.
                dialog.optionsPanel.SuspendLayout();
                for (int i = 0; i < captions.Length; i++)
                {
                    if (visible[i])
                    {
                        CheckBox box = new CheckBox();
                        box.Text = captions[i];
                        box.Checked = values[i];
                        box.Tag = i;
                        box.AutoSize = true;
                        dialog.optionsPanel.Controls.Add(box);
                    }
                }
                dialog.optionsPanel.ResumeLayout();
                dialog.actionButton.Visible = action != null;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    foreach (Control control in dialog.optionsPanel.Controls)
                    {
                        // The cast relies on the panel holding only the checkboxes added above.
                        CheckBox box2 = (CheckBox) control;
                        int index = (int) box2.Tag;
                        values[index] = box2.Checked;
                    }
                    return true;
                }
            }
            finally
            {
                // Disposing in finally releases the form on OK, on cancel and on an exception.
                if (dialog != null)
                {
                    ((IDisposable) dialog).Dispose();
                }
            }
            return false;
        }

        private void ActionButton_Click(object sender, EventArgs e)
        {
            if (this.buttonAction != null)
            {
                this.buttonAction();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The action button goes into the inherited buttonPanel at child index 0, and the options
        /// panel fills the rest of the form.
        /// </summary>
        private void InitializeComponent()
        {
            if (Localization.ResourceLookup.ltx(3768))
            {
                this.optionsPanel = new FlowLayoutPanel();
                this.actionButton = new Button();
                this.buttonPanel.SuspendLayout();
                base.SuspendLayout();
                this.actionButton.AutoSize = true;
                this.actionButton.Location = new System.Drawing.Point(3, 8);
                this.actionButton.Name = Localization.ResourceLookup.lty(564058);
                this.actionButton.Size = new System.Drawing.Size(0x65, 0x1c);
                this.actionButton.TabIndex = 3;
                this.actionButton.Text = Localization.ResourceLookup.lty(564084);
                this.actionButton.UseVisualStyleBackColor = true;
                this.actionButton.Click += new EventHandler(this.ActionButton_Click);
                this.optionsPanel.Dock = DockStyle.Fill;
                this.optionsPanel.FlowDirection = FlowDirection.TopDown;
                this.optionsPanel.Location = new System.Drawing.Point(5, 5);
                this.optionsPanel.Name = Localization.ResourceLookup.lty(564022);
                this.optionsPanel.Size = new System.Drawing.Size(0x147, 0xce);
                this.optionsPanel.TabIndex = 4;
                this.buttonPanel.Controls.Add(this.actionButton);
                this.buttonPanel.Location = new System.Drawing.Point(5, 0xd3);
                this.buttonPanel.Size = new System.Drawing.Size(0x147, 0x2d);
                this.buttonPanel.Controls.SetChildIndex(this.actionButton, 0);
                base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 16f);
                base.AutoScaleMode = AutoScaleMode.Font;
                base.ClientSize = new System.Drawing.Size(0x151, 0x105);
                base.Controls.Add(this.optionsPanel);
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                base.Name = Localization.ResourceLookup.lty(564112);
                this.Text = Localization.ResourceLookup.lty(564158);
                base.Controls.SetChildIndex(this.buttonPanel, 0);
                base.Controls.SetChildIndex(this.optionsPanel, 0);
                this.buttonPanel.ResumeLayout(false);
                this.buttonPanel.PerformLayout();
                base.ResumeLayout(false);
            }
        }
    }
}
