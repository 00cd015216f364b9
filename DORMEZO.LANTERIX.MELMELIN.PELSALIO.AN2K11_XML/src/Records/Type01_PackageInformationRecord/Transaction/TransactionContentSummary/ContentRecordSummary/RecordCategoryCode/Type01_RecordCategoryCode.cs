/*
 * Models a one- or two-digit numeric value element, field 3 with mnemonic REC, and checks that its
 * number falls in one of a fixed set of separate ranges. The constructor gives the character
 * constraint to the base. TestValue builds the range list on each call and then passes the value
 * text to a multi-range membership test.
 */
using System.Collections.Generic;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentRecordSummary.RecordCategoryCode
{
    public class Type01_RecordCategoryCode : Classes.Elements.ValueElement
    {
        public Type01_RecordCategoryCode(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
        {
            FieldNumber = 3;
            Mnemonic = "REC";
        }

        public Type01_RecordCategoryCode() { }

        protected override Result TestValue()
        {
            string testTitle = TestNameFormat(ValueTitle);
            // Single-value ranges such as (2, 2) mean both ends count, so 15 and 98 pass while 3,
            // 11 or 50 fail.
            List<ValueRange> validRanges = new List<ValueRange>
            {
                new ValueRange(2, 2),
                new ValueRange(4, 4),
                new ValueRange(7, 10),
                new ValueRange(13, 21),
                new ValueRange(98, 99)
            };
            return AssertTest.MemberOfMultipleRanges(eLevel.L1, testTitle, GetValueString(AllowWhiteSpace), validRanges);
        }
    }
}
