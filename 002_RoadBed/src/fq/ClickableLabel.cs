using System;
using System.Windows.Forms;

namespace fq
{
    /// <summary>
    /// Label that acts as a link (the help "?" labels of the editors and dialogs): it shows the hand
    /// cursor and raises Click like any label.
    /// </summary>
    internal class ClickableLabel : Label
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ClickableLabel()
        {
            this.Cursor = Cursors.Hand;
        }
    }
}
