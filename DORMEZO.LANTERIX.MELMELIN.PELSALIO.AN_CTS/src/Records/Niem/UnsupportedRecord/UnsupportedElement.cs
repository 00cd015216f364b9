/*
 * Wraps an XML element that the checker does not support, so that it is reported as a warning
 * instead of being validated. Refine builds the child tree: each direct child of RootNode, except
 * nodes named SharedConstants.CommentId, becomes another UnsupportedElement with the same
 * RecordType. Test records one warning naming the element. PrintResultsReport prints this
 * element's title and results, then the report of each child in Elements. Children appear in the
 * report only after Refine has filled Elements.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Xml;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
    using System.Xml.Serialization;
    using Library;
    using AN_CTS.Classes;
    using AN_CTS.Classes.Niem;
    using AN_CTS.Utilities;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

    [XmlInclude(typeof(UnsupportedElement))]
    public class UnsupportedElement : Element
    {
        private uint record_type;
        /// <summary>
        /// Left empty so XmlSerializer, which needs a public parameterless constructor, can create
        /// the type.
        /// </summary>
        public UnsupportedElement() { }

        public UnsupportedElement(System.Xml.XmlNode root, uint recType)
            : base(root)
        {
            RecordType = recType;
        }

        public override string Title
        {
            // For a node named "Foo" this gives "Element: <Foo> ", with a trailing space.
            get { return string.Format("Element: <{0}> ", RootNode.Name); }
        }

        public override string TestTitle
        {
            get { return "Unsupported"; }
        }

        public UInt32 RecordType
        {
            get { return record_type; }
            set { record_type = value; }
        }

        public override string ToString()
        {
            // Always prints the full report; errorsOnly is false.
            return PrintResultsReport(false);
        }

        public override string PrintResultsReport(bool errorsOnly)
        {
            StringBuilder st = new StringBuilder();
            st.AppendLine(Title);
            st.AppendLine(StringMarkup.SoftBreak);
            st.AppendLine(PrintResults(errorsOnly));
            st.AppendLine(StringMarkup.SoftBreak);

            foreach (Element ele in Elements)
            {
                st.AppendLine(ele.PrintResultsReport(errorsOnly));
            }

            return st.ToString();
        }

        public override void Test()
        {
            base.Test();
            var rLvl = TestNameFormat("ElementUnsupported", null);
            // Records a Warning rather than a Fail, at record level, for an element named "Foo"
            // reading "<Foo> is not supported.".
            Results.Add(new Library.Classes.Result(eLevel.Record, rLvl, eResult.Warning, string.Format("<{0}> is not supported.", RootNode.Name)));

        }

        public override void Refine()
        {
            // Adds only the direct children. Each child keeps this element's RecordType, and
            // comment nodes are skipped by name.
            foreach (XmlNode child in RootNode.ChildNodes.Cast<XmlNode>().Where(child => child.Name != SharedConstants.CommentId))
                Elements.Add(new UnsupportedElement(child, RecordType));
        }
    }
}
