using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Grids
{
    /// <summary>
    /// Grid whose header row can show a two-level caption: an upper group caption merged across
    /// adjacent columns with equal group text, and the column's own caption in the lower half.
    /// </summary>
    internal class GroupedDataGridView : DataGridView
    {
        static readonly Color headerTop = Color.FromArgb(250, 250, 250);
        static readonly Color headerMiddle = Color.FromArgb(220, 220, 220);
        static readonly Color headerHighlightedTop = Color.FromArgb(234, 234, 234);
        static readonly Color headerHighlightedMiddle = Color.FromArgb(195, 195, 195);
        static readonly Color headerBorder = Color.FromArgb(182, 182, 182);

        /// <summary>
        /// Column index to group caption. Adjacent columns with equal captions are painted as one
        /// merged upper cell.
        /// </summary>
        private readonly Dictionary<int, string> _completeGroups = new Dictionary<int, string>();

        /// <summary>
        /// Columns whose header raises the click event.
        /// </summary>
        private readonly HashSet<int> _clickableColumns = new HashSet<int>();

        /// <summary>
        /// Column captions that needs to be painted with slanted text.
        /// </summary>
        private readonly HashSet<int> _columnsWithVerticalText = new HashSet<int>();

        // Index of the highlighted column (-1 if none)
        private int _lastClickedColumn = -1;

        // Header click handler delegate
        private EventHandler<ColumnClickEventArgs2> _clickedGroupHeader;

        /// <summary>
        /// Captions of the groups to join.
        /// </summary>
        [Browsable(false)]
        public Dictionary<int, string> GroupHeaders
        {
            // The live dictionary is returned, so callers fill it directly; the grid does not
            // repaint on its own after a change.
            get { return _completeGroups; }
        }

        /// <summary>
        /// Columns to be painted with vertical text.
        /// </summary>
        [Browsable(false)]
        public HashSet<int> VerticalColumns
        {
            get { return _columnsWithVerticalText; }
        }

        /// <summary>
        /// Index of the highlighted column (-1 if none).
        /// </summary>
        [Browsable(false)]
        public int ActiveColumn
        {
            // Set to -1 to clear the highlight. The setter does not repaint, so callers may need
            // to invalidate the grid.
            get { return _lastClickedColumn; }
            set { _lastClickedColumn = value; }
        }

        /// <summary>
        /// Indices of the columns whose header can be clicked.
        /// </summary>
        [Browsable(false)]
        public HashSet<int> SpinColumns
        {
            // Only columns in this set raise ColumnClicked when their header is clicked.
            get { return _clickableColumns; }
        }

        public event EventHandler<ColumnClickEventArgs2> ColumnClicked
        {
            add
            {
                // Lock-free subscription: Combine builds a new delegate and CompareExchange
                // publishes it only if no other thread changed the field meanwhile, otherwise the
                // loop retries with the fresh value.
                var handler = _clickedGroupHeader;
                EventHandler<ColumnClickEventArgs2> original;
                EventHandler<ColumnClickEventArgs2> newhandler;
                do
                {
                    original = handler;
                    newhandler = (EventHandler<ColumnClickEventArgs2>)Delegate.Combine(original, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _clickedGroupHeader, newhandler, original);
                } while ((object)handler != (object)original);
            }
            remove
            {
                // Same compare-and-swap loop as add; Delegate.Remove leaves the list unchanged
                // when the handler was never subscribed.
                var handler = _clickedGroupHeader;
                EventHandler<ColumnClickEventArgs2> original;
                EventHandler<ColumnClickEventArgs2> newhandler;
                do
                {
                    original = handler;
                    newhandler = (EventHandler<ColumnClickEventArgs2>)Delegate.Remove(original, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _clickedGroupHeader, newhandler, original);
                } while ((object)handler != (object)original);
            }
        }

        /// <summary>
        /// Creates grid (component), prepares resources (non-designer).
        /// </summary>
        public GroupedDataGridView()
        {
        }

        /// <summary>
        /// Fills the rectangle for given parameters (by color background).
        /// </summary>
        /// <param name="canvas">Graphic canvas instance.</param>
        /// <param name="rectangle">Size of area to be painted.</param>
        /// <param name="style">Cell/text styling.</param>
        /// <param name="text">Group caption.</param>
        /// <param name="isVerticalText">Indicates if the text has to be painted in vertical orientation.</param>
        /// <param name="isHighlighted">Area/group need a highlighting (mouse over or stateful highlight)?</param>
        /// <param name="noLeftBorder">Also paints the border on the left side of the rectangle (first column).</param>
        private void FillBackgroundOfRowHeader(Graphics canvas, Rectangle rectangle, DataGridViewCellStyle style, string text, bool isVerticalText, bool isHighlighted, bool noLeftBorder)
        {
            // Skip if rectangle has zero length.
            if (rectangle.Height == 0)
            {
                // A zero-height rectangle would give the gradient brush equal-height end points
                // only two pixels apart, and nothing would be visible anyway.
                return;
            }

            // Make single/multi color background (normal/highlighted state).
            using (LinearGradientBrush brush = new LinearGradientBrush(new Point(rectangle.X, rectangle.Y - 1), new Point(rectangle.X, rectangle.Y + rectangle.Height + 1), headerTop, headerMiddle))
            {
                // The fill starts one pixel to the right so the left border line of the
                // neighbouring cell stays visible.
                Rectangle resizedRectangle = rectangle; // Make sure with left border (as in Excel spreadsheet).

                resizedRectangle.X += 1;
                canvas.FillRectangle(brush, resizedRectangle);

                // Second highlight (optional) - stacked over earlier rectangle.
                if (isHighlighted)
                {
                    using (LinearGradientBrush highlightBrush = new LinearGradientBrush(new Point(rectangle.X, rectangle.Y - 1),
                        new Point(rectangle.X, rectangle.Y + rectangle.Height + 1), headerHighlightedTop, headerHighlightedMiddle))
                    {
                        canvas.FillRectangle(highlightBrush, resizedRectangle);
                    }
                }

                // Draw a border. Duplicate left side border when necessary.
                using (Pen pen = new Pen(headerBorder))
                {
                    // Only the first column draws its own left edge; every other cell relies on
                    // the right edge drawn by the cell on its left.
                    if (noLeftBorder)
                    {
                        canvas.DrawLine(pen, rectangle.Left, rectangle.Bottom, rectangle.Left, rectangle.Top);
                    }
                    canvas.DrawLine(pen, rectangle.Left, rectangle.Bottom, rectangle.Right, rectangle.Bottom);
                    canvas.DrawLine(pen, rectangle.Right, rectangle.Bottom, rectangle.Right, rectangle.Top);
                }

                // Draw caption.
                using (var textFormat = new StringFormat())
                {
                    textFormat.LineAlignment = StringAlignment.Center;
                    textFormat.Alignment = StringAlignment.Center;

                    using (SolidBrush textBrush = new SolidBrush(style.ForeColor))
                    {
                        // The transform is restored in finally so a failing DrawString cannot
                        // leave the rotation applied to later cells painted on the same Graphics.
                        var matrixOriginal = canvas.Transform;
                        try
                        {
                            if (isVerticalText)
                            {
                                // The origin is moved to the cell centre and rotated by 270
                                // degrees, so text reads bottom to top. Width and height are
                                // swapped in the layout rectangle: a 20x80 cell gives a box 80
                                // wide and 20 high, centred on the new origin.
                                canvas.TranslateTransform(rectangle.X + rectangle.Width * 0.5f,
                                    rectangle.Y + rectangle.Height * 0.5f);
                                canvas.RotateTransform(270);
                                canvas.DrawString(text, style.Font, textBrush,
                                    new RectangleF(-rectangle.Height * 0.5f, -rectangle.Width * 0.5f,
                                        rectangle.Height, rectangle.Width), textFormat);
                            }
                            else
                            {
                                canvas.DrawString(text, style.Font, textBrush, rectangle, textFormat);
                            }
                        }
                        finally
                        {
                            canvas.Transform = matrixOriginal;
                        }
                    }
                }
            }
        }


        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs ev)
        {
            base.OnCellPainting(ev);

            // Only the header row (row_index == -1)
            var title = ev.Value as string;
            // Only header cells with a string value are custom painted; the row header column
            // (-1), data rows and non-text headers keep the base painting.
            if (ev.RowIndex != -1 || ev.ColumnIndex < 0 || title == null)
            {
                return;
            }

            // Fill the visible cell (base rendering).
            Rectangle rectangle = ev.CellBounds;
            // The stored active column is the leftmost column of the clicked group, so the merged
            // upper caption is highlighted only when painting that column.
            bool highlight = ev.ColumnIndex == _lastClickedColumn;
            if (_completeGroups.TryGetValue(ev.ColumnIndex, out string value))
            {
                // Calculate new rectangle size for merged headers,
                // starting with values calculated by default drawing (e.g. base.OnCellPainting())
                int halfHeight = rectangle.Height / 2;
                bool singleRectangle = true;

                // Draw only if previous/current captions are different (multiline/merged header).
                if (ev.ColumnIndex > 0 && _completeGroups.TryGetValue(ev.ColumnIndex - 1, out string prevColunmText))
                {
                    // Create a join/multi rectangle.
                    singleRectangle = prevColunmText.Equals(value, StringComparison.InvariantCulture) != true;
                }

                // Row is covered by multiline header. It's time to extend one cell position (column-index) right.
                if (singleRectangle)
                {
                    Rectangle mergedRectangle = rectangle;

                    // Height is half of single cell by default, you need to correct row's/cell's height for multi-cell.
                    mergedRectangle.Height = halfHeight;

                    // The merged width is summed from the displayed widths of the following
                    // columns with the same caption, so the upper caption spans the whole run.
                    // Example: three 60-pixel columns in one group give a 180-pixel upper
                    // rectangle.
                    for (int colIndex = ev.ColumnIndex + 1; colIndex < Columns.Count; ++colIndex)
                    {
                        // Missing group/caption -- cannot compare captions (ranges & strings).
                        if (!_completeGroups.TryGetValue(colIndex, out string nextText))
                        {
                            break;
                        }

                        // There isn't split between captions when texts are the same.
                        if (nextText.Equals(value))
                        {
                            // cutOverflow is false so partly scrolled-out columns still count
                            // their full width.
                            var nextRectangle = GetCellDisplayRectangle(colIndex, -1, cutOverflow: false);
                            mergedRectangle.Width += nextRectangle.Width;
                            continue;
                        }
                        break;
                    }

                    // Paint two headers. Upper merged.
                    FillBackgroundOfRowHeader(ev.Graphics, mergedRectangle, ev.CellStyle, value,
                        isVerticalText: false, isHighlighted: highlight,
                        noLeftBorder: ev.ColumnIndex == 0);

                    // Lower as default.
                    highlight = false;
                }

                // Second line of header-cell.
                rectangle.Height = halfHeight;
                // The lower caption takes the bottom half. With an odd height, for example 41,
                // both halves are 20 pixels and one pixel row stays unpainted by this method.
                rectangle.Y += halfHeight;
            }

            // Paints lower or full-size cell header
            FillBackgroundOfRowHeader(ev.Graphics, rectangle, ev.CellStyle, text: title,
                isVerticalText: VerticalColumns.Contains(ev.ColumnIndex), isHighlighted: highlight,
                noLeftBorder: ev.ColumnIndex == 0);

            // Handled stops the default header rendering from drawing over the custom painting.
            ev.Handled = true;
        }

        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs ev)
        {
            base.OnCellMouseClick(ev);

            // Only header clicks in columns listed in SpinColumns are processed.
            if (ev.RowIndex != -1 || ev.ColumnIndex < 0 || !_clickableColumns.Contains(ev.ColumnIndex))
            {
                return;
            }

            // Grouped header: only the upper (group caption) part reacts.
            if (_completeGroups.TryGetValue(ev.ColumnIndex, out string value))
            {
                var cellRectangle = GetCellDisplayRectangle(ev.ColumnIndex, ev.RowIndex, cutOverflow: false);
                cellRectangle.Height /= 2;
                // ev.Y is relative to the cell, so clicks in the lower half of a grouped header
                // are ignored.
                if (cellRectangle.Height < ev.Y)
                {
                    return;
                }

                // Activate the leftmost column of the group.
                _lastClickedColumn = ev.ColumnIndex;
                // Walk left while the captions match, ignoring case, so the active column becomes
                // the first column of the group. The loop stops at index -1, which is never a key
                // in the dictionary.
                for (int i = ev.ColumnIndex - 1; _completeGroups.TryGetValue(i, out string nextLeftCaption); --i)
                {
                    if (!nextLeftCaption.Equals(value, StringComparison.InvariantCultureIgnoreCase))
                    {
                        break;
                    }
                    _lastClickedColumn = i;
                }
            }

            var handler = _clickedGroupHeader;
            if (handler != null)
            {
                // The event carries the clicked column, not the leftmost group column stored in
                // ActiveColumn.
                handler(this, new ColumnClickEventArgs2(ev.ColumnIndex));
            }

            // Redraw all highlights and text-marks.
            Invalidate();
        }

        /// <summary>
        /// Event data for ColumnClicked. ColumnIndex() returns the clicked column index.
        /// </summary>
        public class ColumnClickEventArgs2 : EventArgs
        {
            private int groupIndex = -1;

            public ColumnClickEventArgs2(int index)
            {
                groupIndex = index;
            }

            public int ColumnIndex()
            {
                return groupIndex;
            }
        }
    }
}
