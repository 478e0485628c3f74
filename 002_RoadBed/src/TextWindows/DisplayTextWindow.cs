using System;
using System.Drawing;
using System.Windows.Forms;

namespace TextWindows
{
    /// <summary>
    /// Window that shows a long text read-only (the error report text); the caller fills textBox
    /// and shows it modally.
    /// </summary>
    internal class DisplayTextWindow : Form
    {
        public TextBox textBox;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DisplayTextWindow()
        {
            this.textBox = new TextBox();
            this.SuspendLayout();
            this.textBox.Dock = DockStyle.Fill;
            this.textBox.Multiline = true;
            this.textBox.ReadOnly = true;
            this.textBox.ScrollBars = ScrollBars.Both;
            this.textBox.WordWrap = false;
            this.textBox.Font = new Font(FontFamily.GenericMonospace, 9F);
            this.ClientSize = new Size(640, 480);
            this.Controls.Add(this.textBox);
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
