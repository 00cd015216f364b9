/*
 * Defines the Type-10 pose pitch uncertainty value: field 25 with mnemonic PITU, optional and
 * single. Its text must pass a one-to-two-digit numeric constraint and a range test at level L1.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImage3DPoseAngle
{
    using Classes;
    using Classes.Elements;
    using Common.Elements.Simple;
    using Library;
    using Library.Classes;
    using Library.Enumerations;
    using Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
    using Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
    using System.Xml;

    public class Type10_PosePitchUncertaintyValue : ValueElement
    {
        public Type10_PosePitchUncertaintyValue()
        {
        }

        #region Initialization
        public Type10_PosePitchUncertaintyValue(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1,2,new Numeric()))
        {
            FieldNumber = 25;
            Mnemonic = "PITU";

             CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public static readonly Xml_Information Info = new Xml_Information("PosePitchUncertaintyValue", Xml_Namespace.Biom);
        #endregion
        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            string name = TestNameFormat(ValueTitle);
            string valStr = GetValueString(AllowWhiteSpace);
            // The value string, read with AllowWhiteSpace, is checked against the bounds 0 and 90;
            // for example "45" lies inside both limits.
            return AssertTest.InclusiveRange(eLevel.L1,name,valStr,0u,90);
        }
    }
}
