/*
 * Parses the finger-missing field of a Type-14 record from an XML node and checks its values. The
 * container constructor fixes field number 18, the mnemonic, the cardinality and the mandatory
 * children, then calls Refine. Refine turns each child node into a typed element: finger position
 * nodes become Type14_FingerPositionCode with the "FRAP" label, and missing-code nodes become
 * Type14_FingerMissingCode. Comment nodes are skipped, and any other node is kept as an
 * UndefinedElement tied to this field. Type14_FingerMissingCode limits its text to exactly two
 * alphabetic characters, and its TestValue accepts only the two codes it lists.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageFingerMissing
{
    #region TYPE 14 LEVEL 1: Field Type-18 Finger Missing Record
    /// <summary>
    ///     PELSALIO Element:
    ///     biom-af7:FingerprintImageFingerMissing
    /// </summary>
    [XmlInclude(typeof(UndefinedRecord.UndefinedElement))]
    [XmlInclude(typeof(Type14_FingerPositionCode))] //pelsalio-biom-v1.0:FingerPositionCode
    [XmlInclude(typeof(Type14_FingerMissingCode))] //bcgmi:FingerMissingCode
    public class Type14_FingerprintImageFingerMissing : FieldTypeElement
    {
        /// <summary>
        /// Name and namespace of this element; Refine hands it to UndefinedElement so unknown
        /// children are reported against this field.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(
            "FingerprintImageFingerMissing",
            Xml_Namespace.Biom);

        public Type14_FingerprintImageFingerMissing()
        {
        }

        public Type14_FingerprintImageFingerMissing(XmlNode root, uint recType)
            : base(root, recType)
        {
            // Set Field Number
            FieldNumber = 18;
            // Set Mnemonic
            Mnemonic = "AMP";

            //Set Element Constraints
            CardinalityMin = 0;
            // Zero to five occurrences of this field are accepted, so the field is optional but
            // cannot repeat more than five times.
            CardinalityMax = 5;

            //set mandatory elements
            MandatoryElements = new List<Xml_Information>
                                    {
                                        FingerPositionCodeBase.Info,
                                        Type14_FingerMissingCode.Info
                                    };

            // Refine must run after FieldNumber is assigned, because it passes FieldNumber into
            // every position code it builds; called earlier, those children would get the default
            // value.
            Refine();
        }

        /// <summary>
        /// Refines the parsed XmlNodes into specific defined Elements.
        /// </summary>
        public sealed override void Refine()
        {
            // Children are handled in document order, and each matching node adds its own element,
            // so repeated children are kept as separate entries rather than merged.
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == FingerPositionCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type14_FingerPositionCode(node, RecordType, FieldNumber, "FRAP"));
                }
                else if (node.Name == Type14_FingerMissingCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type14_FingerMissingCode(node, RecordType));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    // Unrecognised children are not dropped; they stay in Elements as
                    // UndefinedElement, so they remain visible under this field.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }

    public class Type14_FingerMissingCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information(
            "FingerMissingCode",
            Xml_Namespace.Biom);

        public Type14_FingerMissingCode()
        {
        }

        public Type14_FingerMissingCode(XmlNode root, uint recType)
            : base(
                root,
                recType,
                new CharacterConstraints(
                    2,
                    2,
                    new Alphabetic()))
        {
            // Set Field Number
            FieldNumber = 18;
            // Set Mnemonic
            Mnemonic = "ABC";
        }

        /// <summary>
        /// Tests Element
        /// </summary>
        public override void Test()
        {
            // Adds nothing to the inherited test run; the code-list check is done in TestValue.
            base.Test();
        }

        public override Result TestValue()
        {
            string name = TestNameFormat("Value");

            // The length and alphabetic constraint alone would let any two letters through; this
            // list narrows the value to these two codes, so a value like "AB" passes the
            // constraint but fails here.
            var expectedValues = new[]
                                     {
                                         "XX", // Finger Missing
                                         "UP", // Unable to print
                                     };

            string actualValue = GetValueString();

            // A value outside the list is reported at FIELD level under the name built from
            // "Value".
            return AssertTest.MemberOf(eLevel.FIELD, name, actualValue, expectedValues);
        }
    }
    #endregion
}
