/*
 * Typed information item for a coordinate value. It must be numeric only, 1 to 5 characters long,
 * and lie between a per-instance lower bound and 99999.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems
{
    public class BVC : InformationItem
    {
        /// <summary>
        /// Lower bound for the range check. Only the two-argument constructor sets it, so it stays
        /// 0 when the one-argument constructor is used.
        /// </summary>
        private readonly uint _minValidValue;

        public BVC() { }

        public BVC(InformationItem item)
        {
            Mnemonic = "BVC";
            ContentDescription = "bottom vertical coordinate value";
            Data = item.Data;
            Results = item.Results;
            ParentRecordType = item.ParentRecordType;
            ParentFieldNumber = item.ParentFieldNumber;
            CondCode = eCondition.Mandatory;
        }

        /// <summary>
        /// Chains to the one-argument constructor so the mnemonic, data, results and condition are
        /// set first, then records the bound.
        /// </summary>
        public BVC(InformationItem item, uint minValidValue) :
            this(item) { _minValidValue = minValidValue; }

        #region Overrides of InformationItem

        public override void Test()
        {
            base.Test();
            Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, null));
            Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 5));
            Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, _minValidValue, 99999));
        }

        #endregion
    }
}
