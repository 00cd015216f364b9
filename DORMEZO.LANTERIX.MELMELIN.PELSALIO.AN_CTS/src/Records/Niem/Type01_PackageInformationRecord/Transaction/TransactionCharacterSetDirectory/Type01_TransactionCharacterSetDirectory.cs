/*
 * Parses the optional character-set block of the transaction data into typed child elements and
 * adds one cross-check to the standard tests. The XML node constructor sets identity, a
 * cardinality of 0 to 1 and which children are mandatory, then Refine walks the node's children
 * and wraps each one as its matching element type or as an UndefinedElement. Test runs the base
 * checks first, then appends the result of ConditionalCsiCsn, which reads the first index-code
 * child and the first common-name child and checks that the name fits the index.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionCharacterSetDirectory.CharacterSetCommonNameCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionCharacterSetDirectory.CharacterSetIndexCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionCharacterSetDirectory.CharacterSetVersionIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionCharacterSetDirectory.CharacterSetCommonNameCode.Type01_CharacterSetCommonNameCode;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionCharacterSetDirectory.CharacterSetIndexCode.Type01_CharacterSetIndexCode;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionCharacterSetDirectory.CharacterSetVersionIdentification.Type01_CharacterSetVersionIdentification;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionCharacterSetDirectory
{
    /// <summary>
    /// /biom:BiometricInformationPackage/cbeff:BiometricData/cbeff:BIRInformation/cbeff:BDBInformation/biom:BiographicData/nc:Subject/biom:SubjectTransactionInformation/nc:ActivityCharacterSet
    /// </summary>
    [XmlInclude(typeof(Type01_CharacterSetCommonNameCode))]
    [XmlInclude(typeof(Type01_CharacterSetIndexCode))]
    [XmlInclude(typeof(Type01_CharacterSetVersionIdentification))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type01_TransactionCharacterSetDirectory : FieldTypeElement
    {
        #region Constructors

        public Type01_TransactionCharacterSetDirectory() : base()
        { }

        public Type01_TransactionCharacterSetDirectory(XmlNode root, uint recType) : base(root, recType)
        {
            RecordType = Type01PackageInformationRecord.RecType;
            FieldNumber = 15;
            Mnemonic = "DCS";
            CardinalityMin = 0;
            CardinalityMax = 1;
            MandatoryElements = new List<Xml_Information>()
            {
                Type01_CharacterSetCommonNameCode.Info
            };
            // Common name and index code are mandatory; version identification is parsed by Refine
            // but is not required by this list.
            MandatoryElements.Add(Type01_CharacterSetIndexCode.Info);
            // Called after RecordType is set because every child is built with it; Refine is
            // sealed, so calling it from the constructor cannot reach a subclass override.
            Refine();
        }

        #endregion Constructors

        public static readonly Xml_Information Info = new Xml_Information("TransactionCharacterSetDirectory", Xml_Namespace.Biom);

        public override void Test()
        {
            // Base tests run first, and the CSI/CSN result is added after them, so it is the last
            // entry this method adds.
            base.Test();
            Results.Add(ConditionalCsiCsn());
        }

        public sealed override void Refine()
        {
            // Children are matched by exact fully qualified name; comment nodes are skipped, and
            // any other name becomes an UndefinedElement tied to this element's Info, so every
            // non-comment child ends up in Elements.
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == Type01_CharacterSetCommonNameCode.Info.FullyQualifiedElementName)
                    Elements.Add(new Type01_CharacterSetCommonNameCode(node, RecordType));
                else if (node.Name == Type01_CharacterSetIndexCode.Info.FullyQualifiedElementName)
                    Elements.Add(new Type01_CharacterSetIndexCode(node, RecordType));
                else if (node.Name == Type01_CharacterSetVersionIdentification.Info.FullyQualifiedElementName)
                    Elements.Add(new Type01_CharacterSetVersionIdentification(node, RecordType));
                else if (node.Name != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }

        // Conditional Tests

        private Result ConditionalCsiCsn()
        {
            Xml_Information csnInfo = Type01_CharacterSetCommonNameCode.Info;
            Xml_Information csiInfo = Type01_CharacterSetIndexCode.Info;
            // Shared prefix for every outcome; each return path appends its own reason to it.
            StringBuilder messageBuilder = new StringBuilder(string.Format("Element <{0}> value shall correspond to element <{1}> value as indicated in Table 4. ", csnInfo.FullyQualifiedElementName, csiInfo.FullyQualifiedElementName));

            // Only the first matching child of each kind is compared, so any duplicates are
            // ignored by this test.
            ValueElement csnElement = GetElementsByNameAndType<ValueElement>(csnInfo, false).FirstOrDefault();
            ValueElement csiElement = GetElementsByNameAndType<ValueElement>(csiInfo, false).FirstOrDefault();

            // A missing name or index code yields a warning rather than a failure; the name is
            // checked first, so if both are missing only the name is reported.
            if (csnElement == null)
                return new Result(eLevel.LEVEL_2,
                                  "CSN-Dependent",
                                  eResult.WARNING,
                                  messageBuilder.Append(string.Format("Element <{0}> is missing.", csnInfo.FullyQualifiedElementName)).ToString());
            if (csiElement == null)
                return new Result(eLevel.LEVEL_2,
                                  "CSN-Dependent",
                                  eResult.WARNING,
                                  messageBuilder.Append(string.Format("Element <{0}> is missing.", csiInfo.FullyQualifiedElementName)).ToString());

            string csnValue = csnElement.GetValueString(csnElement.AllowWhiteSpace);
            string csiValue = csiElement.GetValueString(csiElement.AllowWhiteSpace);

            bool passed = true;
            string message;

            // Maps index codes 0–4 to the expected name by exact string match, so a value such as
            // "03" maps to nothing.
            string expectedCSN = string.Empty;
            if (csiValue == "0")
                expectedCSN = "ASCII";
            else if (csiValue == "1")
                expectedCSN = "8-bit ASCII";
            else if (csiValue == "2")
                expectedCSN = "UTF-16";
            else if (csiValue == "3")
                expectedCSN = "UTF-8";
            else if (csiValue == "4")
                expectedCSN = "UTF-32";

            // Any index outside 0–4, such as "7", leaves expectedCSN empty, and the test passes
            // with an opaque note.
            if (expectedCSN == string.Empty)
            {
                message = string.Format("<{0}> value ({1}) indicates that <{2}> {3}",
                                        csiInfo.FullyQualifiedElementName,
                                        csiValue,
                                        csnInfo.FullyQualifiedElementName,
                                        "is user-defined or reserved, so this test is Opaque (no restrictions).");
                passed = true;
            }
            else
            {
                // Exact, case-sensitive match: index "3" with name "UTF-8" passes, while "utf-8"
                // does not.
                passed = csnValue.Equals(expectedCSN);
                message = string.Format("<{0}> value ({1}) indicates that <{2}> {3}",
                                        csiInfo.FullyQualifiedElementName,
                                        csiValue,
                                        csnInfo.FullyQualifiedElementName,
                                        string.Format("value ({0}) shall equal ({1}).", csnValue, expectedCSN));
            }

            // A mismatch is reported as a warning, not a failure.
            eResult result = passed ? eResult.PASS : eResult.WARNING;
            Result csiCsnResult = new Result(eLevel.LEVEL_2,
                                             "CSN-Dependent",
                                             result,
                                             messageBuilder.Append(message).ToString());

            return csiCsnResult;
        }
    }
}
