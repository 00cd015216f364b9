/*
 * Holds a three-character finger image code pulled out of a generic information item. The code
 * must be alphanumeric and must be a value from Table 9, with "NA" excluded. Test adds the
 * character-type result, the exact-length result and the combined value result, in that order.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using IS=DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel;
using Result=DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;
using Ascii=DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Ascii;
using ByteUtilities=DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ByteUtilities;
using eResult=DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems
{
    public class FIC : InformationItem
    {
        #region Constructors

        public FIC() { }

        /// <summary>
        /// Takes over the wrapped item's data, results and parent record and field position, so
        /// this typed item can replace the generic one in its subfield.
        /// </summary>
        public FIC(InformationItem item)
        {
            Mnemonic = "FIC";
            ContentDescription = "finger image code";

            Data = item.Data;
            Results = item.Results;
            ParentRecordType = item.ParentRecordType;
            ParentFieldNumber = item.ParentFieldNumber;

            CondCode = eCondition.Mandatory;
        }

        #endregion Constructors

        #region Methods

        public override void Test()
        {
            base.Test();

            // The results are added in this order: character type, then length, then value.
            Results.Add(InformationItemLevelTests.CharType(this, eCharType.AlphaNumeric));
            Results.Add(InformationItemLevelTests.CharCountEquals(this, 3));
            Results.Add(ValueTest());
        }

        private Result ValueTest()
        {
            string test = InformationItemLevelTests.TestNameFormat(this, "Value");
            Result table9 = InformationItemLevelTests.ValueMemberOfTable(this, AnsiPelsalioTables_2011.Table9);
            // A passing result here means the value is "NA", and the code counts that as a failure
            // even when Table 9 lists "NA".
            Result naException = InformationItemLevelTests.ValueEquals(this, "NA");

            // Example: "NA" passes the table check and the NA check, so test9NoNa is false and the
            // result is FAIL; a table value other than "NA" gives PASS.
            bool test9NoNa = table9.Results == eResult.PASS && naException.Results != eResult.PASS;

            // Null or empty data is shown as an empty string, so the commentary then reads "Value
            // Present ()".
            string data = ByteUtilities.IsNullOrEmpty(Data) ? string.Empty : Ascii.ToString(Data);

            string commentary = string.Format("Value Present ({0}) Is A Member Of Table 9, Excluding Value 'NA'.",data);
            return new Result(IS.FieldLevel, test, test9NoNa ? eResult.PASS : eResult.FAIL, commentary);
        }


        #endregion Methods
    }
}
