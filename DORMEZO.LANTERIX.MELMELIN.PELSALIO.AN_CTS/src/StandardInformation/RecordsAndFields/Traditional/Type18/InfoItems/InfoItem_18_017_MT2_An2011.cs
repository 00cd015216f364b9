namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18.InfoItems
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables;
    using System;
    using System.Linq;
    using System.Text;
    using System.Xml.Serialization;

    [XmlInclude(typeof(AN_CTS.StandardInformation.FieldDescriptions.Type18.Info_18_017_MT2_2011))]
    public class InfoItem_18_017_MT2_An2011 : Classes.Traditional.Tagged.InformationItem
    {
        public InfoItem_18_017_MT2_An2011() { }

        public InfoItem_18_017_MT2_An2011(Library_AN.Fields.IInformationItem baseInfoItem)
            : base(baseInfoItem, new AN_CTS.StandardInformation.FieldDescriptions.Type18.Info_18_017_MT2_2011()) { }

        public override Library_AN.Values.ValueDescriptions.ValueDescriptions ValueDescriptions
        {
            get { return new AN_CTS.StandardInformation.FieldDescriptions.Type18.Info_18_017_MT2_2011(); }
        }

        /// <summary>
        /// This method determines the tests that are appropriate for this instance's underlying values.
        /// </summary>
        public override void Test()
        {
            base.Test();

            AddTestStringValue(TestNameFormat("Value"), GetValueString(false));
        }

        /// <summary>
        /// This method tests to make sure all values are a series of characters that are all valud members of the supplied table.
        /// IMPORTANT: This test ONLY examines values that are strings.
        /// </summary>
        /// <param name="testName">CANNOT be Null, String.Empty, or consist only of space.</param>
        /// <param name="fldVal"></param>
        /// <param name="table"></param>
        /// <returns></returns>
        public Library.Classes.Result TestStringValue(string testName, string fldVal, Library_AN.Tables.Table<string> table)
        {
            // This prefix opens the message of both the passing and the failing result, so the
            // rule is always shown.
            var sb = new StringBuilder(String.Format("{0} value must be a series of characters that are each a member of {1}. ", ValueDescriptions.TestTitle(), table.GetTableName()));

            // Each character is looked up on its own as a one-character string. The loop stops at
            // the first character not in the table, so only that character is reported. An empty
            // value never enters the loop and so passes as Valid, and a null value makes ToList
            // throw.
            foreach (var c in fldVal.ToList())
            {
                if (table.ValueInTable(c.ToString(), testName).Results
                    != Library.Enumerations.eResult.Ok)
                {
                    sb.Append(String.Format("Character value {0} is not valid.", c));
                    return new Library.Classes.Result(Library.Enumerations.eLevel.L1, testName, Library.Enumerations.eResult.Error, sb.ToString());
                }
            }

            return new Library.Classes.Result(Library.Enumerations.eLevel.L1, testName, Library.Enumerations.eResult.Ok, sb.ToString());
        }

        protected virtual void AddTestStringValue(string testName, string fldVal)
        {
            // This uses the IUPAC DNA code table. Because the method is virtual, a derived item
            // can test against a different table without changing TestStringValue.
            Results.Add(TestStringValue(testName, fldVal, AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableIupacDnaCodes));
        }
    }
}
