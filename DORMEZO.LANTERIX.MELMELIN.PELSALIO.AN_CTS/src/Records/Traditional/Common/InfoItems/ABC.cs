/*
 * Turns a generic information item into a mandatory item with a fixed mnemonic and description.
 * Test first runs the base checks. It then adds an alphabetic character-type check, an exact count
 * of two characters and membership in a two-value list.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems
{
    public class ABC : InformationItem
    {
        public ABC()
        {
        }

        /// <summary>
        /// Takes Data, Results and the parent record and field numbers from the source item, so the
        /// typed item keeps the position it was parsed from.
        /// </summary>
        public ABC(InformationItem item)
        {
            Mnemonic = "ABC";
            ContentDescription = "amputated or bandaged code";
            Data = item.Data;
            Results = item.Results;
            ParentRecordType = item.ParentRecordType;
            ParentFieldNumber = item.ParentFieldNumber;
            CondCode = eCondition.Mandatory;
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
