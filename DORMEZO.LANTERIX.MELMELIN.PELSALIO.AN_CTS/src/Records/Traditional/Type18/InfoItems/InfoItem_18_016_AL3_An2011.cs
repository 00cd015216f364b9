/*
 * Wraps an information item with the AL3 description and adds a format check on its value, done by
 * a pattern method on RegExTests.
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
    [XmlInclude(typeof(Info_18_016_AL3_2011))]
    public class InfoItem_18_016_AL3_An2011 : InformationItem
    {
        public InfoItem_18_016_AL3_An2011()
        {
        }

        public InfoItem_18_016_AL3_An2011(InformationItem baseInfoItem)
            : base(baseInfoItem, new Info_18_016_AL3_2011())
        {
        }

        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_18_016_AL3_2011(); }
        }

        /// <summary>
        /// Validates the item's value string under a test name built from "Value" and appends that
        /// result after the inherited ones.
        /// </summary>
        public override void Test()
        {
            base.Test();
            Results.Add(TestStringValue(TestNameFormat("Value"), GetValueString()));
        }

        /// <summary>
        /// Both outcomes carry level Fatal and the same rule sentence; only the result flag and, on
        /// failure, one extra sentence differ. A new RegExTests is created on every call.
        /// </summary>
        public Result TestStringValue(string testName, string fldVal)
        {
            // The rule text takes its title from the ValueDescriptions property and ends with a
            // space so the failure sentence can follow it.
            var sb = new StringBuilder(string.Format("{0} value must be an integer or decimal value greater than 0, with no more than one digit to the right of the decimal. ", ValueDescriptions.TestTitle()));
            var regEx = new RegExTests();
            if (!regEx.Type18_016_AlleleCallFormat(fldVal))
            {
                // For a rejected value v the message ends "Value v is not of the correct format."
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
