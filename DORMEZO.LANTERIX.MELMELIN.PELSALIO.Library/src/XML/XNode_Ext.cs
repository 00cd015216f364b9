using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML
{
    /// <summary>
    /// Names and paths of XML nodes. A fully qualified name is "prefix:local", or ":local" when
    /// the node has no prefix, the form the element descriptions compare against.
    /// </summary>
    public static class XNode_Ext
    {
        public static string FullyQualifiedName(this XElement element)
        {
            return element.Prefix() + ":" + element.Name.LocalName;
        }

        public static string FullyQualifiedName(this XmlNode node)
        {
            return node.Prefix + ":" + node.LocalName;
        }

        /// <summary>
        /// The prefix bound to the element's namespace where it sits; empty for no namespace or the
        /// default namespace.
        /// </summary>
        public static string Prefix(this XElement element)
        {
            return element.GetPrefixOfNamespace(element.Name.Namespace) ?? string.Empty;
        }

        public static bool LocalNameEquals(this XElement element, string localName)
        {
            return element != null && element.Name.LocalName == localName;
        }

        public static bool LocalNameEquals(this XAttribute attribute, string localName)
        {
            return attribute != null && attribute.Name.LocalName == localName;
        }

        /// <summary>
        /// The line the node starts on; false when the document was loaded without line
        /// information.
        /// </summary>
        public static bool LineNumberOf(this XObject node, out int lineNumber)
        {
            var info = (IXmlLineInfo)node;
            lineNumber = info.HasLineInfo() ? info.LineNumber : 0;
            return info.HasLineInfo();
        }

        /// <summary>
        /// True when the element has child elements and no text of its own (white space aside
        /// when ignoreWhiteSpace); an element with no children at all counts only with
        /// allowNoChildren.
        /// </summary>
        public static bool ContainsChildElementsOnly(this XElement element, bool allowNoChildren = false, bool ignoreWhiteSpace = true)
        {
            if (!element.HasElements && !allowNoChildren)
            {
                return false;
            }

            return element.Nodes().OfType<XText>().All(t => ignoreWhiteSpace && string.IsNullOrWhiteSpace(t.Value));
        }

        /// <summary>
        /// Path from the root, e.g. /a:Root/a:Item[2]/b:Value. With includeIndex each step with
        /// same-named siblings carries its 1-based position.
        /// </summary>
        public static string GetAbsoluteXPath(this XElement element, bool includeIndex = true)
        {
            return BuildPath(element, e => e.Prefix(), includeIndex);
        }

        /// <summary>
        /// As GetAbsoluteXPath, with prefixes taken from namespaceToPrefix (namespace URI to
        /// prefix); namespaces not in the map keep their prefix in the document.
        /// </summary>
        public static string GetAbsoluteXPath(this XElement element, Dictionary<string, string> namespaceToPrefix, bool includeIndex = true)
        {
            return BuildPath(element,
                e => namespaceToPrefix != null && namespaceToPrefix.TryGetValue(e.Name.NamespaceName, out var prefix) ? prefix : e.Prefix(),
                includeIndex);
        }

        private static string BuildPath(XElement element, System.Func<XElement, string> prefixOf, bool includeIndex)
        {
            var steps = new List<string>();
            for (var e = element; e != null; e = e.Parent)
            {
                var prefix = prefixOf(e);
                var step = string.IsNullOrEmpty(prefix) ? e.Name.LocalName : prefix + ":" + e.Name.LocalName;
                if (includeIndex && e.Parent != null)
                {
                    var sameNamed = e.Parent.Elements(e.Name).ToList();
                    if (sameNamed.Count > 1)
                    {
                        step += "[" + (sameNamed.IndexOf(e) + 1) + "]";
                    }
                }
                steps.Insert(0, step);
            }

            var sb = new StringBuilder();
            steps.ForEach(s => sb.Append('/').Append(s));
            return sb.ToString();
        }
    }
}
