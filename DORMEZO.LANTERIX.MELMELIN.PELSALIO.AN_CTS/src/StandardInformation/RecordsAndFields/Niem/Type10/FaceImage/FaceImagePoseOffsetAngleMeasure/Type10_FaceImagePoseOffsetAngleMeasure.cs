/*
 * Checks the pose offset angle of a Type-10 face image (field 21, mnemonic POA), present at most
 * once. Two checks apply. The base constructor receives a numeric constraint that also admits the
 * dash character, and TestValue requires the value to fall within -180 to 180 inclusive.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImagePoseOffsetAngleMeasure
{
    public class Type10_FaceImagePoseOffsetAngleMeasure : AN_CTS.Classes.Niem.ElementTypes.ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information(
            "FaceImagePoseOffsetAngleMeasure",
            Xml_Namespace.Biom);

        public Type10_FaceImagePoseOffsetAngleMeasure()
        {
        }

        public Type10_FaceImagePoseOffsetAngleMeasure(XElement root, uint recType) : base(root, recType, new CharacterConstraints(1, 4, new NumericSpecial(CharTypeSpecial.DashSpecialChar())))
        {
            FieldNumber = 21;
            Mnemonic = "POA";
            CardinalityMin = 0;
            // With a maximum of 1 the value appears at most once, and the minimum of 0 leaves it
            // optional.
            CardinalityMax = 1;
        }

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            var actual = TestNameFormat("Value");
            var expected = GetValueString(false);
            // Both ends count as valid, so "-180" and "180" pass, while "-181" and "200" fail at
            // level L1.
            return AssertTest.InclusiveRange(eLevel.L1, actual, expected, -180, 180);
        }
    }
}
