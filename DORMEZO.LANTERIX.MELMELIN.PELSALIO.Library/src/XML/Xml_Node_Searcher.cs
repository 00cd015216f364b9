/*
 * Finds the direct child elements of a node that have a given local name and namespace URI. It
 * binds the given prefix to that URI in a namespace manager and runs a relative XPath query. The
 * first-child and nth-child lookups both build the full match list and index into it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

/*
 * This class is used to search nodes within an XML document
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML
{
    public class Xml_Node_Searcher
    {

        /// <summary>
        /// Only this searcher's document name table is used, and it stays null after the
        /// parameterless constructor.
        /// </summary>
        private readonly Xml_Searcher _xmlSearcher;

        public Xml_Node_Searcher(Xml_Searcher xmlSearcher)
        {
            _xmlSearcher = xmlSearcher;
        }

        public Xml_Node_Searcher()
        {

        }

        public XmlNode GetFirstChildNode(XmlNode parent, string elementName, string prefix, string xmlns)
        {
            return GetNthChildNode(parent, elementName, prefix, xmlns, 0);
        }

        public XmlNode GetNthChildNode(XmlNode parent, string elementName, string prefix, string xmlns, int index)
        {
            List<XmlNode> childNodes = GetAllChildNodes(parent, elementName, prefix, xmlns);

            // An out-of-range index returns null instead of throwing; with two matches, index 2
            // gives null.
            if (index < 0 || index >= childNodes.Count)
            {
                return null;
            }

            return childNodes[index];
        }

        public List<XmlNode> GetAllChildNodes(XmlNode parent, string elementName, string prefix, string xmlns)
        {
            // The manager reuses the searcher document's name table when a searcher is set,
            // and uses a new name table otherwise.
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(_xmlSearcher != null ? _xmlSearcher.Xml_Document.NameTable : new NameTable());
            nsmgr.AddNamespace(prefix, xmlns);

            List<XmlNode> resultNodes = new List<XmlNode>();

            // A relative path such as "p:item" matches direct children only, and it compares by
            // namespace URI rather than by the document's own prefix.
            XmlNodeList nodes = parent.SelectNodes(string.Format("{0}:{1}", prefix, elementName), nsmgr);
            if (nodes != null)
            {
                resultNodes.AddRange(nodes.Cast<XmlNode>());
            }

            return resultNodes;
        }
    }
}
