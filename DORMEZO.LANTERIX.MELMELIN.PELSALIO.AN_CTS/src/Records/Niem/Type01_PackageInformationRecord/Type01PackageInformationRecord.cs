/*
 * Models the Type-1 package information record, record type 1, which must occur exactly once.
 * Refine turns the record's child nodes into a category code element, a Type01_Transaction and
 * UndefinedElement wrappers; comment nodes are skipped. Test runs the base checks and then appends
 * four results: printable ASCII in value elements, mandatory elements present, cardinality, and
 * nominal transmitting resolution not exceeding native scanning resolution. Unlike
 * Type01_Transaction, this constructor does not call Refine itself.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionImageResolutionDetails;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionImageResolutionDetails.NativeScanningResolutionValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionImageResolutionDetails.NominalTransmittingResolutionValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord
{
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(Type01_Transaction))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type01_Transaction))]
    public class Type01PackageInformationRecord : RecordElement
    {
        #region Constructors and Destructors

        public Type01PackageInformationRecord()
        {
        }

        /// <summary>
        /// RecType goes to the base and becomes the RecordType that Refine passes to every child.
        /// Minimum and maximum cardinality of 1 mean exactly one such record. The category code and
        /// the transaction are the two required children.
        /// </summary>
        public Type01PackageInformationRecord(XmlNode root) : base(root, RecType)
        {
            CardinalityMax = CardinalityMin = 1;
            MandatoryElements = new List<Xml_Information>
                                {
                                    RecordCategoryCodeBase.Info,
                                    Type01_Transaction.Info
                                };
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// A foreach over an XmlNode enumerates its direct child nodes. A Transaction child is
        /// parsed in full here, because its constructor calls its own Refine.
        /// </summary>
        public override void Refine()
        {
            foreach (XmlNode node in RootNode)
            {
                if (node.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(node, RecordType));
                    continue;
                }

                if (node.Name == Type01_Transaction.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_Transaction(node, RecordType));
                    continue;
                }

                if (node.Name != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        /// <summary>
        /// base.Test runs first. The four record-specific results are then appended in a fixed
        /// order, each as its own Result even when it passes.
        /// </summary>
        public override void Test()
        {
            base.Test();
            Results.Add(TestType1Ascii());
            Results.Add(TestMandatoryElementsPresent());
            Results.Add(TestCardinality());
            Results.Add(TestConditionalNtrNsr());
        }

        #endregion

        #region Methods

        private Result TestType1Ascii()
        {
            AsciiPrintable printAscii = new AsciiPrintable();

            string testName = TestNameFormat("ASCII", null);
            string testAssertion =
                "Record Type-1 shall always be recorded using the 7-bit ASCII characters found in Table 93 (excluding reserved characters).";
            IEnumerable<ValueElement> valueElements = GetElementsByType<ValueElement>(true);

            // Each value, read with GetValueString(false), is tested against AsciiPrintable. The
            // offenders are kept so their titles can be reported.
            List<ValueElement> nonAscii = valueElements.Where(
                ve => !printAscii.StringIsOfType(ve.GetValueString(false))
                ).ToList();

            eResult testResult = nonAscii.Count == 0 ? eResult.PASS : eResult.FAIL;

            if (testResult != eResult.PASS)
            {
                string message = "Elements with non-ASCII characters: (";
                message = nonAscii.Aggregate(message, (current, sValid) => current + (sValid.Title + ", "));
                // Example: offenders titled A and B give "(A, B, ". Remove cuts from the last
                // comma to the end, leaving "(A, B", and the Format call closes it as "(A, B).".
                // This branch runs only when nonAscii is non-empty, so a comma is always present.
                message = message.Remove(message.LastIndexOf(','));
                testAssertion = string.Format("{0} {1}).", testAssertion, message);
            }

            return new Result(eLevel.FILE, testName, testResult, testAssertion);
        }

        private Result TestConditionalNtrNsr()
        {
            string testName = TestNameFormat("NTR LTE NSR", null);
            var nsr = Type01_NativeScanningResolutionValue.Info;
            var ntr = Type01_NominalTransmittingResolutionValue.Info;
            string assertion = $"The value of element <{ntr.FullyQualifiedElementName}> shall not be greater than the value of element <{nsr.FullyQualifiedElementName}>. ";
            StringBuilder testAssertion = new StringBuilder(assertion);

            // Only the first match of each name is used.
            ValueElement nsrElement = GetElementsByNameAndType<ValueElement>(nsr, true).FirstOrDefault();
            ValueElement ntrElement = GetElementsByNameAndType<ValueElement>(ntr, true).FirstOrDefault();

            // A missing element is reported as PASS with an explanatory note, not as FAIL. NSR is
            // checked first, so if both are absent only NSR is named.
            if (nsrElement == null)
            {
                return new Result(eLevel.TRANSACTION, testName, eResult.PASS, testAssertion.Append("Element <" + nsr.FullyQualifiedElementName + "> is not present. This test cannot be performed.").ToString());
            }

            if (ntrElement == null)
            {
                return new Result(eLevel.TRANSACTION, testName, eResult.PASS, testAssertion.Append("Element <" + ntr.FullyQualifiedElementName + "> is not present. This test cannot be performed.").ToString());
            }

            // The string forms are read before parsing so that a non-numeric value can be quoted
            // in the FAIL message.
            string nsrValue = nsrElement.GetValueString(nsrElement.AllowWhiteSpace);
            string ntrValue = ntrElement.GetValueString(ntrElement.AllowWhiteSpace);

            double nsrDouble;

            if (!nsrElement.GetValueDouble(out nsrDouble, false))
            {
                return new Result(eLevel.TRANSACTION, testName, eResult.FAIL, testAssertion.Append("Element <" + nsr.FullyQualifiedElementName + "> value (" + nsrValue + ") is not numeric.").ToString());
            }

            testAssertion.Append("Element <" + nsr.FullyQualifiedElementName + "> contains value (" + nsrValue + "). ");

            double ntrDouble;
            if (!ntrElement.GetValueDouble(out ntrDouble, false))
            {
                return new Result(eLevel.TRANSACTION, testName, eResult.FAIL, testAssertion.Append("Element <" + ntr.FullyQualifiedElementName + "> value (" + ntrValue + ") is not numeric.").ToString());
            }

            testAssertion.Append("Element <" + ntr.FullyQualifiedElementName + "> contains value (" + ntrValue + "). ");

            // Equal values pass. For example, NSR 19.69 with NTR 19.69 passes, while NTR 20
            // against NSR 19.69 fails.
            eResult testResult = ntrDouble <= nsrDouble ? eResult.PASS : eResult.FAIL;

            return new Result(eLevel.TRANSACTION, testName, testResult, testAssertion.ToString());

        }


        #endregion

        // ReSharper disable once InconsistentNaming

        #region Static Fields

        public static readonly Xml_Information Info = new Xml_Information("PackageInformationRecord",
            Xml_Namespace.Melmelin);

        /// <summary>
        /// Passed to the base constructor as the record type, and from there to every child element
        /// built in Refine.
        /// </summary>
        public static readonly uint RecType = 1;

        #endregion
    }
}
