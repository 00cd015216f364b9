/*
 * Wraps a generic information item as the occlusion opacity item and validates it. The copying
 * constructor takes over the item's data, results and parent record and field numbers. Test then
 * adds checks for one alphabetic character that must appear in Table20.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems
{
    //Occlusion Opacity
    public class OCY : InformationItem
    {
        //Occlusion Opacity
        public OCY() { }

        public OCY(IInformationItem item)
        {
            // Mnemonic, Description and Condition are set only here; the parameterless constructor
            // leaves them at their defaults.
            Mnemonic = "OCY";
            Description = "occlusion opacity";
            Data = item.Data;
            Results = item.Results;
            ParentRecordType = item.ParentRecordType;
            ParentFieldNumber = item.ParentFieldNumber;
            Condition = eCondition.Mandatory;
        }

        public override void Test()
        {
            base.Test();
            Results.Add(InformationItemLevelTests.CharType(this, eCharType.Alpha));
            Results.Add(InformationItemLevelTests.CharCountEquals(this, 1));
            Results.Add(InformationItemLevelTests.ValueMemberOfTable(this, Tables.Table20));
        }
    }
}
