/*
 * Stands for an XML element, and everything beneath it, that the base standard does not define.
 * Refine wraps each non-comment child in another UndefinedElement carrying the same parent
 * information and record type, so the whole subtree is flagged. Test runs the base tests and then
 * adds a level-1 error naming the element and that parent. The report frames the title and results
 * with soft breaks and appends each child's report on its own line.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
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
    [XmlInclude(typeof(UndefinedElement))]
    public class UndefinedElement : Element
    {
        #region Objects and Variables

        private UInt32 m_recordType;
        private Xml_Information m_parentElement;

        #endregion

        #region Constructors

        public UndefinedElement()
        {
        }

        /// <summary>
        /// parent is the element in which the undefined node was found; its name is read when the
        /// error message is built.
        /// </summary>
        public UndefinedElement(XElement root, Xml_Information parent, uint recType)
            : base(root)
        {
            this.RecordType = recType;
            this.ParentElement = parent;
        }

        #endregion

        #region Base Class Members

        public override string TestTitle
        {
            get { return "Undefined"; }
        }

        public override string Title
        {
            get { return String.Format("Undefined Element: <{0}> ", this.RootNode.FullyQualifiedName()); }
        }

        #endregion

        #region Non-Base Class Specific Members

        public UInt32 RecordType
        {
            get { return this.m_recordType; }
            set { this.m_recordType = value; }
        }

        private Xml_Information ParentElement
        {
            get { return this.m_parentElement; }
            set { this.m_parentElement = value; }
        }

        #endregion

        #region Interface Members...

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
        /// Children receive this element's ParentElement rather than this element, so a nested
        /// child's message names the same outer parent. Each call appends to Elements without
        /// clearing it. Children whose name equals SharedConstants.CommentId are skipped.
        /// </summary>
        public override void Refine()
        {
            foreach (var child in this.RootNode.Elements().Where(child => child.FullyQualifiedName() != SharedConstants.CommentId))
            {
                Elements.Add(new UndefinedElement(child, this.ParentElement, this.RecordType));
            }
        }

        /// <summary>
        /// base.Test runs first, so any results it adds come before the undefined error in Results.
        /// </summary>
        public override void Test()
        {
            base.Test();

            AddTestUndefined();
        }

        /// <summary>
        /// Adds the result that reports this element as undefined.
        /// </summary>
        protected virtual void AddTestUndefined()
        {
            // Reads ParentElement.FullyQualifiedElementName, so the element must have been built
            // with a parent through the three-argument constructor.
            var testName = TestNameFormat("ElementUndefined");
            Results.Add(new Result(eLevel.L1, testName, eResult.Error,
                String.Format("<{0}> in <{1}> is not defined in the base standard.", this.RootNode.FullyQualifiedName(), this.ParentElement.FullyQualifiedElementName)));
        }

        #endregion

        public override string ToString()
        {
            return PrintResultsReport(false);
        }
    }
}
