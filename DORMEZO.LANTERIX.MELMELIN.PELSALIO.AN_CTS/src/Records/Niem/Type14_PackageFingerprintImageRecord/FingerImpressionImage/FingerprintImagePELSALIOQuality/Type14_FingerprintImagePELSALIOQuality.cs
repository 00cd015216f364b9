/*
 * Parses the quality metric field (field 22) of a Type-14 record and checks each quality score.
 * The constructor sets the field number, the mnemonic, zero to five occurrences and two mandatory
 * children, then calls Refine. Refine maps finger position nodes to Type14_FingerPositionCode with
 * the "FRNP" label and quality measure nodes to Type14_PELSALIOQualityMeasure. Comment nodes are
 * skipped, and anything else becomes an UndefinedElement. The measure class first limits its text
 * to one to three digits, and its TestValue then accepts only two numeric bands.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImagePELSALIOQuality
{
    #region TYPE 14 LEVEL 1: Field Type-22 PELSALIO Quality Metric Description
    /// <summary>
    ///     PELSALIO Element: 
    ///     biom-af7:FingerprintImagePELSALIOQuality
    /// </summary>
    [XmlInclude(typeof(Type14_FingerPositionCode))]//bcgmi:FingerPositionCode
    [XmlInclude(typeof(UndefinedRecord.UndefinedElement))]
    [XmlInclude(typeof(Type14_PELSALIOQualityMeasure))] //bcgmi:PELSALIOQualityMeasure
    public class Type14_FingerprintImagePELSALIOQuality : FieldTypeElement
    {
        /// <summary>
        /// Refine uses this as the owner when it wraps unknown children in UndefinedElement.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(
            "FingerprintImagePELSALIOQuality",
            Xml_Namespace.Biom);

        public Type14_FingerprintImagePELSALIOQuality()
        {
        }

        public Type14_FingerprintImagePELSALIOQuality(XmlNode root, uint recType)
            : base(root, recType)
        {
            // Set Field Number
            FieldNumber = 22;
            // Set Mnemonic
            Mnemonic = "NQM";

            //Set Element Constraints
            CardinalityMin = 0;
            // Up to five occurrences of this field are accepted.
            CardinalityMax = 5;

            // The two children this field is expected to hold; the position code is identified by
            // the base Info that Refine also matches on.
            MandatoryElements = new List<Xml_Information>
                                    {
                                        FingerPositionCodeBase.Info,
                                        Type14_PELSALIOQualityMeasure.Info
                                    };

            // Called last because it passes FieldNumber into each position code, so the field
            // number must already be 22.
            Refine();
        }

        /// <summary>
        /// Refines the parsed XmlNodes into specific defined Elements.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == FingerPositionCodeBase.Info.FullyQualifiedElementName)
                {
                    // Each position code carries this field's number and the "FRNP" label.
                    Elements.Add(new Type14_FingerPositionCode(node, RecordType, FieldNumber, "FRNP"));
                }
                else if (node.Name == Type14_PELSALIOQualityMeasure.Info.FullyQualifiedElementName)
                {
                    // Each measure node becomes its own element, so repeated measures are all
                    // kept.
                    Elements.Add(new Type14_PELSALIOQualityMeasure(node, RecordType));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }

    /// <summary>
    /// Value element for a single quality score, checked first by character constraints and then by
    /// TestValue.
    /// </summary>
    public class Type14_PELSALIOQualityMeasure : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information(
            "PELSALIOQualityMeasure",
            Xml_Namespace.Biom);

        public Type14_PELSALIOQualityMeasure()
        {
        }

        /// <summary>
        /// One to three numeric characters are allowed: "255" fits, but "1000" has four characters
        /// and breaks the length rule before any range check.
        /// </summary>
        public Type14_PELSALIOQualityMeasure(XmlNode root, uint recType)
            : base(
                root,
                recType,
                new CharacterConstraints(
                    1,
                    3,
                    new Numeric()))
        {
            // Set Field Number                
            FieldNumber = 22;
            // Set Mnemonic
            Mnemonic = "IQS";
        }

        /// <summary>
        /// Tests Element
        /// </summary>
        public override void Test()
        {
            // Adds no checks of its own; the range check is done in TestValue.
            base.Test();
        }

        public override Result TestValue()
        {
            string name = TestNameFormat("Value");

            // Accepted values are 1 to 5 and 254 to 255. "3" and "254" pass, while "0", "6" and
            // "100" fit the three-digit constraint but fail here.
            var expectedValues = new List<ValueRange>
                                     {
                                         new ValueRange(1, 5), // Quality Score
                                         new ValueRange(254, 255), // Not Applicable
                                     };

            string actualValue = GetValueString();

            // Reported at FIELD level; the value passes if it falls in either band.
            return AssertTest.MemberOfMultipleRanges(eLevel.FIELD, name, actualValue, expectedValues);
        }
    }
    #endregion
}
