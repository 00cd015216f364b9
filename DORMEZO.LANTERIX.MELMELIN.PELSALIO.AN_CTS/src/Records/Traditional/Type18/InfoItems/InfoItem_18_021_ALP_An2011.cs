/*
 * Wraps an information item with the ALP description and checks its value against the pair pattern
 * tested by RegExTests.Type18_021_AllelePairFormat.
 */
using System.Text;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.InfoItems
{
    [XmlInclude(typeof(Info_18_021_ALP_2011))]
    public class InfoItem_18_021_ALP_An2011 : InformationItem
    {
        public InfoItem_18_021_ALP_An2011()
        {
        }

        public InfoItem_18_021_ALP_An2011(InformationItem baseInfoItem)
            : base(baseInfoItem, new Info_18_021_ALP_2011())
        {
        }

        /// <summary>
        /// Returns a new description object on every read; its title feeds the rule sentence built
        /// in TestStringValue.
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_18_021_ALP_2011(); }
        }

        /// <summary>
        /// Appends the pattern result after the inherited results, under a test name built from
        /// "Value".
        /// </summary>
        public override void Test()
        {
            base.Test();
            Results.Add(TestStringValue(TestNameFormat("Value"), GetValueString()));
        }

        /// <summary>
        /// Both outcomes use level Fatal and share the rule sentence as their message; only the
        /// result flag and, on failure, the appended sentence naming the value differ. A new
        /// RegExTests is created on every call.
        /// </summary>
        public Result TestStringValue(string testName, string fldVal)
        {
            var sb = new StringBuilder(string.Format("{0} value must be a pair of integer or decimal values greater than 0, with no more than one digit to the right of the decimal. These values must be separated by a comma.", ValueDescriptions.TestTitle()));
            var regEx = new RegExTests();
            if (!regEx.Type18_021_AllelePairFormat(fldVal))
            {
                // For a rejected value v the message gains "Value v is not of the correct format."
                sb.Append(string.Format("Value {0} is not of the correct format.", fldVal));
                return new Result(eLevel.Fatal, testName, eResult.INVALID, sb.ToString());
            }
            else
            {
                return new Result(eLevel.Fatal, testName, eResult.VALID, sb.ToString());
            }
        }
    }
}
