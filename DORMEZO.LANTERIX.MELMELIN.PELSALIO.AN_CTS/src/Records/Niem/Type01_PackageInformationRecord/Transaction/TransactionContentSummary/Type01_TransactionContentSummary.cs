/*
 * Parses the transaction content summary into its first-record category code, record quantity and
 * record summaries, and checks that the quantity matches the number of summaries actually present.
 * The XML node constructor sets identity and marks all three children mandatory, then Refine wraps
 * each child node. Test runs the base checks, then appends TestCrcMatchesContentRecords, which
 * reads the first quantity element as an unsigned integer and compares it with the count of
 * summary elements.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentFirstRecordCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentRecordQuantity;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentRecordSummary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using SharedConstants = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.SharedConstants;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionContentSummary
{
    /// <summary>
    /// /biom:BiometricInformationPackage/cbeff:BiometricData/cbeff:BIRInformation/cbeff:BDBInformation/biom:BiographicData/nc:Subject/biom:SubjectTransactionInformation/biom:TransactionContentSummary
    /// </summary>
    [XmlInclude(typeof(Type01_ContentFirstRecordCategoryCode))]
    [XmlInclude(typeof(Type01_ContentRecordQuantity))]
    [XmlInclude(typeof(Type01_ContentRecordSummary))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type01_TransactionContentSummary : FieldTypeElement
    {
        public Type01_TransactionContentSummary() : base()
        { }

        /// <summary>
        /// RecordType is fixed after the base call and before Refine, since every child is built
        /// with it.
        /// </summary>
        public Type01_TransactionContentSummary(XmlNode root, uint recType) : base(root, recType)
        {
            RecordType = Type01PackageInformationRecord.RecType;
            FieldNumber = 3;
            Mnemonic = "CNT";
            // All three child kinds are mandatory here.
            MandatoryElements = new List<Xml_Information>()
            {
                Type01_ContentFirstRecordCategoryCode.Info
            };
            MandatoryElements.Add(Type01_ContentRecordQuantity.Info);
            MandatoryElements.Add(Type01_ContentRecordSummary.Info);
            Refine();
        }

        public static readonly Xml_Information Info = new Xml_Information("TransactionContentSummary", Xml_Namespace.Biom);

        public override void Test()
        {
            // The count check is added after the base results.
            base.Test();
            Results.Add(TestCrcMatchesContentRecords());
        }

        /// <summary>
        /// Returns PASS, or WARNING on a mismatch or a non-integer quantity; it never returns a
        /// failure outright.
        /// </summary>
        private Result TestCrcMatchesContentRecords()
        {
            string testName = TestNameFormat("CRC-Matches Content Records", SharedConstants.Niem);

            // Get Mandatory Elements
            Xml_Information contentRecordQuantityInfo = Type01_ContentRecordQuantity.Info;
            Xml_Information contentRecordSummaryInfo = Type01_ContentRecordSummary.Info;

            // Message to track what testValues have been extracted thus far.
            StringBuilder messageBuilder = new StringBuilder(string.Format("Element <{0}> value must equal the number of <{1}> elements present. ", contentRecordQuantityInfo.FullyQualifiedElementName, contentRecordSummaryInfo.FullyQualifiedElementName));

            // Extract mandatory elements
            ValueElement contentRecordQuantity = new List<ValueElement>(GetElementsByNameAndType<ValueElement>(contentRecordQuantityInfo, true)).FirstOrDefault();

            // With no quantity element, the assertion is reported as PASS with an explanatory
            // note, unlike the character-set check, which warns when its elements are missing.
            if (contentRecordQuantity == null)
                return new Result(eLevel.LEVEL_2, testName, eResult.PASS, messageBuilder.Append($"Element <{contentRecordQuantityInfo.FullyQualifiedElementName}> is not present, so this assertion cannot be tested.").ToString());

            // All summary elements are counted, not just the first.
            int contentRecordSummaryPresent = GetElementsByName(contentRecordSummaryInfo, true).Count();
            string crcValue = contentRecordQuantity.GetValueString(contentRecordQuantity.AllowWhiteSpace);
            uint requiredContentRecords;

            // A value that does not parse as an unsigned integer ends the test with a warning that
            // quotes the raw text.
            if (!contentRecordQuantity.GetValueUint(out requiredContentRecords, false))
                return new Result(eLevel.LEVEL_2, testName, eResult.WARNING, messageBuilder.Append($"Element <{contentRecordQuantityInfo.FullyQualifiedElementName}> contains a non-Integer value ({crcValue}).").ToString());

            messageBuilder.Append($"Element <{contentRecordQuantityInfo.FullyQualifiedElementName}> contains value ({crcValue}). ");
            messageBuilder.Append($"The number of <{contentRecordSummaryInfo.FullyQualifiedElementName}> elements present is ({contentRecordSummaryPresent}). ");

            // The int count and the uint quantity are both widened to long for the comparison, so
            // a quantity of "3" with two summaries present gives a warning.
            eResult result = contentRecordSummaryPresent == requiredContentRecords ? eResult.PASS : eResult.WARNING;
            return new Result(eLevel.LEVEL_2, testName, result, messageBuilder.ToString());
        }

        public sealed override void Refine()
        {
            // Comment nodes are skipped, and unknown children become UndefinedElement entries so
            // they remain in Elements.
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == Type01_ContentFirstRecordCategoryCode.Info.FullyQualifiedElementName)
                    Elements.Add(new Type01_ContentFirstRecordCategoryCode(node, RecordType));
                else if (node.Name == Type01_ContentRecordQuantity.Info.FullyQualifiedElementName)
                    Elements.Add(new Type01_ContentRecordQuantity(node, RecordType));
                else if (node.Name == Type01_ContentRecordSummary.Info.FullyQualifiedElementName)
                    Elements.Add(new Type01_ContentRecordSummary(node, RecordType));
                else if (node.Name != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }
    }
}
