/*
 * Describes the one-character alphabetic boundary shape code used by iris boundary fields. It has
 * mnemonic BYC and takes its field number from the caller, so one class serves several fields. Its
 * value test looks the value up in the boundary definition code table from the 2011 table listing.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage
{
    public class Type17_IrisBoundaryShapeCode : ValueElement
    {
        public Type17_IrisBoundaryShapeCode(){}

        public Type17_IrisBoundaryShapeCode(XElement root, uint recType, uint fldNum)
            : base(root, recType, new CharacterConstraints(1, 1, new Alphabetic()))
        {
            // Taken from the constructor argument because the same code element appears under
            // different boundary fields.
            FieldNumber = fldNum;
            Mnemonic = "BYC";
        }

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            string testName = TestNameFormat("Value");

            // Delegates to ValueElementTests.TestValueInTable with the 2011
            // TableBoundaryDefinitionCodes. The lower-boundary subclass overrides this method
            // entirely.
            return ValueElementTests.TestValueInTable(this, testName, AnsiPelsalioTables2011.TableBoundaryDefinitionCodes);
        }

        public static readonly Xml_Information Info = new Xml_Information("IrisBoundaryShapeCode", Xml_Namespace.Biom);
    }
}
