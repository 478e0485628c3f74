using System;
using System.Drawing;
using System.Windows.Forms;

namespace fl
{
    /// <summary>
    /// Styles the status sub-item of a calculation row: a failed status is red and bold, a passed
    /// one takes the row's colour and font. The sub-item's Tag says which of the two it shows.
    /// </summary>
    internal class ListItemStyler
    {
        /// <summary>
        /// Tag of a status sub-item that shows the failed (or not yet calculated) status.
        /// </summary>
        public static readonly object StatusTag = new object();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetStatus(ListViewItem item, ListViewItem.ListViewSubItem subItem, string text, bool failed)
        {
            item.UseItemStyleForSubItems = false;
            subItem.Text = text;
            subItem.BackColor = item.BackColor;
            if (failed)
            {
                subItem.Tag = StatusTag;
                subItem.ForeColor = Color.Red;
                subItem.Font = new Font(item.Font, FontStyle.Bold);
            }
            else
            {
                subItem.Tag = null;
                subItem.ForeColor = item.ForeColor;
                subItem.Font = item.Font;
            }
        }
    }
}
