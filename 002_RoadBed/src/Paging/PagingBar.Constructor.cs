namespace Paging
{
    using System.Collections.Generic;
    using System.Drawing;

    // Constructor the bar's other half lacks (the construction editors create it): empty page and
    // layout lists, no page under the mouse, the first page selected (as ClearPages leaves it), the
    // bold caption font and captions centred in their bounds.
    internal partial class PagingBar
    {
        public PagingBar()
        {
            pages = new List<string>();
            pageBounds = new List<Rectangle>();
            hoverIndex = -1;
            selectedIndex = 0;
            boldFont = new Font(Font, FontStyle.Bold);
            stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
        }
    }
}
