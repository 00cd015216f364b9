/*
 * Models the content summary field of the Type 1 record and checks that the declared record
 * quantity agrees with the number of summary entries. The XmlNode constructor fixes the field
 * metadata and the record type, then Refine builds the typed children that the count check later
 * reads. Test runs the base checks first and then adds the count result to the quantity element
 * rather than to this field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentFirstRecordCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentRecordQuantity;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentRecordSummary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionContentSummary
{
    [XmlInclude(typeof(Type01_ContentFirstRecordCategoryCode))]
    [XmlInclude(typeof(Type01_ContentRecordSummary_2013))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type01_ContentRecordQuantity))]
    public class Type01_TransactionContentSummary_2013 : FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information("TransactionContentSummary", Xml_Namespace.Biom);

        #region Constructors

        public Type01_TransactionContentSummary_2013()
        {
        }

        public Type01_TransactionContentSummary_2013(XmlNode root, uint recType)
            : base(root, recType)
        {
            // Set before Refine so that every child, including the nested summaries, is created
            // with the Type 1 record type.
            RecordType = Type01PackageInformationRecord_2011.RecType;
            FieldNumber = 3;
            Mnemonic = "CNT";
            MandatoryElements = new List<Xml_Information>
                {
                    Type01_ContentFirstRecordCategoryCode.Info,
                    Type01_ContentRecordQuantity.Info,
                    Type01_ContentRecordSummary_2011.Info
                };
            Refine();
        }

        #endregion Constructors

        public override void Test()
        {
            base.Test();
            AddTestCrcMatchesContentRecords();
        }

        /// <summary>
        /// If no quantity element exists, the method adds nothing. For example, a quantity of "3"
        /// with two summary elements gives INVALID, while "2" with two gives VALID. A value that
        /// GetValueUint cannot read, such as "two", is reported INVALID as non-integer without any
        /// count comparison.
        /// </summary>
        private void AddTestCrcMatchesContentRecords()
        {
            var crqInfo = Type01_ContentRecordQuantity.Info;
            var crsInfo = Type01_ContentRecordSummary_2011.Info;


            StringBuilder desc = new StringBuilder(String.Format("Element <{0}> value must equal the number of <{1}> elements present. ",
                crqInfo.FullyQualifiedElementName, crsInfo.FullyQualifiedElementName));

            // Only the first quantity element is checked; any further one is ignored by this test.
            var valueElementCrq = GetElementsByNameAndType<ValueElement>(crqInfo, true).FirstOrDefault();
            if (valueElementCrq == null) return;

            // The test id comes from the quantity element's own naming format with the
            // "Value-Dependent" suffix.
            var testId = valueElementCrq.TestNameFormat("Value-Dependent", SharedConstants.Niem);

            var reportedValue = valueElementCrq.GetValueString(valueElementCrq.AllowWhiteSpace);
            // Count returns an int while valueUint is a uint, so the comparison below promotes
            // both to long and no value wraps.
            var actualValue = GetElementsByName(crsInfo, true).Count();

            uint valueUint;
            if (valueElementCrq.GetValueUint(out valueUint, false))
            {
                desc.Append(String.Concat("Element <", crqInfo.FullyQualifiedElementName, "> contains value (", reportedValue, "). "));
                desc.Append(String.Concat("The number of <", crsInfo.FullyQualifiedElementName, "> elements present is (", actualValue, "). "));
                var result = (actualValue == valueUint) ? eResult.VALID : eResult.INVALID;
                valueElementCrq.Results.Add(new Result(eLevel.FIELD, testId, result, desc.ToString()));
            }
            else
            {
                valueElementCrq.Results.Add(new Result(eLevel.FIELD, testId, eResult.INVALID, desc.Append(String.Concat("Element <", crqInfo.FullyQualifiedElementName, "> contains a non-Integer value (", reportedValue, ").")).ToString()));
            }
        }

        /// <summary>
        /// Follows the same mapping pattern as the other containers: exact name matches become
        /// typed elements, comment nodes are skipped, and any other child becomes an
        /// UndefinedElement tagged with this field's Info.
        /// </summary>
        public override sealed void Refine()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == Type01_ContentFirstRecordCategoryCode.Info.FullyQualifiedElementName)
                    Elements.Add(new Type01_ContentFirstRecordCategoryCode(node, RecordType));
                else if (node.Name == Type01_ContentRecordQuantity.Info.FullyQualifiedElementName)
                    Elements.Add(new Type01_ContentRecordQuantity(node, RecordType));
                else if (node.Name == Type01_ContentRecordSummary_2013.Info.FullyQualifiedElementName)
                    Elements.Add(new Type01_ContentRecordSummary_2013(node, RecordType));
                else if (node.Name != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }
    }
}
