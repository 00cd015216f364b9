/*
 * Sets up the y-coordinate information item HCY by relabelling a generic parsed item. Its Test
 * adds three checks after the base checks: numeric characters, a length of 1 to 5 and a value from
 * 1 to 99999.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems {
    
    public class HCY : InformationItem {
        public HCY() {}
        /// <summary>
        /// Takes over Data, Results and the parent record and field numbers from the given item, so
        /// this typed item can stand in its place as a Mandatory entry.
        /// </summary>
        public HCY(InformationItem item) {
            Mnemonic = "HCY";
            ContentDescription = "y coordinate";
            Data = item.Data;
            Results = item.Results;
            ParentRecordType = item.ParentRecordType;
            ParentFieldNumber = item.ParentFieldNumber;
            CondCode = eCondition.Mandatory;
        }
        public override void Test() {
            base.Test();
            Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 5));
            // The checks work together here. For example, "0" passes the type and length checks
            // but fails the range, and "100000" fails the length check.
            Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, 1u, 99999));
        }
    }
}
