using System.Collections.Generic;

namespace RoadBed.Report
{
    /// <summary>
    /// Represents a document node, that configure a table.
    /// </summary>
    public class TableNode : DocumentNode
    {
        /// <summary>
        /// Default row height.
        /// </summary>
        public const int DefaultRowHeight = 20;

        /// <summary>
        /// Default column width.
        /// </summary>
        public const int DefaultColumnWidth = 100;

        /// <summary>
        /// Cells are stored in the order added; no check stops two cells from sharing or
        /// overlapping the same row and column.
        /// </summary>
        private List<CellNode> cells;
        private System.Drawing.Color color;
        /// <summary>
        /// Only columns given an explicit width appear here; every other column falls back to
        /// DefaultColumnWidth.
        /// </summary>
        private Dictionary<int, int> columnWidth;
        /// <summary>
        /// Only rows given an explicit height appear here; every other row falls back to
        /// DefaultRowHeight.
        /// </summary>
        private Dictionary<int, int> rowHeight;
        /// <summary>
        /// Grows from AddCell only and never shrinks, even if cells are added at higher indexes
        /// first.
        /// </summary>
        private int columnsCount;
        private int rowsCount;
        private TableNodeAlignment alignment;

        /// <summary>
        /// Constructs an instance of table node.
        /// </summary>
        internal TableNode() : base(DocumentNodeType.Table) 
        {
            // Color starts black and alignment centered; widths and heights start empty so all
            // defaults apply.
            cells = new List<CellNode>();
            color = System.Drawing.Color.Black;
            columnWidth = new Dictionary<int, int>();
            rowHeight = new Dictionary<int, int>();
            alignment = TableNodeAlignment.Center;
        }

        /// <summary>
        /// Adds new cell node to the specified table and returns it.
        /// </summary>
        /// <param name="row">Row index.</param>
        /// <param name="column">Column index.</param>
        /// <param name="text">Cell text.</param>
        /// <returns>Added cell node.</returns>
        public CellNode AddCell(int row, int column, string text)
        { return AddCell(row, column, 1, 1, text); }

        /// <summary>
        /// Adds new cell node to the specified table and returns it.
        /// </summary>
        /// <param name="row">Row index.</param>
        /// <param name="column">Column index.</param>
        /// <param name="text">Cell text.</param>
        /// <param name="textAlignment">Cell text alignment.</param>
        /// <returns>Added cell node.</returns>
        public CellNode AddCell(int row, int column, string text, TextAlignment textAlignment)
        { return AddCell(row, column, 1, 1, text, textAlignment); }

        /// <summary>
        /// Adds new cell node to the specified table and returns it.
        /// </summary>
        /// <param name="row">Row index.</param>
        /// <param name="column">Column index.</param>
        /// <param name="rows">Rows count.</param>
        /// <param name="columns">Columns count.</param>
        /// <param name="text">Cell text.</param>
        /// <returns>Added cell node.</returns>
        public CellNode AddCell(int row, int column, int rows, int columns, string text)
        { return AddCell(row, column, rows, columns, text, TextAlignment.LeftBottom); }

        /// <summary>
        /// Adds new cell node to the specified table and returns it.
        /// </summary>
        /// <param name="row">Row index.</param>
        /// <param name="column">Column index.</param>
        /// <param name="rows">Rows count.</param>
        /// <param name="columns">Columns count.</param>
        /// <param name="text">Cell text.</param>
        /// <param name="textAlignment">Cell text alignment.</param>
        /// <returns>Added cell node.</returns>
        public CellNode AddCell(int row, int column, int rows, int columns, string text, TextAlignment textAlignment)
        { return AddCell(row, column, rows, columns, text, textAlignment, System.Drawing.Color.Black); }

        /// <summary>
        /// Adds new cell node to the specified table and returns it.
        /// </summary>
        /// <param name="row">Row index.</param>
        /// <param name="column">Column index.</param>
        /// <param name="rows">Rows count.</param>
        /// <param name="columns">Columns count.</param>
        /// <param name="text">Cell text.</param>
        /// <param name="alignment">Cell text alignment.</param>
        /// <param name="color">Cell text foreground color.</param>
        /// <returns>Added cell node.</returns>
        public CellNode AddCell(int row, int column, int rows, int columns, string text, TextAlignment alignment, System.Drawing.Color color)
        {
            // Row, column and span values are passed through unchecked, so zero or negative spans
            // are accepted.
            CellNode node = new CellNode(row, column, rows, columns);
            //if new calculated rows count is greater than current rows count, update value
            rowsCount = rowsCount < row + rows ? row + rows : rowsCount;
            //if new calculated columns count is greater than current columns count, update value
            columnsCount = columnsCount < column + columns ? column + columns : columnsCount;
            // The counts above are one past the last covered index: a cell at row 3 spanning 2
            // rows gives at least 5 rows. A negative index or span can leave the counts unchanged,
            // and very large values can overflow the sum.
            node.Alignment = alignment;
            // This color belongs to the cell and is separate from the table's Color.
            node.Color = color;
            node.Text = text;
            // Widths and heights are not touched here, so new columns and rows use the defaults
            // until they are set.
            cells.Add(node);
            return node;
        }

        /// <summary>
        /// Gets the column width of specified column of this table.
        /// </summary>
        /// <param name="column">Column index.</param>
        /// <returns>Column width.</returns>
        public int ColumnWidth(int column) 
        { int value; if (columnWidth.TryGetValue(column, out value)) { return value; } return DefaultColumnWidth; }
        
        /// <summary>
        /// Sets the column width of specified column of this table.
        /// </summary>
        /// <param name="column">Column index.</param>
        /// <param name="value">Column width.</param>
        public void ColumnWidth(int column, int value) 
        { int __value; if (columnWidth.TryGetValue(column, out __value)) { columnWidth[column] = value; return; } columnWidth.Add(column, value);  }

        /// <summary>
        /// Gets the row height of specified row of this table.
        /// </summary>
        /// <param name="row">Row index.</param>
        /// <returns>Row height.</returns>
        public int RowHeight(int row) 
        { int value; if (rowHeight.TryGetValue(row, out value)) { return value; } return DefaultRowHeight; }
        
        /// <summary>
        /// Sets the row height of specified row of this table.
        /// </summary>
        /// <param name="row">Row index.</param>
        /// <param name="value">Row height.</param>
        public void RowHeight(int row, int value) 
        { int __value; if (rowHeight.TryGetValue(row, out __value)) { rowHeight[row] = value; return; } rowHeight.Add(row, value);  }

        /// <summary>
        /// Gets or sets the text color.
        /// </summary>
        public System.Drawing.Color Color { get { return color; } set { color = value; } }

        /// <summary>
        /// Gets the readonly list of cells.
        /// </summary>
        public IEnumerable<CellNode> Nodes { get { return cells; } }

        /// <summary>
        /// Gets the rows count.
        /// </summary>
        public int RowsCount { get { return rowsCount; } }

        /// <summary>
        /// Gets the columns count.
        /// </summary>
        public int ColumnsCount { get { return columnsCount; } }

        /// <summary>
        /// Gets or sets the table alignment.
        /// </summary>
        public TableNodeAlignment Alignment { get { return alignment; } set { alignment = value; } }
    }
}
