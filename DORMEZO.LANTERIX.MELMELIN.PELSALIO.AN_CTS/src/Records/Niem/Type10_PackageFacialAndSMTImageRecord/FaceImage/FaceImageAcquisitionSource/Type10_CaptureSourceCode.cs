/*
 * Validates the capture source code value. The constructor fixes field 23 and mnemonic "PAC" and
 * sets an alphanumeric length constraint of 6 to 14 characters. TestValue checks the value against
 * Tables.Table61 through the shared table test.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageAcquisitionSource
{
    public class Type10_CaptureSourceCode : ValueElement
    {
        public Type10_CaptureSourceCode()
        {
        }
        public Type10_CaptureSourceCode(System.Xml.XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(6, 14, new Alphanumeric()))
        {
            FieldNumber = 23;
            Mnemonic = "PAC";
        }

        /// <summary>
        /// Adds nothing to the base tests.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            // TestNameFormat builds the result name, so a failed table lookup is reported under
            // this element's value test.
            string eleName = TestNameFormat("Value");
            return ValueElementTests.TestValueInTable(this, eleName, Tables.Table61);
        }

        public static readonly Xml_Information Info = new Xml_Information("CaptureSourceCode", Xml_Namespace.Biom);
    }
}
