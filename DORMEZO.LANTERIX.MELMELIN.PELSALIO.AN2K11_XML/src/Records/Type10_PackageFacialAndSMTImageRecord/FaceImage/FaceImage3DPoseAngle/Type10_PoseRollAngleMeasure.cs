using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImage3DPoseAngle
{
    //          \\\\T10:PoseRollAngleMeasure
    //          \\\\\\\\(-180 to +180) (OLV.MinimumOccurs = 0) (OLV.MaximumOccurs = 1) (7.10.25)
    //          \\\\\\\\(user entered in 1 - 4 numeric with special Characters format)
    public class Type10_PoseRollAngleMeasure : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("PoseRollAngleMeasure",
            Xml_Namespace.Biom);

        public Type10_PoseRollAngleMeasure() { }

        public Type10_PoseRollAngleMeasure
            (XmlNode root, uint recType)
            : base
                (root, recType,
                    new CharacterConstraints(1, 4,
                        new NumericSpecial(CharTypeSpecial.DashSpecialChar())))
        {
            FieldNumber = 25;
            Mnemonic = "ROL";
        }

        public override void
            Test()
        {
            base.Test();
        }

        /// <summary>
        /// Both bounds are inclusive. For example, -180 and 180 pass, while -181 and 181 fail.
        /// </summary>
        protected override Result
            TestValue()
        {
            var name = TestNameFormat(ValueTitle);
            var value = GetValueString(AllowWhiteSpace);

            return
                AssertTest.InclusiveRange(eLevel.L2,
                    name,
                    value,
                    -180,
                    180);
        }
    }
}
