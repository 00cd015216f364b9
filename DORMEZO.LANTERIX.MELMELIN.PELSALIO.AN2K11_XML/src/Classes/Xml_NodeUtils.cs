using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes
{
    /// <summary>
    /// Reads the value of a NIEM value element. Without valid sub-elements the value is the
    /// element's own text; with them, it is the text of the first child named in the list.
    /// </summary>
    public static class Xml_NodeUtils
    {
        /// <summary>
        /// The value, trimmed unless whitespace is preserved; empty when there is none.
        /// </summary>
        public static string GetValue(XmlNode root, bool preserveWhiteSpace, List<Xml_Information> validSubElements)
        {
            XmlNode valueNode = GetValueNode(root, validSubElements);
            if (valueNode == null)
                return string.Empty;
            return preserveWhiteSpace ? valueNode.InnerText : valueNode.InnerText.Trim();
        }

        /// <summary>
        /// As GetValue, with the name of the sub-element in front when the value comes from one.
        /// </summary>
        public static string GetValueVerbose(XmlNode root, bool preserveWhiteSpace, List<Xml_Information> validSubElements)
        {
            XmlNode valueNode = GetValueNode(root, validSubElements);
            if (valueNode == null)
                return string.Empty;
            string value = preserveWhiteSpace ? valueNode.InnerText : valueNode.InnerText.Trim();
            return valueNode == root ? value : string.Format("<{0}> {1}", valueNode.Name, value);
        }

        /// <summary>
        /// Passes when the element holds a value: text and no child elements, or with valid
        /// sub-elements, one of them.
        /// </summary>
        public static Result IsValueElement(string testName, XmlNode root, List<Xml_Information> validSubElements)
        {
            if (root == null)
                return new Result(eLevel.Parse, testName, eResult.Error, "The element is not present.");

            XmlNode valueNode = GetValueNode(root, validSubElements);
            if (valueNode == null)
                return new Result(eLevel.L1, testName, eResult.Error, string.Format("<{0}> holds none of its value elements.", root.Name));
            if (valueNode == root && root.ChildNodes.OfType<XmlElement>().Any())
                return new Result(eLevel.L1, testName, eResult.Error, string.Format("<{0}> holds child elements where a value is expected.", root.Name));
            if (string.IsNullOrEmpty(valueNode.InnerText))
                return new Result(eLevel.Parse, testName, eResult.Error, string.Format("<{0}> holds no value.", root.Name));
            return new Result(eLevel.L1, testName, eResult.Ok, string.Format("<{0}> holds a value.", root.Name));
        }

        private static XmlNode GetValueNode(XmlNode root, List<Xml_Information> validSubElements)
        {
            if (root == null)
                return null;
            if (validSubElements == null || !validSubElements.Any())
                return root;
            return root.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => validSubElements.Any(v => v.FullyQualifiedElementName == e.Name));
        }
    }
}
