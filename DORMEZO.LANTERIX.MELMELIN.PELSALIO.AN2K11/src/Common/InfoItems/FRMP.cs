/*
 * Wraps an already parsed information item so that it is checked as a one- or two-digit number
 * against a set of allowed values. The two-argument constructor takes over the source item's data,
 * results and parent record and field numbers, marks the item mandatory and stores an optional
 * list of allowed values. Test runs the base checks and then adds three more results.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using System.Collections.Generic;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems
{
    public class FRMP : InformationItem
    {
        List<uint> validValues; //< Valid values

        public FRMP()
            :base()
        { }

        public FRMP(InformationItem item, List<uint> valid = null)
        {
            Mnemonic = "FRMP";
            Description = "friction ridge metric position";
            Data = item.Data;
            Results = item.Results;
            ParentRecordType = item.ParentRecordType;
            ParentFieldNumber = item.ParentFieldNumber;
            Condition = eCondition.Mandatory;
            Valid = valid;
        }

        public List<uint> Valid
        {
            get { return validValues; }
            set { validValues = value; }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 2));

            // A null Valid list, which the parameterless constructor also leaves, falls back to
            // membership in Tables.Table8; a supplied list, such as the 60-to-79 one, replaces the
            // table entirely.
            if (Valid == null)
                Results.Add(InformationItemLevelTests.ValueMemberOfTable(this, Tables.Table8));
            else
                Results.Add(InformationItemLevelTests.ValueMemberOf(this, Valid.ToArray()));
        }
    }
}
