/*
 * Models the mandatory friction ridge metric position information item, whose accepted codes can
 * be narrowed for each use. The item constructor copies state from a parsed item and stores an
 * optional list of codes. Test checks digits and length, then checks the value either against that
 * list or against Table8.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems
{
    public class FRMP : InformationItem
    {
        /// <summary>
        /// Stays null unless a list is passed in or Valid is set, and null makes Test fall back to
        /// Table8.
        /// </summary>
        List<uint> kx; //< Valid values

        public FRMP()
            :base()
        { }

        public FRMP(InformationItem item, List<uint> valid = null)
        {
            Mnemonic = "FRMP";
            ContentDescription = "friction ridge metric position";
            Data = item.Data;
            Results = item.Results;
            ParentRecordType = item.ParentRecordType;
            ParentFieldNumber = item.ParentFieldNumber;
            CondCode = eCondition.Mandatory;
            Valid = valid;
        }

        public List<uint> Valid
        {
            get { return kx; }
            set { kx = value; }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 2));

            // A null Valid means Table8 decides. A list such as {1, 2} is used instead of Table8,
            // so for example a value of "3" is checked only against 1 and 2.
            if (Valid == null)
                Results.Add(InformationItemLevelTests.ValueMemberOfTable(this, AnsiPelsalioTables_2011.Table8));
            else
                Results.Add(InformationItemLevelTests.ValueMemberOf(this, Valid.ToArray()));
        }
    }
}
