/*
 * Draws a ReportDocument's text and table nodes into a scrolling control at screen resolution.
 * Layout runs lazily: setting Document or resizing marks it stale, and the next paint calls
 * UpdateScrollBars. That pass measures every node, grows table rows so wrapped cell text fits,
 * caches per-table widths and row heights, and sets the scroll extent. OnPaint then walks the
 * nodes in the same order, stacks them downward from a margin, and reads cell rectangles from
 * those caches. Point values from the document become pixels through the cached horizontal DPI.
 */
using RoadBed.Report.Export;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RoadBed.Report.Controls {
    public class ReportDocumentViewer : ScrollableControl {
        /// <summary>
        /// Gap in pixels around the content and below each table; it is counted twice in the total
        /// size, once per side.
        /// </summary>
        private const int c_margin = 5;

        /// <summary>
        /// Horizontal DPI, read once on first use and kept for the control's life; it converts
        /// vertical sizes too.
        /// </summary>
        private float? m_dpiX;
        private ReportDocument m_document;
        /// <summary>
        /// Content extent from the last layout, margins included; paint uses its width to size text
        /// lines and to place aligned tables.
        /// </summary>
        private Size m_totalSize;
        /// <summary>
        /// Set when the document or size changes; the next paint reruns layout before drawing.
        /// </summary>
        private bool m_updateScrollBars;
        /// <summary>
        /// Pixel width of each table from the last layout, keyed by node instance.
        /// </summary>
        private Dictionary<TableNode, int> m_widths;
        /// <summary>
        /// Pixel height of each row per table after wrap growth; negative entries stay negative and
        /// are measured by absolute value.
        /// </summary>
        private Dictionary<TableNode, int[]> m_heights;

        /// <summary>
        /// Width starts at the client width minus both margins, so content never lays out narrower
        /// than the view. Each text line and table may then widen it and adds its own height.
        /// </summary>
        void UpdateScrollBars(Graphics g) {
            m_totalSize = new Size(ClientSize.Width - 2 * c_margin, 0);
            m_widths.Clear();
            m_heights.Clear();
            using (Font boldFont = new Font(Font, FontStyle.Bold)) {
                foreach (DocumentNode node in m_document.Nodes) {
                    if (node is TextNode) {
                        TextNode textNode = (TextNode)node;
                        string text = textNode.Text == string.Empty ? "Text" : textNode.Text; // Text will be the dummy text required for height
                        Font font = textNode.Bold ? boldFont : Font;
                        Size size = g.MeasureString(text, font).ToSize();
                        m_totalSize.Width = Math.Max(size.Width, m_totalSize.Width);
                        // LineSpacing above 1 adds just the measured height; at 1 or below the
                        // height is scaled down, e.g. LineSpacing 0.5 on a 20-pixel line adds 20 +
                        // (int)(20 * -0.5) = 10.
                        float lineSpacing = textNode.LineSpacing - 1;
                        m_totalSize.Height = lineSpacing > 0 ? m_totalSize.Height + size.Height : m_totalSize.Height + size.Height + (int)(size.Height * lineSpacing);
                    }
                    if (node is TableNode) {
                        TableNode tableNode = (TableNode)node;
                        int[] rows = new int[tableNode.RowsCount];
                        // Dictionary.Add throws if the same TableNode instance occurs twice in the
                        // document.
                        m_heights.Add(tableNode, rows);
                        for (int r = 0; r < tableNode.RowsCount; r++) {
                            // Row heights start from the document values converted to pixels; a
                            // negative value keeps its sign, which marks a row this pass never
                            // grows.
                            rows[r] = DpiToPixel(tableNode.RowHeight(r));
                        }
                        // Each cell may raise the non-negative rows it spans so that its text,
                        // wrapped to the spanned column width, fits.
                        foreach (CellNode cell in tableNode.Nodes) {
                            // totalHeight sums the negative rows, so it is zero or below;
                            // totalActualHeight and heightCount cover only the rows that may grow.
                            int totalHeight = 0, totalActualHeight = 0, heightCount = 0;
                            for (int r = 0; r < cell.Rows; r++) {
                                int rowHeight = rows[cell.Row + r];
                                if (rowHeight < 0) {
                                    totalHeight += rowHeight;
                                } else {
                                    totalActualHeight += rowHeight;
                                    heightCount++;
                                }
                            }
                            // A cell that spans only negative rows is left as it is.
                            if (heightCount > 0) {
                                int width = CalculateWidth(tableNode, cell.Column, cell.Column + cell.Columns);
                                Font font = cell.Bold ? boldFont : Font;
                                SizeF size = g.MeasureString(cell.Text, font);
                                // Growth is tried when the text is wider than the span or when
                                // every growable row has zero height.
                                if (width < size.Width || totalActualHeight == 0) {
                                    // Estimates the wrapped line count as the width ratio rounded
                                    // up plus one spare line, e.g. text 250 wide in a 100-wide
                                    // span with line height 15 gives (3 + 1) * 15 = 60.
                                    double height = (Math.Ceiling(size.Width / width) + 1) * size.Height;
                                    if (height > totalActualHeight) {
                                        // Shares the needed height among the growable rows and
                                        // adds 4 pixels of padding; subtracting the non-positive
                                        // totalHeight adds the negative rows' magnitude. E.g. 60
                                        // over two rows of 20 gives 60 / 2 + 4 = 34, so both rows
                                        // become 34.
                                        int rowHeight = (int)((height - totalHeight) / heightCount) + 4;
                                        for (int r = 0; r < cell.Rows; r++) {
                                            int rowHeight1 = rows[cell.Row + r];
                                            if (rowHeight1 >= 0) {
                                                // Rows only ever grow here, so a row shared by
                                                // several cells ends at the largest demand.
                                                rows[cell.Row + r] = Math.Max(rowHeight1, rowHeight);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Table width and height are taken after every cell is processed, so they
                        // reflect the grown rows.
                        int w = CalculateWidth(tableNode, 0, tableNode.ColumnsCount);
                        int h = CalculateHeight(tableNode, 0, tableNode.RowsCount);
                        m_widths.Add(tableNode, w);
                        m_totalSize.Width = Math.Max(w, m_totalSize.Width);
                        m_totalSize.Height += h + c_margin;
                    }
                }
            }
            // Margins for both sides are added last, and AutoScrollMinSize then sizes the
            // scrollable area to this extent.
            m_totalSize.Width += 2 * c_margin;
            m_totalSize.Height += 2 * c_margin;
            AutoScrollMinSize = m_totalSize;
            m_updateScrollBars = false;
        }

        /// <summary>
        /// Creates a Graphics only on the first read; later reads return the cached value.
        /// </summary>
        protected float DpiX {
            get {
                if (!m_dpiX.HasValue) {
                    using (Graphics g = CreateGraphics()) {
                        m_dpiX = g.DpiX;
                    }
                }
                return m_dpiX.Value;
            }
        }

        public ReportDocumentViewer() {
            m_widths = new Dictionary<TableNode, int>();
            m_heights = new Dictionary<TableNode, int[]>();
            AutoScroll = true;
            DoubleBuffered = true;
        }

        /// <summary>
        /// Converts a point value to pixels as DPI (cast to int first) times the value over 72 in
        /// integer math, so 10 at 96 DPI gives 960 / 72 = 13.
        /// </summary>
        private int DpiToPixel(int dpi) {
            return (int)DpiX * dpi / 72;
        }

        /// <summary>
        /// Sums the absolute pixel heights of rows from start up to end (exclusive) from the layout
        /// cache; a table not yet measured gives 0.
        /// </summary>
        private int CalculateHeight(TableNode node, int start, int end) {
            int result = 0;
            int[] rows;
            if (m_heights.TryGetValue(node, out rows)) {
                for (int i = start; i < end; i++) {
                    result += Math.Abs(rows[i]);
                }
            }
            return result;
        }

        /// <summary>
        /// Sums the pixel widths of columns from start up to end (exclusive), converting from the
        /// document on each call; nothing is cached.
        /// </summary>
        private int CalculateWidth(TableNode node, int start, int end) {
            int result = 0;
            for (int i = start; i < end; i++) {
                result += DpiToPixel(node.ColumnWidth(i));
            }
            return result;
        }

        /// <summary>
        /// Maps the nine text alignments to horizontal and vertical StringFormat settings; any
        /// other value keeps the new StringFormat's defaults.
        /// </summary>
        private StringFormat GetAlignment(TextAlignment alignment) {
            StringFormat result = new StringFormat();
            switch (alignment) {
                case TextAlignment.CenterMiddle:
                    result.Alignment = StringAlignment.Center;
                    result.LineAlignment = StringAlignment.Center;
                    break;
                case TextAlignment.CenterBottom:
                    result.Alignment = StringAlignment.Center;
                    result.LineAlignment = StringAlignment.Far;
                    break;
                case TextAlignment.RightTop:
                    result.Alignment = StringAlignment.Far;
                    result.LineAlignment = StringAlignment.Near;
                    break;
                case TextAlignment.RightMiddle:
                    result.Alignment = StringAlignment.Far;
                    result.LineAlignment = StringAlignment.Center;
                    break;
                case TextAlignment.RightBottom:
                    result.Alignment = StringAlignment.Far;
                    result.LineAlignment = StringAlignment.Far;
                    break;
                case TextAlignment.LeftTop:
                    result.Alignment = StringAlignment.Near;
                    result.LineAlignment = StringAlignment.Near;
                    break;
                case TextAlignment.LeftMiddle:
                    result.Alignment = StringAlignment.Near;
                    result.LineAlignment = StringAlignment.Center;
                    break;
                case TextAlignment.LeftBottom:
                    result.Alignment = StringAlignment.Near;
                    result.LineAlignment = StringAlignment.Far;
                    break;
                case TextAlignment.CenterTop:
                    result.Alignment = StringAlignment.Center;
                    result.LineAlignment = StringAlignment.Near;
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// Fills the whole area with the system window colour before content is drawn.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e) {
            base.OnPaintBackground(e);
            e.Graphics.Clear(SystemColors.Window);
        }

        /// <summary>
        /// Draws nothing when there is no document.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            if (m_document != null) {
                // Layout uses this paint's Graphics and runs before any cached size is read below.
                if (m_updateScrollBars) {
                    UpdateScrollBars(e.Graphics);
                }
                Graphics g = e.Graphics;
                // Shifts drawing by the scroll offset held in DisplayRectangle, so the rest of the
                // method works in content coordinates.
                g.TranslateTransform(DisplayRectangle.X, DisplayRectangle.Y);
                int x = c_margin, y = c_margin;
                using (Font boldFont = new Font(Font, FontStyle.Bold)) {
                    int fontHeight = Font.Height;
                    foreach (DocumentNode node in m_document.Nodes) {
                        switch (node.NodeType) {
                            case DocumentNodeType.Text:
                                TextNode text = (TextNode)node;
                                // Empty text draws nothing but still takes up a line of height
                                // below.
                                if (text.Text.Length > 0) {
                                    using (SolidBrush brush = new SolidBrush(text.Color)) {
                                        // Each text node gets one font-height line reaching to the
                                        // content width, aligned within it.
                                        Rectangle r = new Rectangle(x, y, m_totalSize.Width - x, Font.Height);
                                        StringFormat format = GetAlignment(text.Alignment);
                                        Font font = text.Bold ? boldFont : Font;
                                        g.DrawString(text.Text, font, brush, r, format);
                                    }
                                }
                                float lineSpacing = text.LineSpacing - 1;
                                // Advances by the same LineSpacing rule as layout, but uses the
                                // font height instead of the measured text height.
                                y = lineSpacing > 0 ? y + fontHeight : y + fontHeight + (int)(fontHeight * lineSpacing);
                                break;
                            case DocumentNodeType.Table:
                                TableNode table = (TableNode)node;
                                int h = 0;
                                int xx;
                                // Sets the table's x offset in the content from its cached width:
                                // Left gives 0, Center half the spare width, Right all of it, and
                                // an unmeasured table starts at 0. E.g. content 500 and table 300
                                // with Center gives 100.
                                if (m_widths.TryGetValue(table, out xx)) {
                                    switch (table.Alignment) {
                                        case TableNodeAlignment.Left:
                                            xx = 0;
                                            break;
                                        case TableNodeAlignment.Center:
                                            xx = (m_totalSize.Width - xx) / 2;
                                            break;
                                        case TableNodeAlignment.Right:
                                            xx = m_totalSize.Width - xx;
                                            break;
                                        default:
                                            break;
                                    }
                                } else {
                                    xx = 0;
                                }
                                using (Pen pen = new Pen(table.Color)) {
                                    foreach (CellNode cell in table.Nodes) {
                                        // The cell rectangle comes from prefix sums of column
                                        // widths and row heights, so a spanning cell covers all
                                        // its columns and rows.
                                        int xxx = xx + CalculateWidth(table, 0, cell.Column);
                                        int yy = CalculateHeight(table, 0, cell.Row);
                                        int width = CalculateWidth(table, cell.Column, cell.Column + cell.Columns);
                                        int height = CalculateHeight(table, cell.Row, cell.Row + cell.Rows);
                                        Rectangle rect = new Rectangle(x + xxx, y + yy, width, height);
                                        // All draws a single rectangle; otherwise each flagged
                                        // side is drawn as a separate line.
                                        if (cell.Borders == CellBorders.All) {
                                            g.DrawRectangle(pen, rect);
                                        } else {
                                            if ((cell.Borders & CellBorders.Left) == CellBorders.Left) {
                                                g.DrawLine(pen, rect.Left, rect.Top, rect.Left, rect.Bottom);
                                            }
                                            if ((cell.Borders & CellBorders.Right) == CellBorders.Right) {
                                                g.DrawLine(pen, rect.Right, rect.Top, rect.Right, rect.Bottom);
                                            }
                                            if ((cell.Borders & CellBorders.Top) == CellBorders.Top) {
                                                g.DrawLine(pen, rect.Left, rect.Top, rect.Right, rect.Top);
                                            }
                                            if ((cell.Borders & CellBorders.Bottom) == CellBorders.Bottom) {
                                                g.DrawLine(pen, rect.Left, rect.Bottom, rect.Right, rect.Bottom);
                                            }
                                        }
                                        // h keeps the lowest cell bottom, which sets how far the
                                        // next node moves down.
                                        h = Math.Max(h, yy + height);
                                        if (cell.Text.Length > 0) {
                                            StringFormat format = GetAlignment(cell.Alignment);
                                            Font font = cell.Bold ? boldFont : Font;
                                            using (SolidBrush brush = new SolidBrush(cell.Color)) {
                                                // Text is aligned inside the cell rectangle, and
                                                // DrawString wraps it within those bounds.
                                                g.DrawString(cell.Text, font, brush, rect, format);
                                            }
                                        }
                                    }
                                }
                                y += h + c_margin;
                                break;
                            default:
                                // Node types other than text and table stop painting with an
                                // exception, while layout simply skips them.
                                throw new NotSupportedException();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Layout depends on the client width, so a resize marks it stale and queues a repaint.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e) {
            base.OnSizeChanged(e);
            m_updateScrollBars = true;
            Invalidate();
        }

        public ReportDocument Document {
            get { return m_document; }
            // Marks layout stale and repaints at once through Refresh, which runs layout in
            // OnPaint. Null is accepted and leaves the view empty.
            set {
                m_document = value;
                m_updateScrollBars = true;
                Refresh();
            }
        }
    }
}
