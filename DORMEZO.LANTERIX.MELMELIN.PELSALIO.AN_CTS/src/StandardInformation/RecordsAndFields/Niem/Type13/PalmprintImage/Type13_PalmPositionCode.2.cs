/*
 * Palm position code element used inside a palmprint image quality entry; its value is checked
 * against the finger position code table after a name-format check.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.PalmprintImage
{
    using System.Xml.Linq;
    using Common.Simple;
    using Library.Classes;
    using Tables.AnsiPelsalioTableListing;
    using Tests.Niem;

    public class Type13_PalmPositionCode : PalmPositionCodeBase
    {
        public Type13_PalmPositionCode() { }

        public Type13_PalmPositionCode(XElement root, uint recType, uint fldNum, string mnem)
            : base(root, recType, fldNum)
        {
            Mnemonic = mnem;
            CardinalityMin = RecordType13.CARDINALITY_MIN_1;
            CardinalityMax = 6;
        }

        public override Result TestValue()
        {
            // The name-format result is passed into the table test instead of being returned on
            // its own.
            var gttReturn = TestNameFormat(ElementBaseName, null);

            return ValueElementTests.TestValueInTable(this, gttReturn, AnsiPelsalioTables2011.TableFingerPositionCodes);
        }
    }
}
