/*
 * Represents the transaction content summary field (field 3, mnemonic CNT) of the package
 * information record and checks that its declared record count agrees with the entries present.
 * The XML constructor fixes the record type, field number and mnemonic, lists the three mandatory
 * children, and calls Refine. Refine builds the first record category code, the record quantity
 * and each content record summary from matching child nodes. Test runs the inherited tests and
 * then adds one extra result through AddTestCrcMatchesContentRecords, which compares the
 * ContentRecordQuantity value with the number of ContentRecordSummary children.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionContentSummary
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentFirstRecordCategoryCode;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentRecordQuantity;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentRecordSummary;
    using System.Xml;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
    using System.Text;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;

    /// <summary>
    /// Type 1 PIR, Field 1.03 Transaction Content
    /// This field shall contain the logical record character count followed by a finite but optional number of triplets
    /// each containing one 1-char. PIR category quantifier, a 2-char record Product Code, and a 4-char Business
    /// Rules Requirements (BRRs) (lower case) materialized form number
    /// <para>Deleted Tag: CNT</para>
    /// </summary>
    [XmlInclude(typeof(Type01_ContentFirstRecordCategoryCode))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord.UndefinedElement))]
    [XmlInclude(typeof(Type01_ContentRecordSummary_2011))]
    [XmlInclude(typeof(Type01_ContentRecordQuantity))]
    public class Type01_TransactionContentSummary_2011 : FieldTypeElement
    {
        public Type01_TransactionContentSummary_2011()
        { }
        public Type01_TransactionContentSummary_2011(XmlNode root, uint recType)
            : base(root, recType)
        {
            // Replaces the recType passed to the base with the package information record's type;
            // it is set before Refine so every child built there receives this value.
            RecordType = Type01PackageInformationRecord_2011.RecType;
            FieldNumber = 3;
            Mnemonic = "CNT";
            MandatoryElements = new List<Xml_Information> { Type01_ContentFirstRecordCategoryCode.Info,
                                                          Type01_ContentRecordQuantity.Info,
                                                          Type01_ContentRecordSummary_2011.Info,
                                                      };
            Refine();
        }

        public static readonly Xml_Information Info = new Xml_Information("TransactionContentSummary", Xml_Namespace.Biom);

        public override void Test()
        {
            base.Test();
            // The count check runs after the base tests, so its result follows theirs in Results.
            AddTestCrcMatchesContentRecords();
        }

        /// <summary>
        /// Protected and virtual, so a derived class can change the test name or skip adding this
        /// result.
        /// </summary>
        protected virtual void AddTestCrcMatchesContentRecords()
        {
            Results.Add(TestCrcMatchesContentRecords("NIEM-1.003-CRC-Matches Content Records"));
        }

        /// <summary>
        /// Builds a Result with level INFO in every path. If no quantity element exists, the result
        /// is SUCCESS with a note that the check cannot run. A value that is not an unsigned
        /// integer gives FAILED; otherwise the status is SUCCESS only when the value equals the
        /// summary count. For example, a quantity of 3 with three ContentRecordSummary children
        /// passes, and 2 with three fails.
        /// </summary>
        private Result TestCrcMatchesContentRecords(string testNameStr = "NIEM-1.003-CRC-Matches Content Records")
        {
            string TEST_NAME = testNameStr;
            const string mSG_A_NON_INTEGER_VALUE = "Element <{0}> contains a non-Integer value ({1}).";
            const string mSG_VALUE_OF_ELEMENT_CONTAINS_VALUE = "Element <{0}> contains value ({1}). ";

            const string mSG_COUNT = "The number of <{0}> elements present is ({1}). ";

            // CRC
            var crcXmlInformation       = Type01_ContentRecordQuantity.Info;
            var crsXmlInformation       = Type01_ContentRecordSummary_2011.Info;
            // msgSb starts with the rule text and each path appends its findings, so every message
            // begins with the same requirement.
            StringBuilder msgSb         = new StringBuilder(string.Format("Element <{0}> value must equal the number of <{1}> elements present. ",
                crcXmlInformation.FullyQualifiedElementName,
                crsXmlInformation.FullyQualifiedElementName));

            // Only the first quantity element is used; any further ones are ignored here.
            var t1_crc = GetElementsByNameAndType<ValueElement>(crcXmlInformation).FirstOrDefault();
            if (t1_crc == null)
            {
                return new Result(eLevel.INFO,
                    TEST_NAME,
                    eResult.SUCCESS,
                    msgSb.Append("Element <" + crcXmlInformation.FullyQualifiedElementName + "> is not present, so this assertion cannot be tested.").ToString());
            }

            // Count the content record summaries
            var t2_val              = GetElementsByName(Type01_ContentRecordSummary_2011.Info);
            // Counted before the value is parsed; with zero summaries, a quantity of 0 still
            // passes.
            int numContentRecords   = t2_val.Count();

            string crcValueString = t1_crc.GetValueString(t1_crc.AllowWhiteSpace);
            uint actualCrcValue;
            // The raw text is kept for the message, so a non-numeric value is reported exactly as
            // written.
            if (!t1_crc.GetValueUint(out actualCrcValue))
            {
                return new Result(
                    eLevel.INFO,
                    TEST_NAME,
                    eResult.FAILED,
                    msgSb.Append(string.Format(mSG_A_NON_INTEGER_VALUE,
                                               crcXmlInformation.FullyQualifiedElementName,
                                               crcValueString)).ToString());
            }

            msgSb.Append(string.Format(mSG_VALUE_OF_ELEMENT_CONTAINS_VALUE,
                                       crcXmlInformation.FullyQualifiedElementName,
                                       crcValueString));
            msgSb.Append(string.Format(mSG_COUNT,
                                       crsXmlInformation.FullyQualifiedElementName,
                                       numContentRecords));
            
            // actualCrcValue is uint and numContentRecords is int; C# widens both to long for the
            // comparison, so the count is compared exactly.
            eResult postCountResult = numContentRecords == actualCrcValue ? eResult.SUCCESS : eResult.FAILED;
            return new Result(eLevel.INFO, TEST_NAME, postCountResult, msgSb.ToString());

        }
        
        public sealed override void Refine()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                // Each recognized child is added once per occurrence, so several
                // ContentRecordSummary nodes each become their own element, which the count check
                // relies on.
                if (node.Name == Type01_ContentFirstRecordCategoryCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_ContentFirstRecordCategoryCode(node, RecordType));
                }
                else if (node.Name == Type01_ContentRecordQuantity.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_ContentRecordQuantity(node, RecordType));
                }
                else if (node.Name == Type01_ContentRecordSummary_2011.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_ContentRecordSummary_2011(node, RecordType));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    // Unknown nodes are kept with this field's Info rather than dropped; comment
                    // nodes are the only ones skipped.
                    Elements.Add(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord.UndefinedElement(node, Info, RecordType));
                }
            }
        }     
    }
}
