/*
 * Checks a pose roll uncertainty value held as one or two digits, and accepts it only if its
 * number lies between 0 and 90 inclusive.
 */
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
    public class Type10_PoseRollUncertaintyValue : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("PoseRollUncertaintyValue", Xml_Namespace.Biom);

        public Type10_PoseRollUncertaintyValue()
        {
        }

        /// <summary>
        /// The two-digit limit from the constraints already caps input at 99. The range test in
        /// TestValue is what rejects 91 to 99.
        /// </summary>
        public Type10_PoseRollUncertaintyValue(System.Xml.XmlNode root, uint recType) : base(root,recType, new CharacterConstraints(1,2, new Numeric()))
        {
            FieldNumber = 25;
            Mnemonic = "ROLU";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            var name = TestNameFormat(ValueTitle);
            var val = GetValueString(AllowWhiteSpace);
            // Returns the InclusiveRange result unchanged, so its level, name and outcome reach
            // the caller directly. For example, "45" passes, while "95" meets the character
            // constraint but fails here.
            return AssertTest.InclusiveRange(eLevel.L1, name, val, 0u, 90);
        }
    }
}
