using System;
using System.Collections.Generic;

namespace RoadBed.Report
{
    /// <summary>
    /// Represents a report document class, that consists of many reports.
    /// </summary>
    public class ReportDocument : IDisposable
    {
        /// <summary>
        /// Nodes are kept in insertion order, which is the order callers see through Nodes; there
        /// is no removal except Clear.
        /// </summary>
        private List<DocumentNode> list;

        /// <summary>
        /// Gets the readonly list of document nodes.
        /// </summary>
        public IEnumerable<DocumentNode> Nodes { get { return list; } }

        /// <summary>
        /// Constructs an instance of document.
        /// </summary>
        public ReportDocument() { list = new List<DocumentNode>(); }

        #region Nodes

        /// <summary>
        /// Adds new line to the current document, that will contains specified text and default text alignment.
        /// </summary>
        /// <param name="text">Text to display.</param>
        /// <returns>Added document node.</returns>
        public TextNode AddLine(string text)
        { return AddLine(text, TextAlignment.LeftBottom); }

        /// <summary>
        /// Adds new line to the current document, that will contains specified text and alignment.
        /// </summary>
        /// <param name="text">Text to display.</param>
        /// <param name="alignemnt">Text alignment.</param>
        /// <returns>Added document node.</returns>
        public TextNode AddLine(string text, TextAlignment alignemnt)
        { return AddLine(text, alignemnt, System.Drawing.Color.Black, false); }

        /// <summary>
        /// Same as the two-argument overload but lets the caller pick bold while keeping the text
        /// black.
        /// </summary>
        public TextNode AddLine(string text, TextAlignment alignemnt, bool bold)
        { return AddLine(text, alignemnt, System.Drawing.Color.Black, bold); }

        /// <summary>
        /// Adds new line to the current document, that will contains specified text, alignment and color.
        /// </summary>
        /// <param name="text">Text to display.</param>
        /// <param name="alignment">Text alignment.</param>
        /// <param name="color">Text color.</param>
        /// <param name="bold">Whether the text is bold.</param>
        /// <returns>Added document node.</returns>
        public TextNode AddLine(string text, TextAlignment alignment, System.Drawing.Color color, bool bold)
        {
            // Null or empty text is stored as given; nothing here checks it.
            TextNode node = new TextNode();
            node.Color = color;
            node.Alignment = alignment;
            node.Text = text;
            node.Bold = bold;
            // Each call appends a new node, so adding the same text twice gives two separate
            // lines.
            list.Add(node);
            // The node is returned still attached to the list, so later changes to it show up in
            // the document.
            return node;
        }

        /// <summary>
        /// Adds table node to current document, that will contains all cells.
        /// </summary>
        /// <returns>Added document node.</returns>
        public TableNode AddTable()
        { return AddTable(System.Drawing.Color.Black); }

        /// <summary>
        /// Adds table node to current document, that will contains all cells with specified color.
        /// </summary>
        /// <param name="color">Table text color.</param>
        /// <returns>Added document node.</returns>
        public TableNode AddTable(System.Drawing.Color color)
        {
            // The table is added before any cells, so callers fill the returned node in place
            // after it is already in the document.
            TableNode node = new TableNode();
            // This overwrites the black color the constructor sets.
            node.Color = color;
            list.Add(node);
            return node;
        }

        #endregion

        /// <summary>
        /// Clears all document nodes.
        /// </summary>
        public void Clear() { list.Clear(); }

        /// <summary>
        /// Releases all resources.
        /// </summary>
        public void Dispose() { GC.Collect(); }
    }
}
