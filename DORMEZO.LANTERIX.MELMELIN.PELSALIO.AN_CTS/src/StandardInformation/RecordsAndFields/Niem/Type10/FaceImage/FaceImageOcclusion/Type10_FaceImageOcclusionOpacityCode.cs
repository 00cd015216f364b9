/*
 * Checks the occlusion opacity code inside the Type-10 occlusion field (field 45, mnemonic OCY), a
 * single alphabetic character. Unlike the category code, its allowed values are not listed inline.
 * TestValue looks the element up in the 2011 occlusion opacity table through
 * ValueElementTests.TestValueInTable. Repeat bounds are left to the base class.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageOcclusion
{
    public class Type10_FaceImageOcclusionOpacityCode : AN_CTS.Classes.Niem.ElementTypes.ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information(
            "FaceImageOcclusionOpacityCode",
            Xml_Namespace.Biom);

        public Type10_FaceImageOcclusionOpacityCode()
        {
        }

        public Type10_FaceImageOcclusionOpacityCode(XElement root, uint recType) : base(root, recType, new CharacterConstraints(1, 1, new Alphabetic()))
        {
            FieldNumber = 45;
            Mnemonic = "OCY";
        }

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            var actual = TestNameFormat("Value");
            // The element itself is passed together with the result of TestNameFormat. Pointing
            // this at another table changes which codes pass, as the 2013 subject pose variant
            // does for its own field.
            return ValueElementTests.TestValueInTable(this, actual, AnsiPelsalioTables2011.TableOcclusionOpacity);
        }
    }
}
