/*
 * Validates a face pose yaw uncertainty value read from an XML node. The constructor fixes the
 * field number and mnemonic, allows one or two numeric characters and sets the cardinality bounds.
 * TestValue then narrows the number with an inclusive range check reported at level L1. Test adds
 * nothing to the base test, and the static Info names the XML element in the Biom namespace.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImage3DPoseAngle
{
    /// <summary>
    /// Pose yaw uncertainty, field 25 (YAWU), optional and allowed at most once.
    /// </summary>
    public class Type10_PoseYawUncertaintyValue : ValueElement
    {
        /// <summary>
        /// Sets no field number, mnemonic or cardinality, so any values they hold come from
        /// elsewhere.
        /// </summary>
        public Type10_PoseYawUncertaintyValue() { }

        public Type10_PoseYawUncertaintyValue(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
        {
            FieldNumber = 25;
            Mnemonic = "YAWU";
            // A minimum of zero means an absent value is allowed, and a maximum of one means a
            // second occurrence is not.
            CardinalityMin = 0;
            CardinalityMax = 1;
        }
        public override void Test()
        {
            base.Test();
        }
        protected override Result TestValue()
        {
            // Builds the title that the range check reports under, formatted from ValueTitle.
            string valueTitle = TestNameFormat(ValueTitle, null);
            // Reads the value, honouring AllowWhiteSpace. For example, 45 passes both the
            // character limit and the range check, while 95 passes only the character limit.
            string valueString = GetValueString(AllowWhiteSpace);
            // Accepts 0 to 90 inclusive. The one-or-two-digit constraint still lets 91 to 99
            // through as characters, so this check is what rejects them.
            return AssertTest.InclusiveRange(eLevel.L1, valueTitle, valueString, 0u, 90);
        }
        /// <summary>
        /// Static, so every instance shares this element name and the Biom namespace.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("PoseYawUncertaintyValue", Xml_Namespace.Biom);
    }
}
