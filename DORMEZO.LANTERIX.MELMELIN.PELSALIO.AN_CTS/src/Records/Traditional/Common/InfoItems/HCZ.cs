/*
 * Typed information item for a coordinate that must be numeric, 1 to 5 characters long, and within
 * a fixed range of 1 to 65535.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems
{
    public class HCZ : InformationItem
    {
        public HCZ() { }

        public HCZ(InformationItem item)
        {
            Mnemonic = "HCZ";
            ContentDescription = "z coordinate";
            Data = item.Data;
            Results = item.Results;
            ParentRecordType = item.ParentRecordType;
            ParentFieldNumber = item.ParentFieldNumber;
            CondCode = eCondition.Mandatory;
        }

        #region Overrides of InformationItem

        public override void Test()
        {
            base.Test();
            Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, null));
            Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 5));
            // The range is tighter than the length rule: "99999" passes the five-character check
            // but lies above 65535, and "0" passes length but lies below 1.
            Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, 1, 65535));
        }

        #endregion
    }
}
