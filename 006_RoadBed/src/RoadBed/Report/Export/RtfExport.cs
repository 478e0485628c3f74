/*
 * Turns a ReportDocument into RTF text and writes it to a file. Export builds the body first, node
 * by node: text nodes become paragraph groups and tables become rows of cells, and each colour is
 * added to a list as it is met. Only then does Write put the header, font table and colour table
 * ahead of that body, because colour indices are known only once the body is done. Point sizes
 * become twips, and every character is written as a Unicode escape.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Diagnostics;

namespace RoadBed.Report.Export {
    public class RtfExport {
        /// <summary>
        /// Format strings for RTF control words; the {0:d} and {0} slots take indices, twips or
        /// alignment letters.
        /// </summary>
        const char c_openBracket = '{';
        const char c_closeBracket = '}';
        const string c_color = @"\cf{0:d}";
        const string c_alignment = @"\q{0}";
        const string c_bold = @"\b";
        const string c_bold_off = @"\b0";
        const string c_unicode = @"\u{0:d}?";
        const string c_red = @"\red{0:d}";
        const string c_green = @"\green{0:d}";
        const string c_blue = @"\blue{0:d}";
        const string c_color_table = @"\colortbl";
        const string c_paragraph = @"\par";
        const string c_table = @"\trowd";
        const string c_cell = @"\cellx{0:d}";
        const string c_intbl = @"\intbl";
        const string c_cell_end = @"\cell";
        const string c_row = @"\row";
        const string c_text = @"\pard";
        const string c_clbrdrt = @"\clbrdrt";
        const string c_clbrdrb = @"\clbrdrb";
        const string c_clbrdrl = @"\clbrdrl";
        const string c_clbrdrr = @"\clbrdrr";
        const string c_clbrdrs = @"\brdrs\brdrw1";
        const string c_clbrdrtb = @"\brdrtb";
        const string c_clmrg = @"\clmrg";
        const string c_clvertalt = @"\clvertalt";
        const string c_clvertalc = @"\clvertalc";
        const string c_clvertalb = @"\clvertalb";
        const string c_fontsize = @"\fs{0}";
        const string c_row_height = @"\trrh{0:d}";
        const string c_row_alignment = @"\trq{0}";
        const string c_line_spacing = @"\sa0\sl{0:d}\slmult1";

        /// <summary>
        /// The document being exported; Export sets it before Write runs.
        /// </summary>
        private ReportDocument m_report;
        /// <summary>
        /// Colours in first-use order; a colour's position is the index written after \cf and its
        /// place in the colour table.
        /// </summary>
        private List<Color> m_colors;

        /// <summary>
        /// Returns the existing index for a colour already seen, found by linear search, or appends
        /// the colour; e.g. black, then red, then black gives 0, 1, 0.
        /// </summary>
        private int RegisterColor(Color color) {
            int result = m_colors.IndexOf(color);
            if (result < 0) {
                result = m_colors.Count;
                m_colors.Add(color);
            }
            return result;
        }

        /// <summary>
        /// RTF paragraph alignment covers only the horizontal part, and vertical alignment goes to
        /// the table cell settings instead. Unlisted values give j (justified).
        /// </summary>
        private char GetAlignment(TextAlignment alignment) {
            switch (alignment) {
                case TextAlignment.LeftTop:
                case TextAlignment.LeftMiddle:
                case TextAlignment.LeftBottom:
                    return 'l';
                case TextAlignment.CenterTop:
                case TextAlignment.CenterMiddle:
                case TextAlignment.CenterBottom:
                    return 'c';
                case TextAlignment.RightTop:
                case TextAlignment.RightMiddle:
                case TextAlignment.RightBottom:
                    return 'r';
                default:
                    return 'j';
            }
        }

        /// <summary>
        /// Appends the run formatting, then the text. Line spacing is 12 points times the factor,
        /// in twips, e.g. 1.5 gives (int)18 * 20 = 360; font size is fixed at 20 half-points, which
        /// is 10 points.
        /// </summary>
        private void Write(StringBuilder builder, string text, Color color, TextAlignment alignment, bool bold, float lineSpacing) {
            int index = RegisterColor(color);
            builder.AppendFormat(c_color, index);
            builder.AppendFormat(c_line_spacing, DpiToTwip((int)(12 * lineSpacing)));
            builder.AppendFormat(c_alignment, GetAlignment(alignment));
            builder.AppendFormat(c_fontsize, 20);
            // Table cells share one group, so bold is switched off again for a cell that is not bold.
            builder.Append(bold ? c_bold : c_bold_off);
            // Each character goes out as its UTF-16 code unit with ? as the fallback, so the
            // output text stays ASCII.
            foreach (char ch in text) {
                builder.AppendFormat(c_unicode, Convert.ToUInt32(ch)); // support foreign charactes over Unicode
            }
        }

        /// <summary>
        /// Each text node gets its own braced group, so its colour and bold settings end with the
        /// paragraph.
        /// </summary>
        private void Write(StringBuilder builder, TextNode node) {
            builder.Append(c_openBracket);
            Write(builder, node.Text, node.Color, node.Alignment, node.Bold, node.LineSpacing);
            builder.Append(c_paragraph);
            builder.Append(c_closeBracket);
        }

        /// <summary>
        /// Converts points to twips at 20 twips per point, so 72 becomes 1440.
        /// </summary>
        private int DpiToTwip(int dpi) {
            return dpi * 20;
        }

        /// <summary>
        /// Builds a RowsCount by ColumnsCount grid in which every slot a cell spans holds that cell
        /// and its slice of text for that row. A cell spanning several rows is written as one RTF
        /// cell per row, so its text is split across them here. Every slot must be covered by some
        /// cell, because the table writer reads each slot's cell.
        /// </summary>
        private KeyValuePair<CellNode, string>[,] CreateCellNodeTable(TableNode table) {
            // Populate a table grid with cell nodes
            KeyValuePair<CellNode, string>[,] cells = new KeyValuePair<CellNode, string>[table.RowsCount, table.ColumnsCount];
            StringBuilder lineBuilder = new StringBuilder();
            foreach (CellNode cn in table.Nodes) {
                // Calculate the text in each row, splitting wherever it's too long
                string[] rows = new string[cn.Rows];
                // Words are split on spaces and spread greedily, aiming at the text length divided
                // by the row count per row, with spaces not counted.
                if (cn.Rows > 1) {
                    string[] lines = cn.Text.Split(new char[] { ' ' });
                    int lineLength = cn.Text.Length / cn.Rows;
                    int pre = 0;
                    // When there are fewer words than rows, pre shifts the first filled row:
                    // middle alignment centres the words and bottom alignment pushes them to the
                    // last rows; rows before pre stay null.
                    switch (cn.Alignment) {
                        case TextAlignment.LeftTop:
                        case TextAlignment.CenterTop:
                        case TextAlignment.RightTop:
                            pre = 0;
                            break;
                        case TextAlignment.LeftMiddle:
                        case TextAlignment.CenterMiddle:
                        case TextAlignment.RightMiddle:
                            pre = lines.Length < cn.Rows ? (cn.Rows - lines.Length) / 2 : 0;
                            break;
                        case TextAlignment.LeftBottom:
                        case TextAlignment.CenterBottom:
                        case TextAlignment.RightBottom:
                            pre = lines.Length < cn.Rows ? cn.Rows - lines.Length : 0;
                            break;
                        default:
                            break;
                    }
                    if (lines.Length > 1) {
                        int lineIndex = 0;
                        // E.g. aa bb cc dd over 2 rows aims at 11 / 2 = 5: row 0 takes aa bb (4),
                        // cc would make 6 so it moves on, and the last row takes cc dd.
                        for (int r = pre; r < cn.Rows; r++) {
                            lineBuilder.Length = 0;
                            int rowLen = 0;
                            // The last row keeps taking words until none remain, so no text is
                            // dropped; earlier rows may end up empty if the words run out.
                            for (; (rowLen < lineLength || r == cn.Rows - 1) && lineIndex < lines.Length; lineIndex++) {
                                string line = lines[lineIndex];
                                if (lineBuilder.Length > 0) {
                                    if (r < cn.Rows - 1 && rowLen + line.Length > lineLength) {
                                        // Push line into next row as row is full and this last line caused it to be too long.
                                        break;
                                    } else {
                                        lineBuilder.Append(' ');
                                    }
                                }
                                lineBuilder.Append(line);
                                rowLen += line.Length;
                            }
                            rows[r] = lineBuilder.ToString();
                        }
                    } else {
                        // A single word cannot be split, so it goes whole into the first filled
                        // row.
                        rows[pre] = cn.Text;
                    }
                } else {
                    rows[0] = cn.Text;
                }
                // Every column of the span gets the same row text, but only the span's first
                // column is written out.
                for (int r = 0; r < cn.Rows; r++) {
                    for (int c = 0; c < cn.Columns; c++) {
                        cells[cn.Row + r, cn.Column + c] = new KeyValuePair<CellNode, string>(cn, rows[r]);
                    }
                }
            }
            return cells;
        }

        /// <summary>
        /// Writes the table as one group of RTF rows. Each row first declares its cells' formats
        /// and right edges, then their contents, then ends with \row.
        /// </summary>
        private void Write(StringBuilder builder, TableNode node) {
            KeyValuePair<CellNode, string>[,] cells = CreateCellNodeTable(node);
            builder.Append(c_openBracket); // Start Table {
            for (int r = 0; r < node.RowsCount; r++) {
                builder.Append(c_table); // Start row/table line
                // Row height is in twips from the document's points, and the alignment letter
                // places the whole row.
                builder.AppendFormat(c_row_height, DpiToTwip(node.RowHeight(r))); // Row height
                switch (node.Alignment) {
                    case TableNodeAlignment.Left:
                        builder.AppendFormat(c_row_alignment, 'l');
                        break;
                    case TableNodeAlignment.Center:
                        builder.AppendFormat(c_row_alignment, 'c');
                        break;
                    case TableNodeAlignment.Right:
                        builder.AppendFormat(c_row_alignment, 'r');
                        break;
                    default:
                        break;
                }
                // width is not reset per cell: it runs along the row and gives each \cellx its
                // right edge. E.g. columns of 50 and 30 points give 1000, then 1600.
                int width = 0;
                for (int c = 0; c < node.ColumnsCount; c++) {
                    CellNode cn = cells[r, c].Key;
                    // Only the first column of a span defines a cell, so a spanned cell becomes
                    // one wider RTF cell.
                    if (cn.Column == c) {
                        switch (cn.Alignment) {
                            case TextAlignment.LeftTop:
                            case TextAlignment.CenterTop:
                            case TextAlignment.RightTop:
                                builder.Append(c_clvertalt);
                                break;
                            case TextAlignment.LeftMiddle:
                            case TextAlignment.CenterMiddle:
                            case TextAlignment.RightMiddle:
                                builder.Append(c_clvertalc);
                                break;
                            case TextAlignment.LeftBottom:
                            case TextAlignment.CenterBottom:
                            case TextAlignment.RightBottom:
                                builder.Append(c_clvertalb);
                                break;
                            default:
                                break;
                        }
                        // Cell Borders
                        if ((cn.Borders & CellBorders.Bottom) == CellBorders.Bottom && r == cn.Row + cn.Rows - 1) {
                            builder.Append(c_clbrdrb);
                            builder.Append(c_clbrdrs);
                        }
                        if ((cn.Borders & CellBorders.Top) == CellBorders.Top && r == cn.Row) {
                            builder.Append(c_clbrdrt);
                            builder.Append(c_clbrdrs);
                        }
                        if ((cn.Borders & CellBorders.Left) == CellBorders.Left) {
                            builder.Append(c_clbrdrl);
                            builder.Append(c_clbrdrs);
                        }
                        if ((cn.Borders & CellBorders.Right) == CellBorders.Right) {
                            builder.Append(c_clbrdrr);
                            builder.Append(c_clbrdrs);
                        }
                        // Cell Width, same as the table node column width.  We do this in the RTF export to get around the issue where text wraps even when it fits
                        for (int i = 0; i < cn.Columns; i++) {
                            width += DpiToTwip(node.ColumnWidth(c + i));
                        }
                        builder.Append(string.Format(c_cell, width));
                        builder.AppendLine();
                    }
                }
                for (int c = 0; c < node.ColumnsCount; c++) {
                    KeyValuePair<CellNode, string> cell = cells[r, c];
                    if (cell.Key.Column == c) {
                        // Contents follow in the same column order as the definitions, and each
                        // starts a fresh table paragraph.
                        builder.Append(c_text);
                        builder.Append(c_intbl);
                        // Rows left null by the text split become empty cells; cells pass line
                        // spacing 0, so \sl0 is written.
                        if (cell.Value != null) {
                            Write(builder, cell.Value, cell.Key.Color, cell.Key.Alignment, cell.Key.Bold, 0);
                        }
                        builder.Append(c_cell_end);
                    }
                }
                builder.Append(c_row); // End row
                builder.AppendLine();
            }
            // \pard after the last row resets the paragraph settings, so what follows is not read
            // as part of the table.
            builder.Append(c_text);
            builder.Append(c_closeBracket);
        }

        /// <summary>
        /// Writes a one-entry font table whose font is number 0, which \deff0 in the header selects
        /// as the default.
        /// </summary>
        private void Write(StringBuilder builder) {
            // Just assume this is our default RTF font
            builder.Append(@"{\fonttbl{\f0\fbidis\fnil\fcharset1257 Tahoma;}}");
        }

        /// <summary>
        /// Entries are written in list order, each ended by a semicolon, so entry i matches index i
        /// from RegisterColor.
        /// </summary>
        private void Write(StringBuilder builder, List<Color> colors) {
            builder.Append(c_openBracket);
            builder.Append(c_color_table);
            for (int i = 0; i < colors.Count; i++) {
                Color c = colors[i];
                builder.AppendFormat(c_red, c.R);
                builder.AppendFormat(c_green, c.G);
                builder.AppendFormat(c_blue, c.B);
                builder.Append(';');
            }
            builder.Append(c_closeBracket);
        }

        /// <summary>
        /// The body is built before the header because the colour table is complete only after
        /// every node has registered its colours. Nodes other than text and table are skipped.
        /// </summary>
        private string Write() {
            StringBuilder builder = new StringBuilder();
            foreach(DocumentNode node in m_report.Nodes) {
                if (node.NodeType == DocumentNodeType.Text) {
                    Write(builder, (TextNode)node);
                    builder.AppendLine();
                }
                if (node.NodeType == DocumentNodeType.Table) {
                    Write(builder, (TableNode)node);
                    builder.AppendLine();
                }
            }
            StringBuilder result = new StringBuilder();
            result.Append(c_openBracket);
            result.AppendLine(@"\rtf1\ansi\ansicpg1252\deff0");
            Write(result);
            result.AppendLine();
            Write(result, m_colors);
            result.AppendLine();
            result.Append(builder.ToString());
            result.Append(c_closeBracket);
            return result.ToString();
        }

        /// <summary>
        /// Uses a fresh exporter per call, so colours never carry over between exports;
        /// FileMode.Create replaces any existing file.
        /// </summary>
        public static void Export(string fileName, ReportDocument document, bool open) {
            RtfExport export = new RtfExport();
            export.m_report = document;
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                using (BinaryWriter sw = new BinaryWriter(fs))
                {
                    // Encoding.Default converts with the system's default encoding; the string
                    // holds only control words, escapes, digits and punctuation.
                    sw.Write(Encoding.Default.GetBytes(export.Write()));
                }
            }
            // When open is set, the path is passed to Process.Start so the system opens the file.
            if (open) {
                Process.Start(fileName);
            }
        }

        /// <summary>
        /// Starts with an empty colour list, which Write fills.
        /// </summary>
        public RtfExport() {
            m_colors = new List<Color>();
        }
    }
}
