/*
 * Holds a numeric value element of one or two digits. The XML constructor fixes it at field 12
 * with mnemonic BPX, and TestValue requires the value to lie between 8 and 99 inclusive.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple
{
    public class ImageBitsPerPixelQuantityBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageBitsPerPixelQuantity", Xml_Namespace
            .Biom);
        public ImageBitsPerPixelQuantityBase() { }
        /// <summary>
        /// This constructor takes no field number, so every instance built from XML gets field 12.
        /// </summary>
        public ImageBitsPerPixelQuantityBase(System.Xml.XmlNode root, uint recType) :
            base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
        {
            FieldNumber = 12u;
            Mnemonic = "BPX";
        }
        public override void Test() => base.Test();
        /// <summary>
        /// The length rule alone would allow 0 to 99. This range leaves 0 to 7 outside, so "8" and
        /// "99" pass and "7" does not.
        /// </summary>
        public override Result TestValue() =>
            AssertTest.InclusiveRange(Level, (string)TestNameFormat("Value"), GetValueString(),
                8u, 99);
    }
}
