/*
 * Defines the first-record category code value element of the package information record: one
 * numeric character at field 3 with mnemonic FRC. Its value test passes only when the value equals
 * 1.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentFirstRecordCategoryCode
{
    public class Type01_ContentFirstRecordCategoryCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ContentFirstRecordCategoryCode", Xml_Namespace.Biom);

        public Type01_ContentFirstRecordCategoryCode()
        {
        }

        #region [Constructors]

        public Type01_ContentFirstRecordCategoryCode(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 1, new Numeric()))
        {
            FieldNumber = 3;
            Mnemonic = "FRC";
        }

        #endregion

        #region [Test Base]

        protected override Result TestValue()
        {
            string incomingTitle = TestNameFormat(ValueTitle);
            // Any other single digit fails, so "1" passes and "2" gives a failing result.
            return AssertTest.Equal(eLevel.L1, incomingTitle, GetValueString(AllowWhiteSpace), 1u);
        }

        #endregion
    }
}
