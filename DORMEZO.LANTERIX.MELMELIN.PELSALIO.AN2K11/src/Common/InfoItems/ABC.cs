using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems
{
    /// <summary>
    /// A shared item that must hold exactly two letters and accepts only XX or UP.
    /// </summary>
    public class ABC : InformationItem
    {
        public ABC()
        {
        }

        public ABC(InformationItem item)
        {
            Mnemonic = "ABC";
            Description = "amputated or bandaged code";
            Data = item.Data;
            Results = item.Results;
            ParentRecordType = item.ParentRecordType;
            ParentFieldNumber = item.ParentFieldNumber;
            Condition = eCondition.Mandatory;
        }

        public override void Test()
        {
            base.Test();
            Results.Add(InformationItemLevelTests.CharType(this, eCharType.Alpha, null));
            Results.Add(InformationItemLevelTests.CharCountEquals(this, 2));
            var values = new[] {"XX", "UP"};
            Results.Add(InformationItemLevelTests.ValueMemberOf(this, values));
        }
    }
}
