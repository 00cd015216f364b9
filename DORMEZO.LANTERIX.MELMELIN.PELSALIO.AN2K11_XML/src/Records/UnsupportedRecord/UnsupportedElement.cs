/*
 * Represents an XML element this tool does not support, keeping its node name and record type so
 * it can still be listed and reported. Test adds a result of type eResult.Message that names the
 * element. Parse wraps each non-comment child as another UnsupportedElement with the same record
 * type. ToString prints the title, this element's results and then each child's text, with soft
 * breaks between them.
 */
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UnsupportedRecord
{
    [XmlInclude(typeof (UnsupportedElement))]
    public class UnsupportedElement : Element, IHasRecordType
    {
        private uint _recType;

        #region Constructors

        public UnsupportedElement() { }

        /// <summary>
        /// Only this constructor stores the record type; the parameterless one leaves it at 0.
        /// </summary>
        public UnsupportedElement(XmlNode root, uint recType) : base(root)
        {
            RecordType = recType;
        }
        #endregion

        #region Properties

        public override string Title
        {
            get { return $"Element: <{RootNode.Name}> "; }
        }

        public override string TestTitle
        {
            get { return "Unsupported"; }
        }

        public uint RecordType
        {
            get { return _recType; }
            set { _recType = value; }
        }
        #endregion

        #region Methods
        public override string ToString()
        {
            return ToString(false);
        }

        /// <summary>
        /// Child output comes after the second soft break, one child per appended line, so nested
        /// unsupported elements print after their parent's results.
        /// </summary>
        public override string ToString(bool errorsOnly)
        {
            StringBuilder result = new StringBuilder();

            result.AppendLine(Title);
            result.AppendLine(StringMarkup.SoftBreak);
            result.AppendLine(PrintResults(errorsOnly));
            result.AppendLine(StringMarkup.SoftBreak);

            foreach (Element element in Elements)
            {
                result.AppendLine(element.ToString(errorsOnly));
            }

            return result.ToString();
        }

        public override void Test()
        {
            base.Test();

            string testTitle = TestNameFormat("ElementUnsupported");

            // Runs after the base tests, so the unsupported message is appended last; its text
            // names the node and An2K11_Xml.ToolName.
            Results.Add(new Result(eLevel.L1, testTitle, eResult.Message, $"<{RootNode.Name}> is not supported in this version of {An2K11_Xml.ToolName}"));
        }

        public override void Parse()
        {
            foreach (XmlNode node in RootNode.ChildNodes.Cast<XmlNode>().Where(child => child.Name != An2K11_Xml.CommentId))
            {
                Elements.Add(new UnsupportedElement(node, RecordType));
            }
        }

        #endregion
    }
}
