using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements
{
    /// <summary>
    /// Reads the value of a NIEM value element. Without valid sub-elements the value is the
    /// element's own text; with them, it is the text of the first child named in the list.
    /// </summary>
    public static class XElementUtils
    {
        /// <summary>
        /// The value, trimmed unless whitespace is preserved; empty when there is none.
        /// </summary>
        public static string GetValue(XElement root, bool preserveWhiteSpace, List<Xml_Information> validSubElements)
        {
            XElement valueNode = GetValueNode(root, validSubElements);
            if (valueNode == null)
                return string.Empty;
            return preserveWhiteSpace ? valueNode.Value : valueNode.Value.Trim();
        }

        /// <summary>
        /// As GetValue, with the name of the sub-element in front when the value comes from one.
        /// </summary>
        public static string GetValueVerbose(XElement root, bool preserveWhiteSpace, List<Xml_Information> validSubElements)
        {
            XElement valueNode = GetValueNode(root, validSubElements);
            if (valueNode == null)
                return string.Empty;
            string value = preserveWhiteSpace ? valueNode.Value : valueNode.Value.Trim();
            return valueNode == root ? value : string.Format("<{0}> {1}", valueNode.FullyQualifiedName(), value);
        }

        /// <summary>
        /// Passes when the element holds a value: text and no child elements, or with valid
        /// sub-elements, one of them.
        /// </summary>
        public static Result IsValueElement(string testName, XElement root, List<Xml_Information> validSubElements)
        {
            if (root == null)
                return new Result(eLevel.L1, testName, eResult.Error, "The element is not present.");

            string name = root.FullyQualifiedName();
            XElement valueNode = GetValueNode(root, validSubElements);
            if (valueNode == null)
                return new Result(eLevel.L1, testName, eResult.Error, string.Format("<{0}> holds none of its value elements.", name));
            if (valueNode == root && root.HasElements)
                return new Result(eLevel.L1, testName, eResult.Error, string.Format("<{0}> holds child elements where a value is expected.", name));
            if (string.IsNullOrEmpty(valueNode.Value))
                return new Result(eLevel.L1, testName, eResult.Error, string.Format("<{0}> holds no value.", name));
            return new Result(eLevel.L1, testName, eResult.Ok, string.Format("<{0}> holds a value.", name));
        }

        private static XElement GetValueNode(XElement root, List<Xml_Information> validSubElements)
        {
            if (root == null)
                return null;
            if (validSubElements == null || !validSubElements.Any())
                return root;
            return root.Elements().FirstOrDefault(e => validSubElements.Any(v => v.FullyQualifiedElementName == e.FullyQualifiedName()));
        }
    }
}
