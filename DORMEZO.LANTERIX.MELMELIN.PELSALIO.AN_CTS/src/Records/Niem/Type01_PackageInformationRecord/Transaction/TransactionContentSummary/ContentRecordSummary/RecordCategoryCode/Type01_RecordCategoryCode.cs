/*
 * Holds the record category code inside one content record summary, limited to one or two numeric
 * characters, with field number 3 and mnemonic REC. TestValue accepts the value only if it falls
 * within one of a fixed set of ranges.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Collections.Generic;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils.Xml_Information;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentRecordSummary.RecordCategoryCode
{
    /// <summary>
    /// /biom:BiometricInformationPackage/cbeff:BiometricData/cbeff:BIRInformation/cbeff:BDBInformation/biom:BiographicData/nc:Subject/biom:SubjectTransactionInformation/biom:TransactionContentSummary/biom:ContentRecordSummary/nc:RecordCategoryCode
    /// </summary>
    public class Type01_RecordCategoryCode : ValueElement
    {
        /// <summary>
        /// Unlike the other elements in this record, RecordType is not reassigned after the base
        /// call here.
        /// </summary>
        public Type01_RecordCategoryCode(System.Xml.XmlNode root, uint recType) :
            base(root,
                 recType,
                 new CharacterConstraints(minLength: 1,
                                          maxLength: 2,
                                          characterType: new Numeric()))
        {
            FieldNumber = 3;
            Mnemonic = "REC";
        }

        public Type01_RecordCategoryCode() : base()
        { }

        public override Result TestValue()
        {
            string testName = TestNameFormat("Value", null);
            // Bounds read as inclusive, since (2,2) stands for the single value 2. The allowed
            // values are 2, 4, 7–10, 13–21 and 98–99, so "15" passes while "5" or "11" does not.
            List<ValueRange> validRanges = new List<ValueRange>()
            {
                new ValueRange(2, 2),
                new ValueRange(4, 4),
                new ValueRange(7,10),
                new ValueRange(13,21),
                new ValueRange(98,99)
            };
            return AssertTest.MemberOfMultipleRanges(eLevel.LEVEL_1, testName, GetValueString(AllowWhiteSpace), validRanges);
        }
    }
}
