using System.Drawing;
using System.Windows.Forms;

namespace Cells
{
    internal class SpinCell : DataGridViewTextBoxCell
    {
        public override void PositionEditingControl(
        bool setLocation,
        bool setSize,
        Rectangle cellBounds,
        Rectangle cellClip,
        DataGridViewCellStyle cellStyle,
        bool singleVerticalBorderAdded,
        bool singleHorizontalBorderAdded,
        bool isFirstDisplayedColumn,
        bool isFirstDisplayedRow)
        {
            // Cut size of cell to show the button
            if (cellBounds.Width - cellBounds.Height > 10)
            {
                // The editing control is narrowed by the cell height, leaving a square area on the
                // right for the button. Example: a 100x22 cell gives an 78x22 editor.
                var newCellBounds = new Rectangle(cellBounds.X, cellBounds.Y, cellBounds.Width - cellBounds.Height, cellBounds.Height);
                base.PositionEditingControl(setLocation, setSize, newCellBounds, cellClip,
                    cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded,
                    isFirstDisplayedColumn, isFirstDisplayedRow);
            }
            else
            {
                base.PositionEditingControl(setLocation, setSize, cellBounds, cellClip,
                    cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded,
                    isFirstDisplayedColumn, isFirstDisplayedRow);
            }
        }

        protected override void Paint(Graphics g, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Default painting.
            base.Paint(g, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            // Row is in read mode/dependent column-cell
            if (this.ReadOnly || this.DataGridView.ReadOnly || this.OwningColumn.ReadOnly || !this.DataGridView.Enabled)
            {
                // Editing is unavailable in these states, so no button is shown.
                return;
            }

            // Something is wrong, grid is too small -> no place for button.
            if (cellBounds.Width - cellBounds.Height <= 10)
            {
                return;
            }

            // Only for column with set (visible) button
            var column = this.OwningColumn as Columns.SpinColumn;
            if (column == null || !column.IsSpinEnabled())
            {
                return;
            }

            // Try to locate a cursor in a cell area.
            var cursorPos = this.DataGridView.PointToClient(Control.MousePosition);
            // A square one pixel inside the right end of the cell. Example: cell at X=0, 100x22
            // gives a 20x20 button at X=79, Y=Y+1.
            var buttonRect = new Rectangle(cellBounds.X + cellBounds.Width - cellBounds.Height + 1,
                cellBounds.Y + 1, // Y position in a cell, shift 1 pixel
                cellBounds.Height - 2, cellBounds.Height - 2); // Add some space around button

            // Paint button.
            ButtonRenderer.DrawButton(g, buttonRect, Localization.ResourceLookup.lty(356636), cellStyle.Font, false,
                buttonRect.Contains(cursorPos) ? System.Windows.Forms.VisualStyles.PushButtonState.Hot : System.Windows.Forms.VisualStyles.PushButtonState.Normal);
        }

        protected override void OnMouseMove(DataGridViewCellMouseEventArgs ev)
        {
            base.OnMouseMove(ev);

            // Recalculate almost complete rectangle.
            var rect = this.DataGridView.GetCellDisplayRectangle(ev.ColumnIndex, ev.RowIndex, false);

            // Entire button size + some margins
            rect.Y -= rect.Height;
            // The repaint area is widened one cell height to the left and to the right, above and
            // below, so the previous hot button is redrawn in its normal state after the cursor
            // leaves.
            rect.X -= rect.Height;
            rect.Width += rect.Height;
            rect.Height *= 3;

            // Invalidate cells by refreshing selected rectangles only.
            this.DataGridView.Invalidate(rect);
        }

        protected override void OnClick(DataGridViewCellEventArgs ev)
        {
            base.OnClick(ev);

            // Row is in read mode/dependent column-cell
            if (this.ReadOnly || this.DataGridView.ReadOnly || this.OwningColumn.ReadOnly || !this.DataGridView.Enabled)
            {
                return;
            }

            // Try to locate a click in cell area.
            var rect = this.DataGridView.GetCellDisplayRectangle(ev.ColumnIndex, ev.RowIndex, false);
            var pos = this.DataGridView.PointToClient(Control.MousePosition);
            // Must match the button rectangle computed in Paint so that clicks hit exactly what is
            // drawn.
            var buttonRect = new Rectangle(rect.X + rect.Width - rect.Height + 1,
                rect.Y + 1, rect.Height - 2, rect.Height - 2); // Y pos in cell; add some margins

            // Click was not detected around.
            if (!buttonRect.Contains(pos))
            {
                return;
            }

            // Notify grid to handle this event.
            var column = this.OwningColumn as Columns.SpinColumn;
            if (column == null || !column.IsSpinEnabled())
            {
                return;
            }

            // The event is raised on the column, so subscribers receive the column as sender and
            // the cell coordinates in the event data.
            column.RaiseSpinClicked(ev.ColumnIndex, ev.RowIndex);
        }

        protected override object GetValue(int rowIndex)
        {
            var obj = base.GetValue(rowIndex);
            return obj;
        }

        protected override bool SetValue(int rowIndex, object value)
        {
            bool setCorrectValue = base.SetValue(rowIndex, value);
            return setCorrectValue;
        }
    }
}
