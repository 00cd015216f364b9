#region Using directives.

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.InfoItems
{
    #region Class Declaration
    /// <summary>
    /// XmlInclude lets XmlSerializer handle the value-description type this item reports.
    /// </summary>
    [XmlInclude(typeof(Info_10_049_LPSL_2013))]
    public class InfoItem_10_049_LPSL_An2013 : InformationItem
    {
        #region Constructors
        public InfoItem_10_049_LPSL_An2013() { }

        public InfoItem_10_049_LPSL_An2013(InformationItem baseInfoItem)
            : base(baseInfoItem, new Info_10_049_LPSL_2013())
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Overrides base ValueDescriptions to use Info_10_049_LPSL_2013()
        /// </summary>
        public override StandardInformation.ValueDescriptions.ValueDescriptions ValueDescriptions
        {
            // A new description object is built on every read, so two reads never return the same
            // reference.
            get { return new Info_10_049_LPSL_2013(); }
        }
        #endregion

        #region Functions
        public override void Test()
        {
            base.Test();

            // The count test runs first, so an over-long list is reported alongside the value
            // test.
            Results.Add(TestListCount());
            Results.Add(TestValueDependent());
        }

        /// <summary>
        /// Checks to ensure that if the value 1 is present, there are no other values present.
        /// </summary>
        /// <returns></returns>
        private Result TestValueDependent()
        {
            const string reason = "If the value 1 appears in the list of values present ({0}), then no other values shall be present.";
            string testName = TestNameFormat("Value-Dependent");
            string testValue = GetValueString(false);
            // The value is split on '|'. If no tokens are produced, the message shows "No values
            // present" instead of an empty list.
            List<string> tokens = CsvFormat.GetListFromString(testValue, '|', true);
            string csv = CsvFormat.GetCsvFromList(tokens, true);
            string r = string.Format(reason, csv == string.Empty ? "No values present" : csv);

            // Each token is compared with "1" twice, once with the Equals flag false and once with
            // it true. The result is InValid only when both passes find a match and other values
            // are also present.
            bool containsStrict = tokens.Any(val => new Equals(val, false)
                .ValidValue("", "1", eValueType.PositiveInteger, "").Results == eResult.RESULT_PASS);
            bool containsLenient = tokens.Any(val => new Equals(val, true)
                .ValidValue("", "1", eValueType.PositiveInteger, "").Results == eResult.RESULT_PASS);
            eResult result = containsStrict && containsLenient && tokens.Count > 1 ? eResult.InValid : eResult.RESULT_PASS;
            return new Result(eLevel.Field, testName, result, r);
        }

        /// <summary>
        /// Checks to ensure that the list has one (or more) values present and no more than three.
        /// </summary>
        /// <returns></returns>
        private Result TestListCount()
        {
            // The list must hold 1 to 3 '|'-separated values, both bounds inclusive. For example,
            // "1|2|3" passes and "1|2|3|4" fails.
            return TraditionalCts.ValueContainerTester.TestListCount(this, new InclusiveRange("1", "3"), '|');
        }
        #endregion
    }
    #endregion
}
