/*
 * Modal dialog with one multi-line text box. ShowTextDialog fills the box with the caller's text
 * and read-only flag, and copies the edited text back only when the dialog closes with OK.
 */
using System.Windows.Forms; 
using Localization;
using Ui.BaseDialogs;

namespace RoadBed.Ui.TextDialogs
{
    /// <summary>
    /// Editor for multi-line text data
    /// </summary>
    internal class TextEditDialog : BaseDialog
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox _ctrlText;

        public TextEditDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Method to run this editor
        /// </summary>
        /// <param name="readOnly">Is editor read-only</param>
        /// <param name="text">Testt to edit</param>
        public static bool ShowTextDialog(bool readOnly, ref string text)
        {
            using (TextEditDialog form = new TextEditDialog())
            {
                form._ctrlText.Text = text;
                form._ctrlText.ReadOnly = readOnly;
                // With a read-only box, OK still returns true and writes back the unchanged text;
                // any other result leaves text as it was and returns false.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    text = form._ctrlText.Text;
                    return true;
                }

                return false;
            }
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
            this._ctrlText = new TextBox();
            this.SuspendLayout();
            // 
            // _ctrlText
            // 
            this._ctrlText.Dock = DockStyle.Fill;
            this._ctrlText.Location = new System.Drawing.Point(5, 5);
            this._ctrlText.Multiline = true;
            this._ctrlText.Name = "_ctrlText";
            this._ctrlText.Size = new System.Drawing.Size(639, 363);
            this._ctrlText.TabIndex = 4;
            // 
            // TextEditDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(649, 418);
            this.Controls.Add(this._ctrlText);
            this.Name = "TextEditDialog";
            this.Text = ResourceLookup.lty(349064);
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            this.Controls.SetChildIndex(this._ctrlText, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
