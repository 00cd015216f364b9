/*
 * Two optional, non-repeating value elements for field 31 share the mnemonic TMC but differ in
 * format. The tier code is one numeric character tested in the inclusive range 1 to 5. The tier
 * numeric is three numeric characters tested in 100 to 999. Both report values outside the range
 * at ALERT level and pass SharedConstants.Niem when building their result label.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils.Xml_Information;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageFeaturePointTierCode
{
    public class Type10_FaceImageFeaturePointTierCode : ValueElement
    {
        public Type10_FaceImageFeaturePointTierCode()
        {
        }

        /// <summary>
        /// CharacterConstraints(1, 1, Numeric) allows a single digit, so a value such as "3" fits
        /// the shape and then goes to the range test.
        /// </summary>
        public Type10_FaceImageFeaturePointTierCode(XmlNode root, uint recType) : base(root, recType,
                                                                                       new CharacterConstraints(1u,
                                                                                                                1u,
                                                                                                                new Numeric
                                                                                                                ()))
        {
            FieldNumber = 31u;
            Mnemonic = @"TMC";
            CardinalityMin = 0u;
            CardinalityMax = 1u;
        }

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            // Unlike most sibling elements, this passes SharedConstants.Niem rather than null to
            // TestNameFormat.
            string valueName = TestNameFormat(@"Value", SharedConstants.Niem);
            string valueString = GetValueString(false);
            // The text from GetValueString(false) is range-tested: "0" and "6" fit the one-digit
            // shape yet fall outside 1 to 5, while "1" and "5" pass as inclusive ends.
            return AssertTest.InclusiveRange(eLevel.ALERT, valueName, valueString, 1u, 5);
        }

        public static new readonly Xml_Information Info =
            new Xml_Information(@"FaceImageFeaturePointTierCode", Xml_Namespace.Biom);
    }

    public class Type10_FaceImageFeaturePointTierNumeric : ValueElement
    {
        public Type10_FaceImageFeaturePointTierNumeric()
        {
        }

        /// <summary>
        /// Three numeric characters cover "000" to "999", so a value with a leading zero such as
        /// "099" fits the shape.
        /// </summary>
        public Type10_FaceImageFeaturePointTierNumeric(XmlNode root, uint recType) : base(root, recType,
                                                                                          new CharacterConstraints(
                                                                                              3u, 3u, new Numeric()))
        {
            FieldNumber = 31u;
            Mnemonic = @"TMC";
            CardinalityMin = 0u;
            CardinalityMax = 1u;
        }

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            string valueName = TestNameFormat(@"Value", SharedConstants.Niem);
            string valueString = GetValueString(false);
            // "099" still fails here because it is below 100; "100" and "999" pass as the
            // inclusive ends.
            return AssertTest.InclusiveRange(eLevel.ALERT, valueName, valueString, 100u, 999);
        }

        public static new readonly Xml_Information Info =
            new Xml_Information(@"FaceImageFeaturePointTierNumeric", Xml_Namespace.Biom);
    }
}
