/*
 * Holds a numeric coordinate element of one to five digits. The caller supplies the field number
 * and the mnemonic is fixed as HCX. TestValue requires a value between 1 and 99999 inclusive.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImage3DFeaturePoint_2011
{
    public class FeaturePointHorizontalCoordinateValueBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("FeaturePointHorizontalCoordinateValue", Xml_Namespace
            .Biom);
        public FeaturePointHorizontalCoordinateValueBase() { }
        /// <summary>
        /// fldNum has no default, so each caller must give the field this coordinate occupies.
        /// </summary>
        public FeaturePointHorizontalCoordinateValueBase(System.Xml.XmlNode root, uint recType, uint fldNum) :
            base(root, recType, new CharacterConstraints(1, 5, new Numeric()))
        {
            FieldNumber = fldNum;
            Mnemonic = "HCX";
        }
        public override void Test() => base.Test();
        /// <summary>
        /// The upper bound matches the five-digit limit, so in effect this check rejects a zero
        /// coordinate such as "0".
        /// </summary>
        public override Result TestValue() =>
            AssertTest.InclusiveRange(Level, (string)TestNameFormat("Value"), GetValueString(),
                1u, 99999);
    }
}
