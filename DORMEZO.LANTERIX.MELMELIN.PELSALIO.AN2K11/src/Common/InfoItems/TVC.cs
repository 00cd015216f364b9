using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems
{
    public class TVC : InformationItem
    {
        /// <summary>
        /// Lower bound for the value test; zero unless the two-argument constructor supplies one.
        /// </summary>
        private readonly uint _minValidValue;

        public TVC() { }

        public TVC(InformationItem item)
        {
            Mnemonic = "TVC";
            Description = "top vertical coordinate value";
            Data = item.Data;
            Results = item.Results;
            ParentRecordType = item.ParentRecordType;
            ParentFieldNumber = item.ParentFieldNumber;
            Condition = eCondition.Mandatory;
        }

        /// <summary>
        /// Lets the caller raise the minimum coordinate, for example to 1.
        /// </summary>
        public TVC(InformationItem item, uint minValidValue) :
            this(item) { _minValidValue = minValidValue; }

        #region Overrides of InformationItem

        public override void Test()
        {
            base.Test();
            Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, null));
            Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 5));
            // Five digits at most, so 99999 is the largest value the length check allows.
            Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, _minValidValue, 99999));
        }

        #endregion
    }
}
