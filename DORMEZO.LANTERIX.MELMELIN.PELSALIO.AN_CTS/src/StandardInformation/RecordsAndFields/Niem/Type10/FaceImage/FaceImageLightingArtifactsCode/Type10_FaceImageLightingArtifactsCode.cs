/*
 * Checks the lighting artifacts code of a Type-10 face image (field 19, mnemonic LAF), which may
 * appear 0 to 3 times. The base constructor receives a one-to-one alphabetic character constraint.
 * TestValue adds a level L1 check that the value is one of a fixed set of three letters.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageLightingArtifactsCode
{
    public class Type10_FaceImageLightingArtifactsCode : AN_CTS.Classes.Niem.ElementTypes.ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information(
            "FaceImageLightingArtifactsCode",
            Xml_Namespace.Biom);

        public Type10_FaceImageLightingArtifactsCode()
        {
        }

        public Type10_FaceImageLightingArtifactsCode(XElement root, uint recType) : base(root, recType, new CharacterConstraints(1, 1, new Alphabetic()))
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

        public override Result TestValue()
        {
            var actual = TestNameFormat("Value");
            var expected = GetValueString(false);
            // The value string from GetValueString(false) must be one of these three entries; for
            // example "X" would fail, reported at level L1.
            return AssertTest.MemberOf(eLevel.L1, actual, expected, new String[]{ "F", "H", "R" });
        }
    }
}
