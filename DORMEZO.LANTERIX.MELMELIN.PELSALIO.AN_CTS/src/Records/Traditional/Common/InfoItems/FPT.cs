/*
 * Models the mandatory feature point type information item, a one-digit code. The item constructor
 * copies data, results and parent identity from a parsed item. After the inherited checks, Test
 * appends numeric, length and membership results.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems
{
    public class FPT : InformationItem
    {
        public FPT()
            : base()
        { }

        public FPT(InformationItem item)
        {
            Mnemonic = "FPT";
            ContentDescription = "feature point type";
            Data = item.Data;
            Results = item.Results;
            ParentRecordType = item.ParentRecordType;
            ParentFieldNumber = item.ParentFieldNumber;
            CondCode = eCondition.Mandatory;
        }

        public override void Test()
        {
            base.Test();
            Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(InformationItemLevelTests.CharCountEquals(this, 1));
            // Combined with the one-character rule, only "1" or "2" can pass; "0" or "3" fail
            // membership.
            Results.Add(InformationItemLevelTests.ValueMemberOf(this, new uint[] { 1, 2 }));
        }
    }
}
