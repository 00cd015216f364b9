/*
 * Type-13 plantar position code that takes its field number and mnemonic from the caller and
 * requires one to six occurrences. It checks its value against Table8 through
 * ValueElementTests.TestValueInTable.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.PlantarImage
{
    using Common.Elements.Simple;
    using Common.Tests;
    using Library.Classes;
    using Library.StandardInformation.An2K11Helpers;
    using System.Xml;

    //aggregation with cardinality
    public class Type13_PlantarPositionCode : PlantarPositionCodeBase
    {
        public Type13_PlantarPositionCode()
        {

        }

        #region Initialization
        public Type13_PlantarPositionCode(XmlNode root, uint recType, uint fldNum, string mnem)
            : base(root, recType, fldNum)
        {
            // Replaces the FGP mnemonic that the base constructor has just set, so the caller's
            // mnemonic wins.
            Mnemonic = mnem;
            CardinalityMin = 1;
            CardinalityMax = 6;
        }
        #endregion

        protected override Result TestValue()
        {
            string name = TestNameFormat(ValueTitle);
            return ValueElementTests.TestValueInTable(this, name, Tables.Table8);
        }
    }
}
