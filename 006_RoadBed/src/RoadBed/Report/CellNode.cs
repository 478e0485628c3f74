/*
 * Holds one table cell: its grid position, how many rows and columns it spans, and its text,
 * colour, weight and borders. Defaults are empty text, black, not bold, all borders, and the
 * LeftBottom alignment from the base.
 */
using System.Drawing;

namespace RoadBed.Report {
    public class CellNode : AlignedNode {
        int m_row;
        int m_column;
        int m_rows;
        int m_columns;
        string m_text;
        Color m_color;
        bool m_bold;
        CellBorders m_borders;
        /// <summary>
        /// Row and column are zero-based grid indices in the owning table. The viewer and exporter
        /// index arrays with Row plus Rows and Column plus Columns, so a span must fit inside the
        /// table.
        /// </summary>
        internal CellNode(int row, int column, int rows, int columns)
            : base(DocumentNodeType.Cell) {
            m_text = string.Empty;
            m_color = Color.Black;
            m_borders = CellBorders.All;
            m_row = row;
            m_column = column;
            m_rows = rows;
            m_columns = columns;
        }
        public string Text {
            get { return m_text; }
            set { m_text = value; }
        }
        public int Row { get { return m_row; } }
        public int Column { get { return m_column; } }
        public int Rows { get { return m_rows; } }
        public int Columns { get { return m_columns; } }
        public CellBorders Borders {
            get { return m_borders; }
            set { m_borders = value; }
        }
        public Color Color {
            get { return m_color; }
            set { m_color = value; }
        }
        public bool Bold {
            get { return m_bold; }
            set { m_bold = value; }
        }
    }
}
