/*
 * Models a free-text face-image description. It shares field 26, mnemonic "SXS", the 3 to 20
 * character alphabetic constraint and the limit of 50 occurrences with the description code. Its
 * value test calls only the shared opaque-value test rather than any table lookup.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using Xml_Element = System.Xml.XmlNode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageDescriptionText
{
    public class Type10_FaceImageDescriptionText : ValueElement
    {
        public Type10_FaceImageDescriptionText() { }
        public Type10_FaceImageDescriptionText(Xml_Element root, uint recType)
            : base(root, recType, new CharacterConstraints(3, 20, new Alphabetic()))
        {
            FieldNumber = 26;
            Mnemonic = "SXS";
            CardinalityMin = 0;
            CardinalityMax = 50;
        }

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            // Unlike the description code, no table or RALSAVIA list is consulted for this value.
            return ValueElementTests.TestOpaqueValue(this, "");
        }

        public static readonly Xml_Information Info = new Xml_Information("FaceImageDescriptionText", Xml_Namespace.Biom);
    }
}
