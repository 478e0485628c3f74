/*
 * Defines a grid column whose cells must be SpinCell instances, and holds the flag that decides
 * whether those cells draw a button at their right edge. SpinCell's Paint and OnClick both check
 * IsSpinEnabled, and a click inside the button calls RaiseSpinClicked, which forwards the cell's
 * column and row to SpinClicked subscribers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Columns
{
    internal class SpinColumn : DataGridViewColumn
    {
        /// <summary>
        /// Defaults to false, so no button is painted and clicks are not forwarded until
        /// SetSpinEnabled(true) is called.
        /// </summary>
        private bool clickableButton = false;

        private EventHandler<DataGridViewCellEventArgs> _clickedCell;

        public override bool ReadOnly
        {
            get { return base.ReadOnly; }
            set
            {
                // Repaints only on a real change while attached to a grid, because SpinCell.Paint
                // skips the button for read-only columns and needs a repaint to hide or show it.
                if (value != base.ReadOnly && DataGridView != null)
                {
                    DataGridView.InvalidateColumn(Index);
                }
                base.ReadOnly = value;
            }
        }

        /// <summary>
        /// Whether the cells show a button on their right side. A click on it raises the SpinClicked event.
        /// </summary>
        public bool IsSpinEnabled()
        {
            return clickableButton;
        }

        public void SetSpinEnabled(bool value)
        {
            // Same pattern as ReadOnly: the column is invalidated so every cell repaints with or
            // without its button.
            if (value != clickableButton && DataGridView != null)
            {
                DataGridView.InvalidateColumn(Index);
            }
            clickableButton = value;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override DataGridViewCell CellTemplate
        {
            get { return base.CellTemplate; }
            set
            {
                // Ensure that the cell used for the template is a SpinCell.
                if (value == null || value is Cells.SpinCell)
                {
                    base.CellTemplate = value;
                }
                else
                {
                    throw new System.InvalidCastException(Localization.ResourceLookup.lty(356440));
                }
            }
        }

        protected internal void RaiseSpinClicked(int column, int row)
        {
            // Copying the field first means a handler removed between the null check and the call
            // cannot cause a null invocation.
            var handler = _clickedCell;
            if (handler != null)
            {
                handler(this, new DataGridViewCellEventArgs(column, row));
            }
        }

        public event EventHandler<DataGridViewCellEventArgs> SpinClicked
        {
            add
            {
                var handler = _clickedCell;
                EventHandler<DataGridViewCellEventArgs> original;
                EventHandler<DataGridViewCellEventArgs> newhandler;
                // Lock-free update: CompareExchange stores the combined delegate only if the field
                // still equals original; otherwise the loop retries with the value it found.
                do
                {
                    original = handler;
                    newhandler = (EventHandler<DataGridViewCellEventArgs>)Delegate.Combine(original, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _clickedCell, newhandler, original);
                } while ((object)handler != (object)original);
            }
            remove
            {
                var handler = _clickedCell;
                EventHandler<DataGridViewCellEventArgs> original;
                EventHandler<DataGridViewCellEventArgs> newhandler;
                do
                {
                    original = handler;
                    newhandler = (EventHandler<DataGridViewCellEventArgs>)Delegate.Remove(original, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _clickedCell, newhandler, original);
                } while ((object)handler != (object)original);
            }
        }

    }
}
