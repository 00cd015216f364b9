/*
 * Abstract base for elements that stand for one numbered field of a record, labelled by record
 * type, field number and an optional mnemonic. The label feeds both Title and TestTitle, so a
 * subclass only has to set FieldNumber and Mnemonic. Rendering matches ContainerElement: title,
 * break, own results, break, then each child's rendering in turn.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements
{
    [System.Xml.Serialization.XmlInclude(typeof(StringBuilder))]
    public abstract class FieldTypeElement : Element, IHasRecordType
    {
        #region Fields and Constants

        public const string LegacyElementTitle = "Legacy Element";

        private uint fieldNumber;
        private string mnemonic;
        private uint recordType;

        #endregion

        #region Constructors

        public FieldTypeElement() : base()
        {}
        /// <summary>
        /// Mnemonic starts as An2K11_Xml.NoMnemonic, which LabelNumbersWithMnemonic treats as "no
        /// suffix" until a subclass assigns a real mnemonic.
        /// </summary>
        protected FieldTypeElement(XmlNode root, uint recType) : base(root)
        {
            RecordType = recType;
            Mnemonic = An2K11_Xml.NoMnemonic;
        }
        #endregion

        #region Properties

        public uint FieldNumber
        {
            get { return fieldNumber; }
            set { fieldNumber = value; }
        }
        public string Mnemonic
        {
            get { return mnemonic; }
            set { mnemonic = value; }
        }

        public override string Title
        {
            get { return string.Format("{0}: <{1}>", LabelNumbersWithMnemonic, RootNode.Name); }
        }
        protected string LabelNumbers
        {
            // The field number is zero-padded to three digits. For example, RecordType 17 and
            // FieldNumber 36 give "17.036".
            get { return string.Format("{0}.{1:000}", RecordType, FieldNumber); }
        }
        protected string LabelNumbersWithMnemonic
        {
            // The mnemonic is appended after a hyphen unless it equals NoMnemonic. For example,
            // 17.036 with "LEB" gives "17.036-LEB", and with NoMnemonic it stays "17.036".
            get { return string.Format("{0}{1}", LabelNumbers, Mnemonic == An2K11_Xml.NoMnemonic ? string.Empty : string.Format("-{0}", Mnemonic)); }
        }
        public override string TestTitle
        {
            get { return LabelNumbersWithMnemonic; }
        }

        public uint RecordType
        {
            get { return recordType; }
            set { recordType = value; }
        }
        #endregion

        #region Methods
        public override void Parse()
        {
            return;
        }
        #endregion

        #region Overrides

        public override string ToString()
        {
            return ToString(false);
        }

        /// <summary>
        /// Children are printed after this element's results, each preceded by a blank line, so
        /// nested field elements show up in document order.
        /// </summary>
        public override string ToString(bool errorsOnly)
        {
            var display = new StringBuilder();

            display.AppendLine(Title);
            display.AppendLine(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats.StringMarkup.HardBreak);
            display.Append(PrintResults(errorsOnly));
            display.AppendLine(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats.StringMarkup.HardBreak);

            foreach (var subElement in Elements)
            {
                display.AppendLine(Environment.NewLine);
                display.Append(subElement.ToString(errorsOnly));
            }

            return display.ToString();
        }

        #endregion
    }
}
