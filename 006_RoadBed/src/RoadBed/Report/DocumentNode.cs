/*
 * Root of all report nodes; fixes each node's type at construction so renderers can switch on it
 * before casting.
 */
namespace RoadBed.Report {
    public abstract class DocumentNode {
        private DocumentNodeType m_nodeType;
        internal DocumentNode(DocumentNodeType nodeType) {
            m_nodeType = nodeType;
        }
        public DocumentNodeType NodeType {
            get { return m_nodeType; }
        }
    }
}
