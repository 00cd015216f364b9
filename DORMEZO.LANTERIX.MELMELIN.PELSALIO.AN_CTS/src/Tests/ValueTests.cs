/*
 * Provides reusable checks on any IValueContainer. Each check builds a test name through
 * TestNameFormat and reads the value through GetValueString, passing the container's
 * AllowWhiteSpace flag. It then produces a Result at AllStandards level. The Test methods return
 * their Result for the caller to store. The Add methods append to vc.Results themselves, except
 * AddTestValidDateOffset, which returns its Result. Failed checks are reported as Warning, except
 * disallowed whitespace, which is reported as Fail.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Convenience;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests
{
    public class ValueTests
    {
        /// <summary>
        /// These titles are the suffixes passed to TestNameFormat, so they appear in every result
        /// name that these tests produce.
        /// </summary>
        public const string ValueTitle = "Value";
        public const string ValueListCountTitle = "Value-ListCount";
        public const string CharTypeTitle = "CharType";
        public const string CharCountTitle = "CharCount";
        public const string ByteCountTitle = "ByteCount";

        public const string NoValueMessage = "No value present";

        /// <summary>
        /// A missing value short-circuits to a Warning carrying NoValueMessage. For Binary types
        /// only the message changes, and StringIsOfType still decides Positive or Warning.
        /// </summary>
        public virtual Result TestCharType(IValueContainer vc)
        {
            var testName = vc.TestNameFormat(CharTypeTitle);
            var valueString = vc.GetValueString(vc.ValueDescriptions.AllowWhiteSpace);
            if (!vc.HasValue)
            {
                return new Result(eLevel.AllStandards, testName, eResult.Warning, NoValueMessage);
            }

            var desc = $"The character type of the value present shall be " +
                       $"{vc.ValueDescriptions.CharFormat.CharType.Description}.";
            if (vc.ValueDescriptions.CharFormat.CharType is Binary)
            {
                desc = $"The data is binary data, which is interpreted as a non-negative Integer. " +
                       $"No character type test is performed.";
            }

            var isValid = vc.ValueDescriptions.CharFormat.CharType.StringIsOfType(valueString);
            return new Result(eLevel.AllStandards, testName, isValid ? eResult.Positive : eResult.Warning, desc);
        }

        /// <summary>
        /// Only Unicode character types are checked. Finding no control characters gives Positive;
        /// finding any gives a Warning that lists them. The code never produces Fail here, because
        /// such characters are discouraged rather than forbidden.
        /// </summary>
        public virtual void AddCtrlCharTest(IValueContainer vc)
        {
            if (!(vc.ValueDescriptions.CharFormat.CharType is Unicode))
            {
                return;
            }

            var str = vc.GetValueString(vc.ValueDescriptions.AllowWhiteSpace);
            var uni = (Unicode) vc.ValueDescriptions.CharFormat.CharType;

            var foundCtrlChars = uni.GetCtrlChars(str);

            var testName = $"{vc.TestNameFormat(CharTypeTitle)}-CtrlChars";
            if (foundCtrlChars.Count == 0)
            {
                // No ASCII control characters are present in this value
                vc.Results.Add(new Result(eLevel.AllStandards, testName, eResult.Positive,
                                          $"No ASCII control characters should be used in Unicode fields. There is, " +
                                          $"however, no prohibition on their use. " +
                                          $"No ASCII control characters are present in this value."));
                return;
            }

            // Each control character found is turned into its display string, and the list is
            // joined into one CSV string for the message.
            var charFoundCsv = CsvFormat.GetCsvFromList(uni.GetCtrlCharsStrings(foundCtrlChars.ToArray()), true);
            var negMsg = $"No ASCII control characters should be used in Unicode fields. There is, however, no " +
                         $"prohibition on their use. . The following ASCII control characters were found in" +
                         $" this value: {charFoundCsv}";
            vc.Results.Add(new Result(eLevel.AllStandards, testName, eResult.Warning, negMsg));

        }

        /// <summary>
        /// Measures raw bytes when the declared encoding is Binary and characters otherwise. It
        /// then checks the length against the CharFormat limits, using "byte length" or "character
        /// count" as the wording.
        /// </summary>
        public virtual Result TestCharCount(IValueContainer vc)
        {
            var testName = vc.SpecifiedCharacterEncoding == CharacterEncoding.eCharacterEncoding.Binary
                ? vc.TestNameFormat(ByteCountTitle)
                : vc.TestNameFormat(CharCountTitle);
            var valueString = vc.GetValueString(vc.ValueDescriptions.AllowWhiteSpace);
            // An empty or null value string counts as length 0, so the RawBytes length is used
            // only when the value string is non-empty.
            var length = string.IsNullOrEmpty(valueString)
                ? 0
                : vc.SpecifiedCharacterEncoding == CharacterEncoding.eCharacterEncoding.Binary
                    ? vc.RawBytes.Length
                    : valueString.Length;
            var type = vc.SpecifiedCharacterEncoding == CharacterEncoding.eCharacterEncoding.Binary
                ? @"byte length"
                : @"character count";

            // Chooses the comparison from the limits. With no maximum it uses GreaterThan(min).
            // When min equals max it uses Equals, so min 3 and max 3 gives Equals("3"). Otherwise
            // it uses InclusiveRange, so min 1 and max 3 gives InclusiveRange("1","3").
            ValueTest range =
                vc.ValueDescriptions.CharFormat.CharCountMax == null
                ? new GreaterThan(vc.ValueDescriptions.CharFormat.CharCountMin.ToString(CultureInfo.InvariantCulture),
                                  true)
                : vc.ValueDescriptions.CharFormat.CharCountMin ==
                  vc.ValueDescriptions.CharFormat.CharCountMax.GetValueOrDefault() &&
                  vc.ValueDescriptions.CharFormat.CharCountMax != null
                    ? (ValueTest) new Equals(
                        vc.ValueDescriptions.CharFormat.CharCountMin.ToString(CultureInfo.InvariantCulture),
                        false)
                    : new InclusiveRange(
                        vc.ValueDescriptions.CharFormat.CharCountMin.ToString(CultureInfo.InvariantCulture),
                        vc.ValueDescriptions.CharFormat.CharCountMax.ToString());

            return range.ValidCharCount(testName, length.ToString(CultureInfo.InvariantCulture), type);
        }

        /// <summary>
        /// Delegates entirely to the ValueTest configured in the container's value constraints,
        /// together with the declared value type.
        /// </summary>
        public virtual Result TestValue(IValueContainer vc)
        {
            var testName = vc.TestNameFormat(ValueTitle);
            var valueString = vc.GetValueString(vc.ValueDescriptions.AllowWhiteSpace);
            var valueType = vc.ValueDescriptions.ValueConstraints.ValueType;

            return vc.ValueDescriptions.ValueConstraints.ValueTest.ValidValue(testName, valueString, valueType,
                                                                              "value");
        }

        /// <summary>
        /// Adds a result only when leading or trailing whitespace exists. The result is Positive if
        /// whitespace is allowed and Fail if not, and the message says whether other tests include
        /// or ignore it.
        /// </summary>
        public virtual void AddTestWhiteSpace(IValueContainer vc, string prefix = null)
        {
            var testname = vc.TestNameFormat("WhiteSpace", prefix);
            var startMsg = $"Leading and/or trailing whitespace was detected for value present. ";
            var showMsg = $"All other conformance tests performed on this value " +
                          $"{(vc.ValueDescriptions.AllowWhiteSpace ? "include" : "ignore")} the leading and trailing " +
                          $"whitespace.";
            var sb = $"{startMsg} {showMsg}";
            if (vc.HasLeadingOrTrailingWhiteSpace)
            {
                vc.Results.Add(new Result(eLevel.AllStandards, testname,
                    vc.ValueDescriptions.AllowWhiteSpace ? eResult.Positive : eResult.Fail, sb));
            }

        }

        /// <summary>
        /// Applies only to Numeric and NumericSpecial types. The result is Warning only when
        /// leading zeros are both present and disallowed; every other combination gives Positive.
        /// </summary>
        public void AddTestLeadingZeros(IValueContainer vc, string prefix = null)
        {
            if (!(vc.ValueDescriptions.CharFormat.CharType is Numeric) &&
                !(vc.ValueDescriptions.CharFormat.CharType is NumericSpecial))
            {
                return;
            }

            var hasLeadingZeros = vc.HasLeadingZeros;
            var testname = vc.TestNameFormat("NoLeadingZeros", prefix);
            var msg = $"Leading zeros {(hasLeadingZeros ? "are" : "are not")} present in the Numeric value present;" +
                      $" leading zeros {(vc.ValueDescriptions.AllowLeadingZeros ? "are" : "are not")} permitted " +
                      $"for this value.";

            var result = eResult.Positive;
            if (!vc.ValueDescriptions.AllowLeadingZeros && hasLeadingZeros)
            {
                result = eResult.Warning;
            }

            vc.Results.Add(new Result(eLevel.AllStandards, testname, result, msg));
        }

        ///<remarks>
        /// This method does not perform a simple count, i.e.: value.Split('|').Length, as null/empty values may be
        /// present in the list, i.e. "a|b|c|".Split('|') would result in a count of '4';
        /// however, as there is no value after the last separator the list really only contains 3 elements.
        ///</remarks>
        public virtual Result TestListCount(IValueContainer vc, IValueTest test, char listSeparator = '|')
        {
            var testName = vc.TestNameFormat(ValueListCountTitle);
            var value = vc.GetValueString(vc.ValueDescriptions.AllowWhiteSpace);
            // Every entry that comes back empty is removed, wherever it sits in the list, so an
            // inner gap such as "a||b" also counts as 2.
            var list = CsvFormat.GetListFromString(value, listSeparator, true).Where(val => val != string.Empty)
                .ToList();
            var listCount = list.Count.ToString(CultureInfo.InvariantCulture);
            // The count is validated as a positive integer by the caller's test, with "list count"
            // as its wording.
            return test.ValidValue(testName, listCount, eValueType.PositiveInteger, "list count");
        }

        /// <summary>
        /// Passing string.Empty makes the named overload fall back to the default "Value" test
        /// name.
        /// </summary>
        public virtual Result TestValidLocalDate(IValueContainer vc)
        {
            return TestValidLocalDate(vc, string.Empty);
        }

        public virtual Result TestValidLocalDate(IValueContainer vc, string testName)
        {
            // Only string.Empty selects the default name; any other string, including whitespace,
            // is used as given.
            testName = testName == string.Empty ? vc.TestNameFormat(ValueTitle) : testName;
            var valueString = vc.GetValueString(vc.ValueDescriptions.AllowWhiteSpace);

            var desc = $"{valueString} is Valid Local Date Format";

            var isValid = DateTimeUtils.IsLocalDate(valueString);
            var result = isValid ? eResult.Positive : eResult.Warning;

            return new Result(eLevel.AllStandards, testName, result, desc);
        }

        /// <summary>
        /// Unlike the date overloads, this one has no default name, so the caller must supply one.
        /// </summary>
        public virtual Result TestValidLocalDateTime(IValueContainer vc, string testName)
        {
            var valueString = vc.GetValueString(vc.ValueDescriptions.AllowWhiteSpace);

            var desc = $"{valueString} is Valid Local Date/Time Format";

            var isValid = DateTimeUtils.IsLocalDateTime(valueString);
            var result = isValid ? eResult.Positive : eResult.Warning;

            return new Result(eLevel.AllStandards, testName, result, desc);
        }

        public virtual Result TestValidLocalDateEstimate(IValueContainer vc)
        {
            return TestValidLocalDateEstimate(vc, string.Empty);
        }

        /// <summary>
        /// The value must be exactly eight characters, in the form YYYYMMDD. Each part must be a
        /// valid local year, month or day, or all zeros for an unknown part. For example,
        /// "00000000" passes because each part is zero. "1999010" gives a Warning that reports
        /// length 7.
        /// </summary>
        public virtual Result TestValidLocalDateEstimate(IValueContainer vc, string testName)
        {
            testName = testName == string.Empty ? vc.TestNameFormat(ValueTitle) : testName;

            var valueString = vc.GetValueString(vc.ValueDescriptions.AllowWhiteSpace);

            // A null value takes the length-0 Warning path, so the Substring calls below only ever
            // see an eight-character string.
            var length = valueString == null ? 0 : valueString.Length;
            if (length != 8)
            {
                const string message = "The value is a valid local date format (YYYYMMDD) with zeros entered for " +
                                       "portions of the date that are not known.";
                var testMessage = $"{message} The length of the date present ({length}) is not valid.";
                return new Result(eLevel.AllStandards, testName, eResult.Warning, testMessage);
            }

            var year = valueString.Substring(0, 4);
            var month = valueString.Substring(4, 2);
            var day = valueString.Substring(6, 2);

            // Zeros are accepted per part, so a known year with an unknown month and day, written
            // as "00", still passes.
            var yearValid = DateTimeUtils.IsLocalYear(year) || year == "0000";
            var monthValid = DateTimeUtils.IsLocalMonth(month) || month == "00";
            var dayValid = DateTimeUtils.IsLocalDay(day) || day == "00";

            var result = yearValid && monthValid && dayValid ? eResult.Positive : eResult.Warning;

            const string msg = "The value is a valid local date format (YYYYMMDD) with zeros entered for portions " +
                               "of the date that are not known.";

            return new Result(eLevel.AllStandards, testName, result, msg);
        }

        /// <summary>
        /// The pattern allows optional Y, M and D parts, each with one or two digits, and they must
        /// appear in that order. For example, "Y1D15" is Positive, while "D1Y2" and "Y123" are
        /// Warnings. An empty string also matches, since every part is optional.
        /// </summary>
        public Result AddTestValidDateOffset(IValueContainer vc)
        {
            var testname = vc.TestNameFormat(ValueTitle);
            var valueString = vc.GetValueString(vc.ValueDescriptions.AllowWhiteSpace);

            const string regex = @"^((Y[0-9]{1,2}){0,1}(M[0-9]{1,2}){0,1}(D[0-9]{1,2}){0,1})$";
            var result = Regex.IsMatch(valueString, regex) ? eResult.Positive : eResult.Warning;

            var testMessage = $"The value present ({valueString}) must be a date offset estimate in the form " +
                              $"YyyMmmDdd. Leading zeros are not required. Any of the values Yyy, Mmm, or Ddd may be " +
                              $"omitted.";
            return new Result(eLevel.AllStandards, testname, result, testMessage);
        }

        /// <summary>
        /// Extends the date offset pattern with lowercase h and m parts for hours and minutes,
        /// which must follow D. For example, "D2h5m30" matches, while "h5D2" does not.
        /// </summary>
        public void AddTestValidDateTimeOffset(IValueContainer vc)
        {
            var testname = vc.TestNameFormat(ValueTitle);
            var valueString = vc.GetValueString(vc.ValueDescriptions.AllowWhiteSpace);

            const string regex = @"^((Y[0-9]{1,2}){0,1}(M[0-9]{1,2}){0,1}(D[0-9]{1,2}){0,1}(h[0-9]{1,2}){0,1}" +
                                 @"(m[0-9]{1,2}){0,1})$";
            var result = Regex.IsMatch(valueString, regex) ? eResult.Positive : eResult.Warning;

            var testMessage = $"The value present ({valueString}) must be a date/time offset estimate in the form " +
                              $"YyyMmmDddhhhmmm. Leading zeros are not required. Any of the values Yyy, Mmm, Ddd, hhh, " +
                              $"or mmm may be omitted.";
            vc.Results.Add(new Result(eLevel.AllStandards, testname, result, testMessage));
        }

        /// <summary>
        /// Always records Positive under a Niem-prefixed name. The actual check is left to XML
        /// Schema validation, as the message states.
        /// </summary>
        public void AddTestValidDateOffsetNiem(IValueContainer vc)
        {
            var testname = vc.TestNameFormat(ValueTitle, SharedConstants.Niem);
            var valueString = vc.GetValueString(vc.ValueDescriptions.AllowWhiteSpace);

            var testMessage = $"The value present ({valueString}) must validate against XML Schema Type xsd:duration. " +
                              $"Refer to the XML Schema Validation for the test result.";
            vc.Results.Add(new Result(eLevel.AllStandards, testname, eResult.Positive, testMessage));
        }
    }
}
