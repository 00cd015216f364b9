/*
 * Defines an optional element that may occur up to three times, holding one alphabetic character
 * that must be F, H or R. The XmlNode constructor sets the constraints, field number 19, mnemonic
 * LAF and cardinality 0..3. TestValue reads the value string and checks membership in that fixed
 * set at level L1.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageLightingArtifactsCode
{
    public class Type10_FaceImageLightingArtifactsCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("FaceImageLightingArtifactsCode", Xml_Namespace.Biom);


        public Type10_FaceImageLightingArtifactsCode()
        {
           
        }

        /// <summary>
        /// A length of exactly 1 and alphabetic characters limit the value to a single letter.
        /// CardinalityMax 3 lets up to three instances appear, as many as there are accepted codes.
        /// </summary>
        public Type10_FaceImageLightingArtifactsCode(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 1, new Alphabetic()))
        {
            FieldNumber = 19;
            Mnemonic = "LAF";
            CardinalityMin = 0;
            CardinalityMax = 3;
        }

        public override void Test()
        {
          base.Test();
        }

        protected override Result TestValue()
        {
            var valueTitle = TestNameFormat(ValueTitle);
            // AllowWhiteSpace is passed through when the value is read. The string is then
            // compared with exactly three accepted values: "H" passes, while "X" meets the
            // character constraint but fails here.
            var val = GetValueString(AllowWhiteSpace);
            return AssertTest.MemberOf(eLevel.L1, valueTitle, val, new[] { "F", "H", "R" });

        }

    }
}
