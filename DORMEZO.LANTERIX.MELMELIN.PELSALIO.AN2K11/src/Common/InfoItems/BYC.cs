/*
 * Wraps another information item under the mnemonic BYC, taking over its data, results and parent
 * record and field, and marking it mandatory. Test adds checks for alphabetic characters and a
 * count of one, then either a Table19 membership check or an equality check against Value.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems
{
    public class BYC : Classes.Tagged.InformationItem
    {
        string value;

        public BYC() { }

        public BYC(IInformationItem item, string value = null)
        {
            Mnemonic = "BYC";
            Description = "boundary code";
            Data = item.Data;
            Results = item.Results;
            this.ParentRecordType = item.ParentRecordType;
            this.ParentFieldNumber = item.ParentFieldNumber;
            this.Condition = eCondition.Mandatory;
            // A null value here leaves Test using the Table19 lookup instead of an equality check.
            this.Value = value;
        }

        public string Value
        {
            get
            {
                return value;
            }
            //@ ensure this.value == value;
            set
            {
                this.value = value;
            }
        }

        public override void Test()
        {
            base.Test();

            // test char type
            Results.Add(InformationItemLevelTests.CharType(this, eCharType.Alpha, null));

            Results.Add(InformationItemLevelTests.CharCountEquals(this, 1));

            // With no expected value set, the table check applies; otherwise Value is compared
            // through ValueEquals.
            if (Value == null)
            {
                Results.Add(InformationItemLevelTests.ValueMemberOfTable<string>(this, Tables.Table19));
            }
            else
            {
                Results.Add(InformationItemLevelTests.ValueEquals(this, Value));
            }
        }
    }
}
