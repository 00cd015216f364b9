/*
 * Plantar position code element for type 13 records. The caller chooses the field number and the
 * mnemonic, and the element allows one to six occurrences. TestValue checks the value against the
 * finger position code table in AnsiPelsalioTables2011.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.PlantarImage
{
    public class Type13_PlantarPositionCode : PlantarPositionCodeBase
    {
        //Constructors
        public Type13_PlantarPositionCode() { }
        public Type13_PlantarPositionCode(XmlNode root, uint recType, uint fldNum, string mnem): base (root, recType, fldNum)
        {
            // This overwrites the "FGP" set by the base constructor, which has already run by this
            // point.
            this.Mnemonic = mnem;
            this.CardinalityMin = 1;
            this.CardinalityMax = 6;
        }
        public override Result TestValue()
        {
            // The test name built here labels the Result that the table lookup returns.
            string tstName = TestNameFormat("Value", null);          
            return ValueElementTests.TestValueInTable<uint>(this, tstName, AnsiPelsalioTables2011.TableFingerPositionCodes);
        }
    }
}
