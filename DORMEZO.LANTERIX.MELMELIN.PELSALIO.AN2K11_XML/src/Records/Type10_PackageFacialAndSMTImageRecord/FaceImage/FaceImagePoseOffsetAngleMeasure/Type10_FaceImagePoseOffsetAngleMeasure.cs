using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImagePoseOffsetAngleMeasure
{
    /// <summary>
    /// Field 10.021 (POA): pose offset angle, -180 to 180 degrees.
    /// </summary>
    public class Type10_FaceImagePoseOffsetAngleMeasure : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information(@"FaceImagePoseOffsetAngleMeasure", Xml_Namespace.Biom);

        public Type10_FaceImagePoseOffsetAngleMeasure()
        {
        }

        public Type10_FaceImagePoseOffsetAngleMeasure(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1u, 4u, new NumericSpecial(CharTypeSpecial.DashSpecialChar())))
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

        protected override Result TestValue()
        {
            string valueName = TestNameFormat(ValueTitle, null);
            return AssertTest.InclusiveRange(eLevel.L1, valueName, GetValueString(AllowWhiteSpace), -180, 180);
        }
    }
}
