/*
 * Optional eye rotation uncertainty element, field 15 (RAU), holding one to four hexadecimal
 * characters whose numeric value is checked by a shared hex range test.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage
{
    public class Type17_IrisEyeRotationUncertaintyValueText : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("IrisEyeRotationUncertaintyValueText", 
            Xml_Namespace.Biom);

        public Type17_IrisEyeRotationUncertaintyValueText()
        {
        }
        /// <summary>
        /// At most one occurrence is allowed, and none is required.
        /// </summary>
        public Type17_IrisEyeRotationUncertaintyValueText(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 4, new Hexadecimal()))
        {
            FieldNumber = 15;
            Mnemonic = "RAU";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            // 65535 is the largest value four hex digits can hold. For example, FFFF gives 65535
            // and 1A gives 26, and both are within range.
            return ValueElementTests.TestHexValueRange(this, 0, 65535);
        }
    }
}
