/*
 * Optional, single pose offset angle for field 21 (mnemonic POA). It is held as numeric text that
 * may carry a dash, and it is tested in the inclusive range -180 to 180 at ALERT level.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils.Xml_Information;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImagePoseOffsetAngleMeasure
{
    public class Type10_FaceImagePoseOffsetAngleMeasure : ValueElement
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer; it sets nothing.
        /// </summary>
        public Type10_FaceImagePoseOffsetAngleMeasure()
        {
        }

        /// <summary>
        /// CharacterConstraints(1, 4) with NumericSpecial over DashSpecialChar allows from one to
        /// four characters, which fits "-180", the longest value in the range.
        /// </summary>
        public Type10_FaceImagePoseOffsetAngleMeasure(XmlNode root, uint recType) : base(root, recType,
                                                                                         new CharacterConstraints(
                                                                                             1u, 4u,
                                                                                             new NumericSpecial
                                                                                             (CharTypeSpecial.
                                                                                                      DashSpecialChar
                                                                                             ())))
        {
            FieldNumber = 21u;
            Mnemonic = @"POA";
            CardinalityMin = 0u;
            CardinalityMax = 1u;
        }

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            // The label is built with null as the second argument to TestNameFormat.
            string valueName = TestNameFormat(@"Value", null);
            string valueString = GetValueString(false);
            // Both ends are included: "-180" and "180" pass, while "181" fails, and so does "-181"
            // even though it fits four characters.
            return AssertTest.InclusiveRange(eLevel.ALERT, valueName, valueString, -180, 180);
        }

        public static new readonly Xml_Information Info =
            new Xml_Information(@"FaceImagePoseOffsetAngleMeasure", Xml_Namespace.Biom);
    }
}
