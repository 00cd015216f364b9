/*
 * Represents the Type-1 package information record read from an XML node. The XmlNode constructor
 * fixes cardinality and the mandatory children, Parse turns each child node into a typed element,
 * and Test appends one Result per check. The checks read the elements that Parse collects, so
 * Parse should run before Test. After the base checks, Test adds four level-L2 results: printable
 * ASCII, mandatory presence, cardinality, and NTR not above NSR.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionImageResolutionDetails.NativeScanningResolutionValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionImageResolutionDetails.NominalTransmittingResolutionValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord
{
    /// <summary>
    /// Lists the element types Parse can add, so XmlSerializer can recognize them when serializing
    /// this record.
    /// </summary>
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(Type01_Transaction))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type01PackageInformationRecord : Record
    {
        /// <summary>
        /// Also passed to each UndefinedElement, so unknown children are reported as belonging to
        /// this record.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("PackageInformationRecord", Xml_Namespace.Melmelin);

        /// <summary>
        /// Handed to the base constructor as this record's type number.
        /// </summary>
        public static readonly uint RecType = 1;

        /// <summary>
        /// Leaves cardinality and mandatory elements unset, as XmlSerializer needs a parameterless
        /// constructor.
        /// </summary>
        public Type01PackageInformationRecord()
        {
        }

        /// <summary>
        /// The record must occur exactly once per file. Parse is not called here.
        /// </summary>
        public Type01PackageInformationRecord(XmlNode root) : base(root, RecType)
        {
            // Setting both bounds to 1 means zero or two of these records both fail the
            // cardinality check.
            CardinalityMax = CardinalityMin = 1;
            MandatoryElements = new List<Xml_Information>
                                {
                                    RecordCategoryCodeBase.Info,
                                    Type01_Transaction.Info
                                };
        }

        public override void Parse()
        {
            // Iterating an XmlNode walks its direct child nodes in document order.
            foreach (XmlNode node in RootNode)
            {
                // A repeated child adds one element per occurrence, and children named CommentId
                // are skipped entirely.
                if (node.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new RecordCategoryCodeBase(node, RecordType));
                else if (node.Name == Type01_Transaction.Info.FullyQualifiedElementName)
                    Elements.Add(new Type01_Transaction(node, RecordType));
                else if (node.Name != An2K11_Xml.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }

        public override void Test()
        {
            // Base results come first in Results, followed by the four results below in this fixed
            // order.
            base.Test();
            Results.Add(TestType1Ascii());
            Results.Add(TestMandatoryElementsPresent());
            Results.Add(TestCardinality());
            Results.Add(TestConditionalNtrNsr());
        }

        /// <summary>
        /// Checks every value element in this record and its descendants against the printable
        /// ASCII character set. One failure lists the titles of all offending elements.
        /// </summary>
        private Result TestType1Ascii()
        {
            AsciiPrintable printAscii = new AsciiPrintable();

            string testName = TestNameFormat("ASCII", null);
            string testAssertion =
                "Record Type-1 shall always be recorded using the 7-bit ASCII characters found in Table 93 (excluding reserved characters).";
            // Passing true includes nested elements, so values deep inside the transaction are
            // scanned as well.
            List<ValueElement> nonAscii = GetElementsByType<ValueElement>(true)
                .Where(ve => !printAscii.StringIsOfType(ve.GetValueString(false))).ToList();

            // An empty list, including a record with no value elements, gives Ok.
            eResult testResult = nonAscii.Count == 0 ? eResult.Ok : eResult.Error;

            if (testResult != eResult.Ok)
            {
                // The elements' titles are joined with commas, for example "(A, B", and the
                // closing parenthesis is added on the next line.
                string message = "Elements with non-ASCII characters: (" + string.Join(", ", nonAscii.Select(ve => ve.Title));
                testAssertion = string.Format("{0} {1}).", testAssertion, message);
            }

            return new Result(eLevel.L2, testName, testResult, testAssertion);
        }

        /// <summary>
        /// The nominal transmitting resolution (NTR) shall not be greater than the native scanning
        /// resolution (NSR). If either element is absent the test cannot be applied and passes.
        /// </summary>
        private Result TestConditionalNtrNsr()
        {
            string testName = TestNameFormat("NTR LTE NSR", null);
            var nsr = Type01_NativeScanningResolutionValue.Info;
            var ntr = Type01_NominalTransmittingResolutionValue.Info;
            StringBuilder testAssertion = new StringBuilder($"The value of element <{ntr.FullyQualifiedElementName}> shall not be greater than the value of element <{nsr.FullyQualifiedElementName}>. ");

            // Only the first match is used if the element occurs more than once.
            ValueElement nsrElement = GetElementsByNameAndType<ValueElement>(nsr, true).FirstOrDefault();
            ValueElement ntrElement = GetElementsByNameAndType<ValueElement>(ntr, true).FirstOrDefault();

            // NSR is checked first, so when both elements are absent only the NSR message appears.
            if (nsrElement == null)
                return new Result(eLevel.L2, testName, eResult.Ok, testAssertion.Append("Element <" + nsr.FullyQualifiedElementName + "> is not present. This test cannot be performed.").ToString());
            if (ntrElement == null)
                return new Result(eLevel.L2, testName, eResult.Ok, testAssertion.Append("Element <" + ntr.FullyQualifiedElementName + "> is not present. This test cannot be performed.").ToString());

            // These strings are used only in messages. The numeric comparison reads the values
            // separately, without white space.
            string nsrValue = nsrElement.GetValueString(nsrElement.AllowWhiteSpace);
            string ntrValue = ntrElement.GetValueString(ntrElement.AllowWhiteSpace);

            // A non-numeric NSR returns Error before NTR is checked at all.
            if (!nsrElement.GetValueDouble(out double nsrDouble, false))
                return new Result(eLevel.L2, testName, eResult.Error, testAssertion.Append("Element <" + nsr.FullyQualifiedElementName + "> value (" + nsrValue + ") is not numeric.").ToString());
            testAssertion.Append("Element <" + nsr.FullyQualifiedElementName + "> contains value (" + nsrValue + "). ");

            if (!ntrElement.GetValueDouble(out double ntrDouble, false))
                return new Result(eLevel.L2, testName, eResult.Error, testAssertion.Append("Element <" + ntr.FullyQualifiedElementName + "> value (" + ntrValue + ") is not numeric.").ToString());
            testAssertion.Append("Element <" + ntr.FullyQualifiedElementName + "> contains value (" + ntrValue + "). ");

            // Equal values pass. For example, NSR 19.69 and NTR 19.69 gives Ok, while NTR 20 gives
            // Error.
            return new Result(eLevel.L2, testName, ntrDouble <= nsrDouble ? eResult.Ok : eResult.Error, testAssertion.ToString());
        }
    }
}
