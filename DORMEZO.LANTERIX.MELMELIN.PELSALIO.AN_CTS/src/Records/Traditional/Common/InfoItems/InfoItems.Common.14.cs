using System;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems
{
    [XmlInclude(typeof(Info_XX_998_GCM_2011))]
    public class XX_998_GCM_2011 : InformationItem
    {
        public XX_998_GCM_2011()
        {
        }

        /// <summary>
        /// Builds its own value description from the parent record type; the two-argument
        /// constructor lets a caller supply one instead.
        /// </summary>
        public XX_998_GCM_2011(InformationItem item) : base(item, new Info_XX_998_GCM_2011(item.ParentRecordType))
        {
        }

        public XX_998_GCM_2011(InformationItem item, ValueDescriptions valueDesc) : base(item, valueDesc)
        {
        }

        public override void Test()
        {
            base.Test();
            Results.Add(Value());
        }

        private Result Value()
        {
            var testName = TestNameFormat("Value");
            var value = GetValueString();
            var underlyingFailMessage = string.Format("Does the value ({0}) equal a valid UTM zone number followed by a valid latitudinal band designator? ", GetValueString());
            // Number of leading zone characters, which is also the index of the band letter
            // checked after the branch.
            var stepSize = 0;
            // Examples: "9T" passes with stepSize 1, "32U" passes with stepSize 2, "61U" fails the
            // 10 to 60 range, and "4" or "123X" fail on length.
            if (value.Length == 2)
            {
                var first = value.Substring(0, 1);
                var message = string.Format("The value of the first character ({0}) is not a member of [1 to 9].", first);
                var test = new InclusiveRange("1", "9", false, false);
                var result = test.ValidValue("", first, eValueType.PositiveInteger);
                if (result.Results != eResult.PASS)
                    return new Result(eLevel.Field, testName, eResult.FAIL, string.Format("{0}{1}", underlyingFailMessage, message));
                stepSize = 1;
            }
            else if (value.Length == 3)
            {
                var first = value.Substring(0, 2);
                var message = string.Format("The value of the first two characters ({0}) is not a member of[10 to 60].", first);
                var test = new InclusiveRange("10", "60", false, false);
                var result = test.ValidValue("", first, eValueType.PositiveInteger);
                if (result.Results != eResult.PASS)
                    return new Result(eLevel.Field, testName, eResult.FAIL, string.Format("{0}{1}", underlyingFailMessage, message));
                stepSize = 2;
            }
            else
            {
                var message = string.Format("The length of value ({0}) is not 2 or 3 characters.", value);
                return new Result(eLevel.Field, testName, eResult.FAIL, string.Format("{0}{1}", underlyingFailMessage, message));
            }
            // A substring of length one at stepSize is the last character, since the length is
            // already fixed at stepSize + 1.
            var last = value.Substring(stepSize, 1);
            var valid = validBand(last);
            if (!valid)
            {
                var message = string.Format(
                    "The value of the last character ({0}) is not a valid band value (C to X, excluding I and O).",
                    last);
                return new Result(eLevel.Field, testName, eResult.FAIL, string.Format("{0}{1}", underlyingFailMessage, message));
            }
            // On success the question text is kept as the message, so passing and failing results
            // share the same lead sentence.
            return new Result(eLevel.Field, testName, eResult.PASS, underlyingFailMessage);
        }

        private static bool validBand(string latBandValue)
        {
            // Only one-character strings qualify; null and empty strings are rejected before any
            // comparison.
            if (string.IsNullOrEmpty(latBandValue) || latBandValue.Length != 1) return false;

            // With a single character, ordinal comparison is a plain code-point test, so lowercase
            // letters (above 'X') and digits (below 'C') fail.
            var aboveOrEqualMin = string.CompareOrdinal(latBandValue, "C") >= 0;
            var belowOrEqualMax = string.CompareOrdinal(latBandValue, "X") <= 0;
            var isNotI = !string.Equals(latBandValue, "I");
            var isNotO = !string.Equals(latBandValue, "O");
            return aboveOrEqualMin && belowOrEqualMax && isNotI && isNotO;
        }
    }
}
