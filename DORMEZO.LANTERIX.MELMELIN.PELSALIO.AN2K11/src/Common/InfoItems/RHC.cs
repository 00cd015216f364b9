/*
 * Turns a generic information item into an RHC item with the same carried-over data, results list
 * and parent numbers as its source. Test then requires one to five numeric characters.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems
{
    public class RHC : InformationItem
    {
        public RHC() 
            : base()
        { }

        public RHC(IInformationItem item) 
            : base()
        {
            Mnemonic = "RHC";
            Description = @"right horizontal coordinate value";
            Data = item.Data;
            // Shared by reference with the source item, so both see the same results.
            Results = item.Results;
            ParentRecordType = item.ParentRecordType;
            ParentFieldNumber = item.ParentFieldNumber;
            Condition = Condition = eCondition.Mandatory;

        }

        
        public override void Test()
        {
            base.Test();

            Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, null));
            // No value-range test is added here, so the only limits on the value are numeric
            // characters and a length of one to five.
            Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 5));

        }

    }
}
