/*
 * Models the character set directory field of the Type 1 record as a container that sorts its XML
 * children into typed elements and adds a rule tying the common name to the index code. The
 * XmlNode constructor fixes the field metadata, then Refine turns each child node into a
 * common-name, index or version element, or into an UndefinedElement for an unrecognized name.
 * Test runs the base checks and then the virtual AddConditionalCsiCsn, which lets a subclass reuse
 * ConditionalCsiCsn under its own test name.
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
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionCharacterSetDirectory.CharacterSetCommonNameCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionCharacterSetDirectory.CharacterSetIndexCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionCharacterSetDirectory.CharacterSetVersionIdentification;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionCharacterSetDirectory
{
    /// <summary>
    /// XmlInclude names the concrete element types that may sit in Elements, so XmlSerializer can
    /// write and read them through their base type.
    /// </summary>
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type01_CharacterSetIndexCode))]
    [XmlInclude(typeof(Type01_CharacterSetCommonNameCode))]
    [XmlInclude(typeof(Type01_CharacterSetVersionIdentification))]
    public class Type01_TransactionCharacterSetDirectory_2011 : FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information("TransactionCharacterSetDirectory", Xml_Namespace.Biom);

        public Type01_TransactionCharacterSetDirectory_2011()
        {
        }

        public Type01_TransactionCharacterSetDirectory_2011(XmlNode root, uint recType)
            : base(root, recType)
        {
            // RecordType is replaced with the Type 1 record type whatever recType was passed. This
            // must happen before Refine, because every child element is built with RecordType.
            RecordType = Type01PackageInformationRecord_2011.RecType;
            FieldNumber = 15;
            Mnemonic = "DCS";
            CardinalityMin = 0;
            CardinalityMax = 1;
            // Both the common name and the index code are listed as mandatory; the version
            // identification is not, though Refine still recognizes it.
            MandatoryElements = new List<Xml_Information>
                {
                    Type01_CharacterSetCommonNameCode.Info,
                    Type01_CharacterSetIndexCode.Info
                };
            Refine();
        }

        public override void Test()
        {
            base.Test();
            AddConditionalCsiCsn();
        }

        /// <summary>
        /// Sealed, so the constructor's call always runs this mapping, including for the 2013
        /// subclass. Child nodes are matched by exact fully qualified name; comment nodes are
        /// dropped, and any other unknown node is kept as an UndefinedElement tagged with this
        /// field's Info.
        /// </summary>
        public override sealed void Refine()
        {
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

        protected virtual void AddConditionalCsiCsn()
        {
            Results.Add(ConditionalCsiCsn("CSN-Dependent"));
        }

        /// <summary>
        /// Builds one field-level Result, and the caller chooses the test id, so the 2011 and 2013
        /// rules share this logic. Only the first common-name element and the first index element
        /// are read. A missing common name is reported before a missing index, so when both are
        /// absent only the common name is named.
        /// </summary>
        protected Result ConditionalCsiCsn(string testNameStr)
        {
            var testId = testNameStr;
            var csnInfo = Type01_CharacterSetCommonNameCode.Info;
            var csiInfo = Type01_CharacterSetIndexCode.Info;

            StringBuilder desc = new StringBuilder(String.Format("Element <{0}> value shall correspond to element <{1}> value as indicated in Table 4. ",
                csnInfo.FullyQualifiedElementName, csiInfo.FullyQualifiedElementName));

            var csn = GetElementsByNameAndType<ValueElement>(csnInfo, false).FirstOrDefault();
            var csi = GetElementsByNameAndType<ValueElement>(csiInfo, false).FirstOrDefault();

            if (csn == null)
                return new Result(eLevel.FIELD, testId, eResult.INVALID, desc.Append(String.Format("Element <{0}> is missing.", csnInfo.FullyQualifiedElementName)).ToString());
            if (csi == null)
                return new Result(eLevel.FIELD, testId, eResult.INVALID, desc.Append(String.Format("Element <{0}> is missing.", csiInfo.FullyQualifiedElementName)).ToString());

            var csnStr = csn.GetValueString(csn.AllowWhiteSpace);
            var csiStr = csi.GetValueString(csi.AllowWhiteSpace);

            bool pass;
            string message;

            var match = string.Empty;

            // Index codes "0" to "4" each map to a required common name. For example, an index
            // value "3" makes the test pass only when the common name is exactly "UTF-8", compared
            // with ordinal, case-sensitive Equals.
            switch (csiStr)
            {
                case "0":
                    match = "ASCII";
                    break;
                case "1":
                    match = "8-bit ASCII";
                    break;
                case "2":
                    match = "UTF-16";
                    break;
                case "3":
                    match = "UTF-8";
                    break;
                case "4":
                    match = "UTF-32";
                    break;
            }
            // match keeps its starting value only when the index matched none of the cases above.
            // Any other index string, such as "5", therefore passes with the opaque message.
            if (match == string.Empty)
            {
                message = String.Format("<{0}> value ({1}) indicates that <{2}> {3}", csiInfo.FullyQualifiedElementName, csiStr, csnInfo.FullyQualifiedElementName, "is user-defined or reserved, so this test is Opaque (no restrictions).");
                pass = true;
            }
            else
            {
                pass = csnStr.Equals(match);
                message = String.Format("<{0}> value ({1}) indicates that <{2}> {3}", csiInfo.FullyQualifiedElementName, csiStr, csnInfo.FullyQualifiedElementName, String.Format("value ({0}) shall equal ({1}).", csnStr, match));
            }

            eResult result = pass ? eResult.VALID : eResult.INVALID;

            var ret = new Result(eLevel.FIELD, testId, result, desc.Append(message).ToString());
            return ret;
        }
    }
}
