/*
 * Base for XML elements that add no text of their own to reports. Its title is the bracketed node
 * name, and both its report and its test name are empty strings, so a parent's report gains no
 * content from a leaf.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements
{
    public abstract class LeafElement : Element
    {
        #region Constructors

        public LeafElement()
        {
        }

        protected LeafElement(XElement root, uint recType)
            : base(root)
        {
            this.RecordType = recType;
        }

        #endregion

        #region Base Class Members

        public override string Title
        {
            get { return String.Format("<{0}>", this.RootNode.FullyQualifiedName()); }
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
        /// Empty whatever errorsOnly is, so ToString also returns an empty string.
        /// </summary>
        public override string PrintResultsReport(Boolean errorsOnly)
        {
            return String.Empty;
        }

        /// <summary>
        /// Both arguments are ignored and an empty name is returned.
        /// </summary>
        public override String TestNameFormat(String testName, String testPrefix = null)
        {
            return String.Empty;
        }

        #endregion

        public override string ToString()
        {
            return PrintResultsReport(false);
        }
    }
}
