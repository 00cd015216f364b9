/*
 * Models the 2011 TransactionContentSummary field and checks that its record count matches its
 * content. The constructor sets the field identity: record type, field number 3, mnemonic "CNT"
 * and the three mandatory children. Refine then turns each direct child into a first record
 * category code, a record quantity, a 2011 content record summary or an UndefinedElement, and
 * skips comment nodes. Test runs the base checks and then appends one check: the value of the
 * first record quantity element must equal the number of content record summary elements present.
 * That check adds exactly one Result to this field's Results on every path.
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
    /// XmlInclude lists the concrete child types for XmlSerializer, matching the types Refine can
    /// create.
    /// </summary>
    [XmlInclude(typeof (UndefinedElement))]
    [XmlInclude(typeof (Type01_ContentFirstRecordCategoryCode))]
    [XmlInclude(typeof (Type01_ContentRecordQuantity))]
    [XmlInclude(typeof (Type01_ContentRecordSummary_2011))]
    public class Type01_TransactionContentSummary_2011 : FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information(
            "TransactionContentSummary", Xml_Namespace.Biom);

        /// <summary>
        /// This parameterless constructor is for XmlSerializer and creates no children.
        /// </summary>
        public Type01_TransactionContentSummary_2011()
        {
        }

        public Type01_TransactionContentSummary_2011(XElement root, uint recType) : base(root, recType)
        {
            // This overwrites the recType passed to base with the package information record type;
            // every child built in Refine receives this value, not the argument.
            RecordType = Type01PackageInformationRecord_2011.RecType;
            FieldNumber = 3;
            Mnemonic = "CNT";
            // All three children are listed as mandatory; the quantity and summary entries are
            // also the two names that the count check compares.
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
            // Children are handled in document order, and each one becomes exactly one entry in
            // Elements unless it is a comment node.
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

                if (node.FullyQualifiedName() == Type01_ContentRecordSummary_2011.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_ContentRecordSummary_2011(node, RecordType));
                    continue;
                }

                // An unknown name becomes an UndefinedElement tagged with this field's Info, so a
                // misspelt child is still reported rather than dropped.
                if (node.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        /// <summary>
        /// The base tests run first, so the count check's result is appended after theirs in
        /// Results.
        /// </summary>
        public override void Test()
        {
            base.Test();

            AddTestCrcMatchesContentRecords();
        }


        /// <summary>
        /// This is protected virtual, so a derived class can replace or suppress the count check
        /// without changing Test.
        /// </summary>
        protected virtual void AddTestCrcMatchesContentRecords()
        {
            Results.Add(TestCrcMatchesContentRecords());
        }


        /// <summary>
        /// For example, a quantity of 3 with three summary elements gives Ok, while a quantity of 3
        /// with two summaries gives Error. A missing quantity gives Ok with an explanatory note,
        /// and a non-integer quantity such as "abc" gives Error.
        /// </summary>
        private Result TestCrcMatchesContentRecords(
            string testNameStr = "NIEM-1.003-CRC-Matches Content Records")
        {
            string testName = testNameStr;
            Xml_Information firstElementInfo = Type01_ContentRecordQuantity.Info;
            Xml_Information secondElementInfo = Type01_ContentRecordSummary_2011.Info;
            StringBuilder commentStringBuilder = new StringBuilder(string.Format(
                "Element <{0}> value must equal the number of <{1}> elements present. ",
                firstElementInfo.FullyQualifiedElementName,
                secondElementInfo.FullyQualifiedElementName));

            // Only the first quantity element found as a ValueElement is used; any later
            // duplicates are ignored by this check.
            ValueElement firstElement = GetElementsByNameAndType<ValueElement>(firstElementInfo).FirstOrDefault();
            if (firstElement == null)
            {
                // The result is Ok rather than Error because the assertion cannot be evaluated; a
                // missing mandatory element is left to other tests.
                return new Result(eLevel.L1, testName, eResult.Ok,
                                  commentStringBuilder.Append("Element <" + firstElementInfo.FullyQualifiedElementName +
                                                              "> is not present, so this assertion cannot be tested.")
                                      .
                                      ToString());
            }

            // Summary elements are counted by name only, so an element with that name counts
            // whatever object type it was built as.
            int numberOfSecondElementInstances = GetElementsByName(secondElementInfo).Count();

            // The raw text is read before parsing, so the error message can quote a value that
            // fails to parse.
            string firstStr = firstElement.GetValueString(firstElement.AllowWhiteSpace);
            uint firstValue;
            if (!firstElement.GetValueUint(out firstValue))
            {
                return new Result(eLevel.L1, testName, eResult.Error,
                                  commentStringBuilder.Append("Element <" + firstElementInfo.FullyQualifiedElementName +
                                                              "> contains a non-Integer value (" +
                                                              firstStr + ").").ToString());
            }

            commentStringBuilder.Append("Element <" + firstElementInfo.FullyQualifiedElementName + "> contains value (" + firstStr + "). ");
            commentStringBuilder.Append("The number of <" + secondElementInfo.FullyQualifiedElementName + "> elements present is (" +
                                        numberOfSecondElementInstances + "). ");

            // C# promotes the int count and the uint value to long before comparing; for example,
            // a count of 0 with a value of "0" gives Ok.
            eResult testResult = (numberOfSecondElementInstances == firstValue) ? eResult.Ok : eResult.Error;

            return new Result(eLevel.L1, testName, testResult, commentStringBuilder.ToString());
        }
    }
}
