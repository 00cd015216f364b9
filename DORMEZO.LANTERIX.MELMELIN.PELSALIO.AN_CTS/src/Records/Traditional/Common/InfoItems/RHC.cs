/*
 * Typed information item for a coordinate value. Its checks are numeric characters, a length of 1
 * to 5, and a value from a per-instance minimum up to 99999.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems
{
    public class RHC : InformationItem
    {
        /// <summary>
        /// Minimum for the range check. It keeps the uint default of 0 unless the two-argument
        /// constructor supplies one.
        /// </summary>
        private readonly uint _minValidValue;

        public RHC() { }

        public RHC(InformationItem item)
        {
            Mnemonic = "RHC";
            ContentDescription = "right horizontal coordinate value";
            Data = item.Data;
            Results = item.Results;
            ParentRecordType = item.ParentRecordType;
            ParentFieldNumber = item.ParentFieldNumber;
            CondCode = eCondition.Mandatory;
        }

        /// <summary>
        /// Chains to the one-argument constructor so the descriptive properties are set before the
        /// minimum is stored.
        /// </summary>
        public RHC(InformationItem item, uint minValidValue) :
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
