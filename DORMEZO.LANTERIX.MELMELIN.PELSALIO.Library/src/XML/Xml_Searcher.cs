using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML
{
    /// <summary>
    /// Loads an XML document (from a file, or from text when xmlIsString is set) and finds its
    /// elements by name. In a document that is not well-formed no element is found.
    /// </summary>
    public class Xml_Searcher
    {
        private readonly string _xml;
        private readonly bool _xmlIsString;
        private XmlDocument _xmlDocument;

        public Xml_Searcher(string xml, bool xmlIsString = false, bool saveLineNumbers = false, bool saveBaseUri = false)
        {
            _xml = xml;
            _xmlIsString = xmlIsString;

            var options = LoadOptions.None;
            if (saveLineNumbers)
            {
                options |= LoadOptions.SetLineInfo;
            }
            if (saveBaseUri)
            {
                options |= LoadOptions.SetBaseUri;
            }

            try
            {
                Document = xmlIsString ? XDocument.Parse(xml, options) : XDocument.Load(xml, options);
            }
            catch (XmlException)
            {
                // A document that is not well-formed has no elements to find; the testers report
                // it through their own well-formedness check.
                Document = null;
            }
        }

        /// <summary>
        /// The loaded document; null when it is not well-formed.
        /// </summary>
        public XDocument Document { get; }

        /// <summary>
        /// The same document as an XmlDocument, for XPath searches with a namespace manager.
        /// </summary>
        public XmlDocument Xml_Document
        {
            get
            {
                if (_xmlDocument == null)
                {
                    _xmlDocument = new XmlDocument();
                    if (_xmlIsString)
                    {
                        _xmlDocument.LoadXml(_xml);
                    }
                    else
                    {
                        _xmlDocument.Load(_xml);
                    }
                }
                return _xmlDocument;
            }
        }

        /// <summary>
        /// Whether the XML can be shown as it stands: false with the reason when it is not
        /// well-formed, or when a document of several elements sits on one line.
        /// </summary>
        public (bool IsWellFormatted, string Reason) AnalyzeXmlFormatting()
        {
            if (Document == null)
            {
                return (false, "the XML is not well-formed");
            }

            var text = _xmlIsString ? _xml : File.ReadAllText(_xml);
            if (Document.Descendants().Count() > 1 && text.Trim().IndexOf('\n') < 0)
            {
                return (false, "all elements are on one line");
            }

            return (true, string.Empty);
        }

        /// <summary>
        /// The document indented one element per line (with its declaration); the original text
        /// when it is not well-formed.
        /// </summary>
        public string GetNormalizedXmlString()
        {
            if (Document == null)
            {
                return _xmlIsString ? _xml : File.ReadAllText(_xml);
            }

            var body = Document.ToString(SaveOptions.None);
            return Document.Declaration == null ? body : Document.Declaration + "\n" + body;
        }

        /// <summary>
        /// The first element (the root included) with this local name in this namespace, in
        /// document order; null when there is none. The prefix plays no part: namespaces match by
        /// URI.
        /// </summary>
        public XElement GetFirstElement(string localName, string prefix, string xmlns)
        {
            return GetAllElements(localName, prefix, xmlns, null).FirstOrDefault();
        }

        /// <summary>
        /// All elements with this local name in this namespace under parent (the whole document
        /// when parent is null), parent itself included.
        /// </summary>
        public List<XElement> GetAllElements(string localName, string prefix, string xmlns, XElement parent)
        {
            XName name = XNamespace.Get(xmlns ?? string.Empty) + localName;
            return Scope(parent).Where(e => e.Name == name).ToList();
        }

        /// <summary>
        /// All elements with this local name in any namespace under parent (the whole document
        /// when parent is null), parent itself included.
        /// </summary>
        public List<XElement> GetAllElements(string localName, XElement parent)
        {
            return Scope(parent).Where(e => e.Name.LocalName == localName).ToList();
        }

        private IEnumerable<XElement> Scope(XElement parent)
        {
            var start = parent ?? Document?.Root;
            return start == null ? Enumerable.Empty<XElement>() : start.DescendantsAndSelf();
        }
    }
}
