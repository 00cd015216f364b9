/*
 * Models the 2013 TransactionContentSummary field with the same record type, field number,
 * mnemonic and child handling as the 2011 field. In Refine, a content record summary child becomes
 * the 2013 summary type. Test runs the base checks and then the record count check. Unlike the
 * 2011 field, that check records its Result on the record quantity element, not on this field. The
 * check is named through that element's TestNameFormat, and it records nothing when the quantity
 * element is absent.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionContentSummary.ContentFirstRecordCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionContentSummary.ContentRecordQuantity;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionContentSummary.ContentRecordSummary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionContentSummary
{
    /// <summary>
    /// XmlInclude lists the child types Refine can create, including the 2013 summary, so
    /// XmlSerializer can round-trip them.
    /// </summary>
    [XmlInclude(typeof (UndefinedElement))]
    [XmlInclude(typeof (Type01_ContentFirstRecordCategoryCode))]
    [XmlInclude(typeof (Type01_ContentRecordQuantity))]
    [XmlInclude(typeof (Type01_ContentRecordSummary_2013))]
    public class Type01_TransactionContentSummary_2013 : FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information(
            "TransactionContentSummary", Xml_Namespace.Biom);

        /// <summary>
        /// XmlSerializer requires this parameterless constructor; it builds no children.
        /// </summary>
        public Type01_TransactionContentSummary_2013()
        {
        }

        public Type01_TransactionContentSummary_2013(XElement root, uint recType) : base(root, recType)
        {
            // RecordType is replaced by the 2011 package information record type before Refine, so
            // all children get that value.
            RecordType = Type01PackageInformationRecord_2011.RecType;
            FieldNumber = 3;
            Mnemonic = "CNT";
            // The summary entry uses the 2011 Info; it has the same name and namespace as the 2013
            // Info, so it names the element that Refine builds as the 2013 type.
            MandatoryElements = new List<Xml_Information>
                                    {
                                        Type01_ContentFirstRecordCategoryCode.Info,
                                        Type01_ContentRecordQuantity.Info,
                                        Type01_ContentRecordSummary_2011.Info
                                    };

            Refine();
        }

        public sealed override void Refine()
        {
            foreach (XElement node in RootNode.Elements())
            {
                if (node.FullyQualifiedName() == Type01_ContentFirstRecordCategoryCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_ContentFirstRecordCategoryCode(node, RecordType));
                    continue;
                }

                if (node.FullyQualifiedName() == Type01_ContentRecordQuantity.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_ContentRecordQuantity(node, RecordType));
                    continue;
                }

                // Matching on the 2013 Info and building the 2013 summary keeps its record
                // category codes on the 2013 code type.
                if (node.FullyQualifiedName() == Type01_ContentRecordSummary_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_ContentRecordSummary_2013(node, RecordType));
                    continue;
                }

                if (node.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        /// <summary>
        /// The base tests run before the count check, which adds its result to the quantity element
        /// rather than to this field.
        /// </summary>
        public override void Test()
        {
            base.Test();

            AddTestCrcMatchesContentRecords();
        }


        /// <summary>
        /// This is private and non-virtual, so unlike the 2011 field a subclass cannot replace the
        /// check.
        /// </summary>
        private void AddTestCrcMatchesContentRecords()
        {
            Xml_Information firstElementInfo = Type01_ContentRecordQuantity.Info;
            // Counting by the 2011 Info still finds the 2013 summary elements, because only the
            // shared name and namespace are compared.
            Xml_Information secondElementInfo = Type01_ContentRecordSummary_2011.Info;
            StringBuilder commentStringBuilder = new StringBuilder(string.Format(
                "Element <{0}> value must equal the number of <{1}> elements present. ",
                firstElementInfo.FullyQualifiedElementName,
                secondElementInfo.FullyQualifiedElementName));

            ValueElement firstElement = GetElementsByNameAndType<ValueElement>(firstElementInfo).FirstOrDefault();
            
            // Without a quantity element there is no element to attach a result to, so no result
            // is recorded at all.
            if (firstElement == null)
            {
                return;
            }

            // The test name is built by the quantity element itself, so results carry that
            // element's naming rather than a fixed string.
            string testName = firstElement.TestNameFormat("Value-Dependent", SharedConstants.Niem);

            int numberOfSecondElementInstances = GetElementsByName(secondElementInfo).Count();

            string firstStr = firstElement.GetValueString(firstElement.AllowWhiteSpace);
            uint firstValue;
            // A quantity that does not parse as an unsigned integer records an Error that quotes
            // the raw text, and the count is never compared.
            if (!firstElement.GetValueUint(out firstValue))
            {
                firstElement.Results.Add(new Result(eLevel.L1, testName, eResult.Error,
                                  commentStringBuilder.Append("Element <" + firstElementInfo.FullyQualifiedElementName +
                                                              "> contains a non-Integer value (" +
                                                              firstStr + ").").ToString()));
                return;
            }

            commentStringBuilder.Append("Element <" + firstElementInfo.FullyQualifiedElementName + "> contains value (" + firstStr + "). ");
            commentStringBuilder.Append("The number of <" + secondElementInfo.FullyQualifiedElementName + "> elements present is (" +
                                        numberOfSecondElementInstances + "). ");

            // For example, a quantity of "2" with two summary elements gives Ok, and a quantity of
            // "2" with three summaries gives Error; the int and uint are both promoted to long for
            // the comparison.
            eResult testResult = (numberOfSecondElementInstances == firstValue) ? eResult.Ok : eResult.Error;

            firstElement.Results.Add(new Result(eLevel.L1, testName, testResult, commentStringBuilder.ToString()));


        }
    }
}
