/*
 * Stands for an XML element the program does not support. Refine wraps every non-comment child in
 * another UnsupportedElement with the same record type, so the whole subtree is reported. Test
 * adds a level-1 result of kind Message, not Error, saying the element is not supported. The
 * report shows the title and results between soft breaks, followed by each child's report.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements
{
    [XmlInclude(typeof(UnsupportedElement))]
    public class UnsupportedElement : Element
    {
        #region Objects and Variables

        private UInt32 m_recordType;

        #endregion

        #region Constructors

        public UnsupportedElement()
        {
        }

        public UnsupportedElement(XElement root, uint recType)
            : base(root)
        {
            this.RecordType = recType;
        }

        #endregion

        #region Base Class Members

        public override string TestTitle
        {
            get { return "Unsupported"; }
        }

        public override string Title
        {
            get { return String.Format("Element: <{0}> ", this.RootNode.FullyQualifiedName()); }
        }

        #endregion

        #region Non-Base Class Specific Members

        public UInt32 RecordType
        {
            get { return this.m_recordType; }
            set { this.m_recordType = value; }
        }

        #endregion

        #region Interface Members...

        /// <summary>
        /// Unlike the container and field reports, each child's report is added directly with
        /// AppendLine, with no empty line before it.
        /// </summary>
        public override string PrintResultsReport(Boolean errorsOnly)
        {
            var resultReport = new StringBuilder();

            resultReport.AppendLine(this.Title);
            resultReport.AppendLine(StringMarkup.SoftBreak);
            resultReport.AppendLine(this.PrintResults(errorsOnly));
            resultReport.AppendLine(StringMarkup.SoftBreak);

            foreach (var e in Elements.ToList())
            {
                resultReport.AppendLine(e.PrintResultsReport(errorsOnly));
            }

            return resultReport.ToString();
        }

        /// <summary>
        /// Appends to Elements on every call and leaves out children named
        /// SharedConstants.CommentId.
        /// </summary>
        public override void Refine()
        {
            foreach (var child in this.RootNode.Elements().Cast<XElement>().Where(child => child.FullyQualifiedName() != SharedConstants.CommentId))
            {
                Elements.Add(new UnsupportedElement(child, this.RecordType));
            }
        }

        /// <summary>
        /// The base tests run first. The added result is recorded as a Message rather than an
        /// Error, and its name comes from TestNameFormat with "ElementUnsupported".
        /// </summary>
        public override void Test()
        {
            base.Test();

            var testName = TestNameFormat("ElementUnsupported");
            Results.Add(new Result(eLevel.L1, testName, eResult.Message,
                String.Format("<{0}> is not supported.", this.RootNode.FullyQualifiedName())));
        }

        #endregion

        public override string ToString()
        {
            return PrintResultsReport(false);
        }
    }
}
