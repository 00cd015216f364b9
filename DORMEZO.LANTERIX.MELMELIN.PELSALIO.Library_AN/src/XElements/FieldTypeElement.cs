/*
 * Base for XML elements that stand for a numbered field. It stores the field's record type, field
 * number, mnemonic, condition code, description and an identifier string, and builds its labels
 * from them. The label is the record type, a dot and the field number padded to three digits, with
 * "-mnemonic" added unless the mnemonic equals SharedConstants.NoMnemonic. Title and TestTitle
 * reuse that label, and PrintResultsReport nests each child's report under this element's results.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements
{

    [XmlInclude(typeof(StringBuilder))]
    public abstract class FieldTypeElement : Element, IField
    {
        #region Constants
        public const String LegacyElementTitle = "Legacy Element";
        #endregion

        #region Objects and Variables

        private eCondition m_condCode;
        private UInt32 m_fieldNumber;
        private String m_contentDescription;
        private String m_mnemonic;
        private String m_guid;

        #endregion

        #region Constructors

        public FieldTypeElement()
        {
        }

        /// <summary>
        /// Sets the mnemonic to NoMnemonic so labels carry no suffix until a subclass sets one; the
        /// parameterless constructor leaves it unset.
        /// </summary>
        protected FieldTypeElement(XElement root, uint recType)
            : base(root)
        {
            this.RecordType = recType;
            this.Mnemonic = SharedConstants.NoMnemonic;
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Example: record type 14 and field number 3 give "14.003"; a field number above three
        /// digits is printed in full.
        /// </summary>
        protected String LabelNumbers
        {
            get { return String.Format("{0}.{1:000}", this.RecordType, this.FieldNumber); }
        }

        /// <summary>
        /// With mnemonic "XYZ" the label above becomes "14.003-XYZ".
        /// </summary>
        protected String LabelNumbersWithMnemonic
        {
            get
            {
                return String.Format("{0}{1}", this.LabelNumbers, this.Mnemonic == SharedConstants.NoMnemonic ? string.Empty : String.Format("-{0}", this.Mnemonic));
            }
        }

        #endregion

        #region Base Class Members


        public override string Title
        {
            get
            {
                // When either number is 0, the label is left out and only the bracketed node name
                // is shown, as "<name>". Otherwise the title reads like "14.003-XYZ: <name>".
                return this.RecordType == 0 || this.FieldNumber == 0 ? 
                    String.Format("<{0}>", this.RootNode.FullyQualifiedName()) : 
                    String.Format("{0}: <{1}>", this.LabelNumbersWithMnemonic, this.RootNode.FullyQualifiedName());
            }
        }

        #endregion

        #region Interface Members...

        public eCondition CondCode
        {
            get { return m_condCode; }
            set { m_condCode = value; }
        }

        public uint FieldNumber
        {
            get { return m_fieldNumber; }
            set { m_fieldNumber = value; }
        }

        public string ContentDescription
        {
            get { return m_contentDescription; }
            set { m_contentDescription = value; }
        }

        public string Mnemonic
        {
            get { return m_mnemonic; }
            set { m_mnemonic = value; }
        }

        public string Guid
        {
            get { return m_guid; }
            set { m_guid = value; }
        }

        #endregion

        #region Interface Properties

        /// <summary>
        /// Test titles use the numbered label alone, without the node name.
        /// </summary>
        public override string TestTitle
        {
            get { return this.LabelNumbersWithMnemonic; }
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

        public override string ToString()
        {
            return PrintResultsReport(false);
        }

        /// <summary>
        /// Same layout as ContainerElement's report: the title, then its own results between hard
        /// breaks, then each child's report after an empty line, read from a copy of Elements.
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
    }
}
