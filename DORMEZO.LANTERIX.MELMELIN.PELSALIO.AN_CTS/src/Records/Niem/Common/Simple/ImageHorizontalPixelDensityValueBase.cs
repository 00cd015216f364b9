/*
 * Holds a numeric value element of one to five digits and checks that it lies between 1 and 99999.
 * One constructor fixes field 9 and mnemonic THPS. The other takes both from the caller, so the
 * same length rule and range apply under another field and mnemonic.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple
{
    public class ImageHorizontalPixelDensityValueBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageHorizontalPixelDensityValue", Xml_Namespace
            .Biom);

        public ImageHorizontalPixelDensityValueBase() { }
        public ImageHorizontalPixelDensityValueBase(System.Xml.XmlNode root, uint recType) :
            base(root, recType, new CharacterConstraints(1, 5, new Numeric()))
        {
            FieldNumber = 9u;
            Mnemonic = "THPS";
        }
        /// <summary>
        /// Use this overload where the element sits in a different field; both fldNum and mnem are
        /// stored exactly as given.
        /// </summary>
        public ImageHorizontalPixelDensityValueBase(System.Xml.XmlNode root, uint recType, uint fldNum, string mnem) :
            base(root, recType, new CharacterConstraints(1, 5, new Numeric()))
        {
            FieldNumber = fldNum;
            Mnemonic = mnem;
        }
        public override void Test() => base.Test();
        /// <summary>
        /// The upper bound of 99999 matches the five-digit limit, so the lower bound of 1 is the
        /// extra restriction this check adds.
        /// </summary>
        public override Result TestValue() =>
            AssertTest.InclusiveRange(Level, (string)TestNameFormat("Value"), GetValueString(),
                1u, 99999);
    }
}
