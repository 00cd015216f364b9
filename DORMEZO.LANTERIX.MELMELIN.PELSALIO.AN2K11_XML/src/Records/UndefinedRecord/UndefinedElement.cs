using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord
{
    /// <summary>
    /// A child node whose name is not defined for its parent element. It is kept and reported as an
    /// error rather than dropped.
    /// </summary>
    [XmlInclude(typeof(UndefinedElement))]
    public class UndefinedElement : Element
    {
        public UndefinedElement() { }

        /// <summary>
        /// parent is the defined element that held the unknown node. It is passed down unchanged to
        /// every nested undefined child.
        /// </summary>
        public UndefinedElement(XmlNode root, Xml_Information parent, uint recType) : base(root)
        {
            RecordType = recType;
            ParentElement = parent;
        }

        public override string Title => $"Undefined Element: <{RootNode.Name}> ";
        public override string TestTitle => "Undefined";

        private Xml_Information ParentElement { get; set; }
        public uint RecordType { get; set; }

        public override string ToString()
        {
            return ToString(false);
        }

        /// <summary>
        /// Recurses into child elements, so the report lists the whole undefined subtree below this
        /// node.
        /// </summary>
        public override string ToString(bool errorsOnly)
        {
            var sb = new StringBuilder();
            sb.AppendLine(Title);
            sb.AppendLine(StringMarkup.SoftBreak);
            sb.AppendLine(PrintResults(errorsOnly));
            sb.AppendLine(StringMarkup.SoftBreak);
            foreach (Element element in Elements)
            {
                sb.AppendLine(element.ToString(errorsOnly));
            }
            return sb.ToString();
        }

        public override void Test()
        {
            base.Test();
            var testName = TestNameFormat("ElementUndefined");
            Results.Add(new Result(eLevel.Parse, testName, eResult.Error,
                                   $"<{RootNode.Name}> in <{ParentElement.FullyQualifiedElementName}> is not defined in the base standard."));
        }

        /// <summary>
        /// Each non-comment child is wrapped as another UndefinedElement with the same
        /// ParentElement, so messages at any depth name the outermost defined parent.
        /// </summary>
        public override void Parse()
        {
            foreach (XmlNode child in RootNode.ChildNodes.Cast<XmlNode>().Where(child => child.Name != An2K11_Xml.CommentId))
            {
                Elements.Add(new UndefinedElement(child, ParentElement, RecordType));
            }
        }
    }
}
