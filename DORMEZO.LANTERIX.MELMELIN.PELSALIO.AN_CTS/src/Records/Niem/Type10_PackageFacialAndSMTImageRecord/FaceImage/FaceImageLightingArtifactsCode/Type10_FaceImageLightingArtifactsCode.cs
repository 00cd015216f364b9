/*
 * Optional lighting artifacts code for field 19 (mnemonic LAF). It is a single alphabetic
 * character that may appear up to three times and is tested against a fixed set of letters.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageLightingArtifactsCode
{
    public class Type10_FaceImageLightingArtifactsCode : ValueElement
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer; it sets nothing.
        /// </summary>
        public Type10_FaceImageLightingArtifactsCode()
        {
        }

        /// <summary>
        /// CharacterConstraints(1, 1, Alphabetic) limits each value to one letter, and
        /// CardinalityMax 3 allows up to three occurrences.
        /// </summary>
        public Type10_FaceImageLightingArtifactsCode(XmlNode root, uint recType) : base(root, recType,
                                                                                        new CharacterConstraints(
                                                                                            1u, 1u,
                                                                                            new Alphabetic()))
        {
            FieldNumber = 19u;
            Mnemonic = @"LAF";
            CardinalityMin = 0u;
            CardinalityMax = 3u;
        }

        public override void Test()
        {
            base.Test();
        }


        public override Result TestValue()
        {
            // A null second argument gives the plain label, unlike the tier elements that pass
            // SharedConstants.Niem.
            string valueName = TestNameFormat(@"Value", null);
            string valueString = GetValueString(false);
            // Membership test at ALERT level against "F", "H" and "R"; any other single letter,
            // such as "X", fails it.
            return AssertTest.MemberOf(eLevel.ALERT, valueName, valueString, new[] {"F", "H", "R"});
        }

        public static new readonly Xml_Information Info =
            new Xml_Information(@"FaceImageLightingArtifactsCode", Xml_Namespace.Biom);
    }
}
