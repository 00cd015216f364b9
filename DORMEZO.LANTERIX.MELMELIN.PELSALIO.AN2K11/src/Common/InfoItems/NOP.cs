/*
 * Number-of-points information item that takes over the data, results and parent record and field
 * of an existing item and marks itself mandatory. When tested, it checks for one or two numeric
 * characters whose value lies in an inclusive range, which is 2 to 99 unless the caller gives
 * other bounds.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems
{
    public class NOP : InformationItem
    {
        #region constructors

        public NOP ()
        {
        }

        public NOP (IInformationItem item, uint minVal = 2, uint maxVal = 99)
        {
            Mnemonic = "NOP";
            Description = "number of points";
            Data = item.Data;
            Results = item.Results;
            ParentRecordType = item.ParentRecordType;
            ParentFieldNumber = item.ParentFieldNumber;

            Condition = eCondition.Mandatory;

            MinValue = minVal;
            MaxValue = maxVal;
        }

        #endregion

        #region properties

        public uint MinValue { get; set; }

        public uint MaxValue { get; set; }

        #endregion

        #region tests

        public override void Test ()
        {
            base.Test ();
            Results.Add (InformationItemLevelTests.CharType (this, eCharType.Numeric));
            // Two characters cap the value at 99, so a maxVal above 99 cannot widen what passes
            // these checks together.
            Results.Add (InformationItemLevelTests.CharCountRange (this, 1, 2));
            Results.Add (InformationItemLevelTests.ValueRangeInclusive (this, MinValue, MaxValue));
        }

        #endregion
    }
}
