/*
 * Parses the occlusion opacity code as a single alphabetic character, labelled field 37 with
 * mnemonic "OCY", and checks at level L1 that its value appears in the 2011 occlusion opacity
 * table. Unlike the category code, which carries its allowed letters inline, its allowed values
 * live in AnsiPelsalioTables2011.TableOcclusionOpacity. The lookup is done by
 * ValueElementTests.TestValueInTable, which receives this element itself.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage.IrisImageOcclusion
{
    public class Type17_IrisImageOcclusionOpacityCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("IrisImageOcclusionOpacityCode",
            Xml_Namespace.Biom);

        public Type17_IrisImageOcclusionOpacityCode()
        {
        }

        public Type17_IrisImageOcclusionOpacityCode(XElement root, uint recType) : base(root, recType,
            new CharacterConstraints(1, 1, new Alphabetic()))
        {
            // Set here because the occlusion field constructs this child with the record type
            // alone.
            FieldNumber = 37;
            Mnemonic = "OCY";
        }

        public override void Test()
        {
            base.Test();
        }

        #region Assert Actions

        public override Result TestValue()
        {
            string attMbr = TestNameFormat("Value");
            return (ValueElementTests.TestValueInTable(this, attMbr, AnsiPelsalioTables2011.TableOcclusionOpacity));
        }

        #endregion
    }
}
