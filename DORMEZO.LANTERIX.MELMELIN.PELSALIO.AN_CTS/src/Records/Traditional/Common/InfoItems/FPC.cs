/*
 * Models the mandatory feature point code information item and validates it. The item constructor
 * takes data, results and parent identity from an already parsed item and sets its own metadata.
 * Test then appends alphanumeric, length and table results, checking the value against Figure13,
 * Figure14 and Table65.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems
{
    public class FPC : InformationItem
    {
        public FPC()
            : base()
        { }

        /// <summary>
        /// This constructor is the one that fills Mnemonic, description and CondCode; the
        /// parameterless one leaves them as the base sets them.
        /// </summary>
        public FPC(InformationItem item)
        {
            Mnemonic = "FPC";
            ContentDescription = "feature point code";
            Data = item.Data;
            Results = item.Results;
            ParentRecordType = item.ParentRecordType;
            ParentFieldNumber = item.ParentFieldNumber;
            CondCode = eCondition.Mandatory;
        }

        public override void Test()
        {
            base.Test();
            // The byte list is handed to CharType as an extra allowed character next to the
            // alphanumeric class.
            List<byte> delim = new List<byte>() { 0x2E }; //'.'
            Results.Add(InformationItemLevelTests.CharType(this, eCharType.AlphaNumeric, delim.ToArray()));
            Results.Add(InformationItemLevelTests.CharCountRange(this, 3, 5));
            Results.Add(InformationItemLevelTests.ValueMemberOfTables(this, new List<Table<string>>() { AnsiPelsalioTables_2011.Figure13, AnsiPelsalioTables_2011.Figure14, AnsiPelsalioTables_2011.Table65 }));
        }
    }
}
