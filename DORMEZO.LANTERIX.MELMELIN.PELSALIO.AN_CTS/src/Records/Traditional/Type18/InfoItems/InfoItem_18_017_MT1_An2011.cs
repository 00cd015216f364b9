/*
 * Wraps an information item with the MT1 description and checks that every character of its value
 * is listed in a code table. Test calls the virtual AddTestStringValue, which picks the 2011 table
 * and hands it to TestStringValue. A subclass can override that hook to choose another table
 * without changing the character walk.
 */
using System.Globalization;
using System.Text;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.InfoItems
{
    [XmlInclude(typeof(Info_18_017_MT1_2011))]
    public class InfoItem_18_017_MT1_An2011 : InformationItem
    {
        public InfoItem_18_017_MT1_An2011()
        {
        }

        public InfoItem_18_017_MT1_An2011(InformationItem baseInfoItem)
            : base(baseInfoItem, new Info_18_017_MT1_2011())
        {
        }

        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_18_017_MT1_2011(); }
        }

        public override void Test()
        {
            base.Test();
            AddTestStringValue(TestNameFormat("Value"), GetValueString());
        }

        protected virtual void AddTestStringValue(string testName, string fldVal)
        {
            Results.Add(TestStringValue(testName, fldVal, AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableIupacDnaCodes));
        }

        /// <summary>
        /// Checks characters left to right and stops at the first one the table does not report as
        /// VALID, so later characters are never examined; an empty value skips the loop and is
        /// VALID.
        /// </summary>
        public Result TestStringValue(string testName, string fldVal, Table<string> table)
        {
            var sb = new StringBuilder(string.Format("{0} value must be a series of characters that are each a member of {1}. ", ValueDescriptions.TestTitle(), table.GetTableName()));
            foreach (var c in fldVal)
            {
                // Each char becomes a one-character string using the invariant culture, since
                // ValueInTable is called with a string.
                if (table.ValueInTable(c.ToString(CultureInfo.InvariantCulture))
                    .Results != eResult.VALID)
                {
                    // The message names only the first rejected character, after the rule
                    // sentence.
                    sb.Append(string.Format("Character value {0} is not valid.", c));
                    // invalid character value
                    return new Result(eLevel.Fatal, testName, eResult.INVALID, sb.ToString());
                }
            }
            // valid value
            return new Result(eLevel.Fatal, testName, eResult.VALID, sb.ToString());
        }
    }
}
