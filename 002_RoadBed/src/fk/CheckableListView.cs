using System;
using System.Windows.Forms;

namespace fk
{
    /// <summary>
    /// List view of the calculation and result lists. Callers set CheckBoxes, View and the columns
    /// themselves; the control only draws double buffered so the status restyling does not flicker.
    /// </summary>
    internal class CheckableListView : ListView
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CheckableListView()
        {
            this.DoubleBuffered = true;
        }
    }
}
