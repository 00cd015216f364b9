namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18.InfoItems
{
    using System;
    using System.Text;
    using System.Xml.Serialization;
    using AN_CTS.StandardInformation.FieldDescriptions.Type18;
    using AN_CTS.Tests;
    using Library_AN.Fields;
    using Library_AN.Values.ValueDescriptions;

    [XmlInclude(typeof(AN_CTS.StandardInformation.FieldDescriptions.Type18.Info_18_021_ALP_2011))]
    public class InfoItem_18_021_ALP_An2011 : Classes.Traditional.Tagged.InformationItem
    {
        public InfoItem_18_021_ALP_An2011() { }

        public InfoItem_18_021_ALP_An2011(IInformationItem baseInfoItem)
            : base(baseInfoItem, new Info_18_021_ALP_2011()) { }

        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_18_021_ALP_2011(); }
        }

        /// <summary>
        /// This method determines the tests that are appropriate for this instance's underlying values.
        /// </summary>
        public override void Test()
        {
            base.Test();

            // The result is added directly here, with no virtual hook for derived items to change
            // the test.
            Results.Add(TestStringValue(TestNameFormat("Value"), GetValueString(false)));
        }

        /// <summary>
        /// This method tests to make sure the value is a pair of positive decimal numerics with up to one decimal position, joined by a comma.
        /// </summary>
        /// <param name="testName">CANNOT be Null, String.Empty, or consist only of space.</param>
        /// <param name="fldVal"></param>
        /// <returns></returns>
        public Library.Classes.Result TestStringValue(string testName, string fldVal)
        {
            var sb = new StringBuilder(String.Format("{0} value must be a pair of integer or decimal values greater than 0, with no more than one digit to the right of the decimal. These values must be separated by a comma.", ValueDescriptions.TestTitle()));
            var regex = new RegExDataFormatTests();
            // The whole format rule is decided by Type18_021_AllelePairFormat, and this method
            // only turns its answer into a result. As the message words it, "12.5,14" fits, while
            // "12.55,14" and "0,14" do not.
            if (!regex.Type18_021_AllelePairFormat(fldVal))
            {
                // The whole value is echoed, not a single offending part, because the format check
                // only answers yes or no.
                sb.Append(String.Format("Value {0} is not of the correct format.", fldVal));
                return new Library.Classes.Result(Library.Enumerations.eLevel.L1, testName, Library.Enumerations.eResult.Error, sb.ToString());
            }

            return new Library.Classes.Result(Library.Enumerations.eLevel.L1, testName, Library.Enumerations.eResult.Ok, sb.ToString());
        }
    }
}
