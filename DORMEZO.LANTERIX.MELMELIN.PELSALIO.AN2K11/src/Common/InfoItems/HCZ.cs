/*
 * Turns a generic information item into an HCZ item. It carries over the item's data, results list
 * and parent record and field numbers, then checks for one to five numeric characters with a value
 * from 1 to 65535.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems
{
    public class HCZ : InformationItem
    {
        public HCZ() 
            : base()
        { }
        public HCZ(IInformationItem item) 
            : base()
        {
            Mnemonic = "HCZ";
            Description = @"z coordinate";
            Data = item.Data;
            // Results is assigned by reference, so results added here also land in the list of the
            // item this one was built from.
            Results = item.Results;
            ParentRecordType = item.ParentRecordType;
            ParentFieldNumber = item.ParentFieldNumber;
            Condition = Condition = eCondition.Mandatory;

        }

        
        public override void Test()
        {
            // Base checks run first, so their results come before the three added below.
            base.Test();

            Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, null));
            Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 5));
            // A value such as 70000 passes the five-character count but falls outside 1 to 65535,
            // so it fails here.
            Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, 1, 65535));



        }

    }
}
