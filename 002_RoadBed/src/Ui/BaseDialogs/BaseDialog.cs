using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ui.BaseDialogs
{
    /// <summary>
    /// Base of the program's modal dialogs: the dialog is filled through DoInit when it loads, and
    /// the OK button closes it only when DoCommit accepts the values (the same hook pattern as
    /// Forms.ManagedForm). buttonPanel, docked at the bottom, holds OK and Cancel.
    /// </summary>
    internal class BaseDialog : Form
    {
        protected Panel buttonPanel;
        protected Button okButton;
        private Button cancelButton;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BaseDialog()
        {
            this.buttonPanel = new Panel();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // The right anchor keeps both buttons at the right edge when the dialog is resized.
            this.okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.okButton.Location = new Point(254, 10);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(85, 27);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.Click += new EventHandler(this.OnOkClick);
            this.cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // Cancel closes the dialog through its DialogResult without calling DoCommit. OK has
            // none, so only OnOkClick can close it.
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(345, 10);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(85, 27);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.buttonPanel.Controls.Add(this.okButton);
            this.buttonPanel.Controls.Add(this.cancelButton);
            // A derived control docked Fill must be moved to child index 0 (in front of this
            // panel). Otherwise it also takes the space under the panel.
            this.buttonPanel.Dock = DockStyle.Bottom;
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new Size(440, 45);
            this.buttonPanel.TabIndex = 100;
            // Enter goes through OnOkClick, so it runs DoCommit too. Escape closes like Cancel,
            // without it.
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(440, 124);
            this.Controls.Add(this.buttonPanel);
            this.Padding = new Padding(5);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Fills the dialog's controls; called each time the dialog loads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void DoInit()
        {
        }

        /// <summary>
        /// Writes the dialog's values back; false keeps the dialog open.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual bool DoCommit()
        {
            // The default accepts, so a dialog with no check of its own closes on OK.
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // DoInit runs only at run time, never in the designer. It runs each time the form
            // loads.
            if (!this.DesignMode)
            {
                this.DoInit();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnOkClick(object sender, EventArgs e)
        {
            // When DoCommit returns false, DialogResult stays None and the dialog remains open
            // with the entered values.
            if (this.DoCommit())
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
