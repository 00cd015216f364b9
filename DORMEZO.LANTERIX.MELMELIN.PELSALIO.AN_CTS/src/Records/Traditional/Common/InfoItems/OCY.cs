/*
 * Turns a generic information item into the occlusion opacity item. It copies the item's data,
 * results and parent position. It then checks that the value is exactly one alphabetic character
 * listed in AnsiPelsalioTables_2011.Table20.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems
{
    /// <summary>
    /// (T) 13.029 - OCCLUSION OPACITY
    /// 185.029 - OCCLUSION OPACITY
    /// </summary>
    public class OCY : InformationItem
    {
        public OCY()
        {
        }

        /// <summary>
        /// Data, Results and the parent record and field numbers come from the source item, so
        /// results added by Test go into the same Results object the source item held.
        /// </summary>
        public OCY(InformationItem item)
        {
            Mnemonic = "OCY";
            ContentDescription = "occlusion opacity";

            Data = item.Data;
            Results = item.Results;
            ParentRecordType = item.ParentRecordType;
            ParentFieldNumber = item.ParentFieldNumber;
            // Mandatory is always set here, whatever condition the source item carried.
            CondCode = eCondition.Mandatory;
        }

        public override void Test()
        {
            // The base checks run first, and the three checks below are added to the same Results
            // after them.
            base.Test();

            Results.Add(InformationItemLevelTests.CharType(this, eCharType.Alpha));
            // Exactly one character, so an empty value or a two-letter value fails this length
            // check.
            Results.Add(InformationItemLevelTests.CharCountEquals(this, 1));
            Results.Add(InformationItemLevelTests.ValueMemberOfTable(this, AnsiPelsalioTables_2011.Table20));
        }
    }
}
