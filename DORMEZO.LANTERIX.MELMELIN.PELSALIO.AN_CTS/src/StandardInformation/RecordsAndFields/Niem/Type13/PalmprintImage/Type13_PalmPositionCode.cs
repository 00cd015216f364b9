/*
 * Specializes the palm position code element for Type 13 records. It sets the element's mnemonic
 * and allowed occurrence range, and it checks the value against a lookup table rather than a fixed
 * list.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.PalmprintImage
{
    public class Type13_PalmPositionCode : PalmPositionCodeBase
    {
        public Type13_PalmPositionCode()
        {
        }

        /// <summary>
        /// Type13_PalmprintImage uses this constructor with mnemonic "FGP". The field number is
        /// fixed at 13, and the element may occur from one to six times.
        /// </summary>
        public Type13_PalmPositionCode(XElement root, uint recType, string mnem) : base(root, recType, 13)
        {
            Mnemonic = mnem;
            CardinalityMin = 1;
            CardinalityMax = 6;
        }

        /// <summary>
        /// This variant is for callers that pass their own field number. The minimum comes from
        /// RecordType13.CARDINALITY_MIN_1, while the maximum stays at six.
        /// </summary>
        public Type13_PalmPositionCode(XElement root, uint recType, uint fldNum, string mnem)
            : base(root, recType, fldNum)
        {
            Mnemonic = mnem;
            CardinalityMin = RecordType13.CARDINALITY_MIN_1;
            CardinalityMax = 6;
        }

        /// <summary>
        /// Delegates to ValueElementTests.TestValueInTable, which checks this element's value
        /// against the 2011 table named TableFingerPositionCodes.
        /// </summary>
        public override Result TestValue()
        {
            string eleNameId = TestNameFormat("Value");
            return ValueElementTests.TestValueInTable(this, eleNameId, AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableFingerPositionCodes);
        }


    }
}
