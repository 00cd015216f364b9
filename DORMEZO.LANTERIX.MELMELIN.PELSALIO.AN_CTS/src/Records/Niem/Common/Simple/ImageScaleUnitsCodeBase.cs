/*
 * Holds a single-digit numeric code element fixed at field 8 with mnemonic SLC. TestValue accepts
 * only 0, 1 or 2.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple
{
    public class ImageScaleUnitsCodeBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageScaleUnitsCode", Xml_Namespace
            .Biom);

        public ImageScaleUnitsCodeBase() { }
        /// <summary>
        /// There is no field number parameter, so every instance built from XML is field 8.
        /// </summary>
        public ImageScaleUnitsCodeBase(System.Xml.XmlNode root, uint recType) :
            base(root, recType, new CharacterConstraints(1, 1, new Numeric()))
        {
            FieldNumber = 8u;
            Mnemonic = "SLC";
        }
        public override void Test() => base.Test();
        /// <summary>
        /// The one-digit rule allows 0 to 9. This range leaves 3 to 9 outside, so "2" passes and
        /// "3" does not.
        /// </summary>
        public override Result TestValue() =>
            AssertTest.InclusiveRange(Level, (string)TestNameFormat("Value"), GetValueString(),
                0u, 2);
    }
}
