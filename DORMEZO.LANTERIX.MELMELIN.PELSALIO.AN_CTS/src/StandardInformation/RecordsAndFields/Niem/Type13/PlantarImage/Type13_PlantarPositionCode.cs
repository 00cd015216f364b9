/*
 * Plantar position code element allowing 1 to 6 occurrences; its value is checked against the
 * finger position code table after a name-format check.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.PlantarImage
{
    using System.Xml.Linq;
    using Common.Simple;
    using Library.Classes;
    using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
    using Tests.Niem;

    public class Type13_PlantarPositionCode : PlantarPositionCodeBase
    {
        public Type13_PlantarPositionCode() { }

        public Type13_PlantarPositionCode(XElement root, uint recType, uint fldNum, string mnem)
            : base(root, recType, fldNum)
        {
            Mnemonic = mnem;
            CardinalityMin = 1;
            CardinalityMax = 6;
        }

        public override Result TestValue()
        {
            // The name check uses the literal "Value" rather than the element's base name, and its
            // result is passed into the table test.
            var gttReturn = TestNameFormat("Value", null);

            return ValueElementTests.TestValueInTable(this, gttReturn, AnsiPelsalioTables2011.TableFingerPositionCodes);
        }
    }
}
