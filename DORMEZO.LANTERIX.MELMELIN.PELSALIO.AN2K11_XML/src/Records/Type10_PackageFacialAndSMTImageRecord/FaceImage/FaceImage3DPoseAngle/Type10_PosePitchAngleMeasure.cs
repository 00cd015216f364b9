/*
 * Describes the Type-10 pose pitch angle as a single value element and checks it in two ways. The
 * constructor gives the base class a rule of one to three numeric characters, with the dash also
 * allowed, and sets field number 25 and its mnemonic. TestValue then reads the value as a number
 * and checks, at level L2, that it lies in the inclusive range -90 to 90.
 */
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
    //          \\\\T10:PosePitchAngleMeasure
    //          \\\\\\\\(PELSALIO recommends -90 to +90) (OLV.MinimumOccurs = 0) (OLV.MaximumOccurs = 1) (7.10.25)
    //          \\\\\\\\(user entered in 1 - 3 numeric with special Characters format)
    public class Type10_PosePitchAngleMeasure : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("PosePitchAngleMeasure",
            Xml_Namespace.Biom);

        public Type10_PosePitchAngleMeasure() { }

        /// <summary>
        /// Three characters cover the widest value in range, since "-90" is a dash plus two digits.
        /// A value such as "95" passes the length rule but fails the range check in TestValue,
        /// while "-45" passes both.
        /// </summary>
        public Type10_PosePitchAngleMeasure
            (XmlNode root, uint recType)
            : base
                (root, recType,
                    new CharacterConstraints(1, 3,
                        new NumericSpecial(CharTypeSpecial.DashSpecialChar())))
        {
            FieldNumber = 25;
            Mnemonic = "PIT";
        }

        public override void
            Test()
        {
            base.Test();
        }

        protected override Result
            TestValue()
        {
            var name = TestNameFormat(ValueTitle);
            var value = GetValueString(AllowWhiteSpace);

            return
                AssertTest.InclusiveRange(eLevel.L2,
                    name,
                    value,
                    -90,
                    90);
        }
    }
}
