/*
 * Models a numeric value element, field 3 with mnemonic CRC, whose text is checked as a whole
 * number from 1 to 999. The XmlNode constructor gives the base a character constraint built from
 * 1, 3 and Numeric, and TestValue adds the range check on top of it.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentRecordQuantity
{
    public class Type01_ContentRecordQuantity : Classes.Elements.ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ContentRecordQuantity", Xml_Namespace.Biom);

        #region Constructors

        /// <summary>
        /// Leaves FieldNumber and Mnemonic unset; only the XmlNode constructor assigns them.
        /// </summary>
        public Type01_ContentRecordQuantity() { }

        public Type01_ContentRecordQuantity(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 3, new Numeric()))
        {
            FieldNumber = 3;
            Mnemonic = "CRC";
        }

        #endregion

        protected override Result TestValue()
        {
            string testTitle = TestNameFormat(ValueTitle);

            // 999 is the largest number that fits in three digits, so within the three-character
            // numeric limit the lower bound is the only one that rejects anything, for example
            // "0".
            return AssertTest.InclusiveRange(eLevel.L1, testTitle, GetValueString(AllowWhiteSpace), 1u, 999);
        }
    }
}
