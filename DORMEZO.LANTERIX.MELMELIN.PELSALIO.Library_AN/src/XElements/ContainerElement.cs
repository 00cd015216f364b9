/*
 * Base for XML elements that hold other elements. It keeps the record type it was built with and
 * produces a nested text report. The report shows this element's title and its own results between
 * hard breaks, then each child's report in turn, so calling it on the top container renders the
 * whole subtree.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements
{
    [XmlInclude(typeof(StringBuilder))]
    public abstract class ContainerElement : Element
    {
        #region

        public ContainerElement()
        {
        }

        protected ContainerElement(XElement root, uint recType)
            : base(root)
        {
            this.RecordType = recType;
        }

        #endregion

        #region Base Class Members

        public override string Title
        {
            get { return string.Format("Container: <{0}>", this.RootNode.FullyQualifiedName()); }
        }


        #endregion

        #region Non-Base Class Specific Members

        private UInt32 m_recordType;


        public UInt32 RecordType
        {
            get { return this.m_recordType; }
            set { this.m_recordType = value; }
        }

        #endregion

        #region Interface Members...

        /// <summary>
        /// Walks a ToList copy of Elements, so the collection is read as it stood when the loop
        /// began; each child's report follows an empty line.
        /// </summary>
        public override string PrintResultsReport(Boolean errorsOnly)
        {
            var resultReport = new StringBuilder();

            resultReport.AppendLine(this.Title);
            resultReport.AppendLine(StringMarkup.HardBreak);
            resultReport.Append(this.PrintResults(errorsOnly));
            resultReport.AppendLine(StringMarkup.HardBreak);

            foreach (var e in Elements.ToList())
            {
                resultReport.AppendLine(Environment.NewLine);
                resultReport.Append(e.PrintResultsReport(errorsOnly));
            }

            return resultReport.ToString();
        }

        #endregion

        /// <summary>
        /// Gives the full report with every result, not only errors.
        /// </summary>
        public override string ToString()
        {
            return PrintResultsReport(false);
        }


    }
}
