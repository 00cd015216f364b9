/*
 * Plantar position code element whose value must lie in the inclusive range 60 to 79. The caller
 * supplies both the field number, passed to the base, and the mnemonic, set afterwards.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type19_PackagePlantarImageRecord.PlantarImage
{
    public class Type19_PlantarPositionCode : PlantarPositionCodeBase
    {
        public Type19_PlantarPositionCode()
        {
        }

        public Type19_PlantarPositionCode(XmlNode root, uint recType, uint fldNum, string mnem)
            : base(root, recType, fldNum)
        {
            // The mnemonic is assigned after the base constructor, so the caller's value replaces
            // any the base set.
            Mnemonic = mnem;
        }
        protected override Result TestValue()
        {
            var valueTitle = TestNameFormat(ValueTitle);
            var val = GetValueString(AllowWhiteSpace);
            // The bounds are inclusive and checked at level L1: 60 and 79 pass, while 59 and 80
            // fail.
            return AssertTest.InclusiveRange(eLevel.L1, valueTitle, val, (uint)60, 79);
        }

    }
}
