/*
 * Adds a settable text alignment to document nodes, starting at LeftBottom; only types in this
 * assembly can construct it.
 */
namespace RoadBed.Report {
    public abstract class AlignedNode : DocumentNode {
        TextAlignment m_alignment;
        internal AlignedNode(DocumentNodeType nodeType)
            : base(nodeType) {
            m_alignment = TextAlignment.LeftBottom;
        }
        public TextAlignment Alignment {
            get { return m_alignment; }
            set { m_alignment = value; }
        }
    }
}
