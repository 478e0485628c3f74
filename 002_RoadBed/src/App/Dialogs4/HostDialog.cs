using System.Drawing;
using System.Windows.Forms;
using Forms;
using Ui.BaseDialogs;

namespace App.Dialogs4
{
    /// <summary>
    /// Modal dialog that hosts an editor frame (a ManagedForm) over the OK/Cancel panel, as the frames and the report
    /// panel call it (no file held it): the frame is initialised and activated when the dialog loads, and OK closes
    /// the dialog only when the frame commits its values.
    /// </summary>
    internal class HostDialog : BaseDialog
    {
        private ManagedForm hostedForm;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void DoInit()
        {
            base.DoInit();
            hostedForm.Init();
            hostedForm.Activate();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool DoCommit()
        {
            return hostedForm.Commit();
        }

        /// <summary>
        /// Shows the frame in a dialog titled with the given text; true when it was closed with OK. The frame is
        /// disposed with the dialog.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool ShowHostedDialog(string title, ManagedForm form)
        {
            using (HostDialog dialog = new HostDialog())
            {
                dialog.hostedForm = form;
                dialog.Text = title;
                dialog.ClientSize = new Size(form.Width, form.Height + dialog.buttonPanel.Height);
                form.Dock = DockStyle.Fill;
                dialog.Controls.Add(form);
                form.BringToFront();
                return dialog.ShowDialog() == DialogResult.OK;
            }
        }
    }
}
