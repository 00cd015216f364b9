/*
 * Static conformance checks for a single ValueElement, each returning one Level 1 Result of Ok or
 * Error whose message quotes the value present. Every check reads the value through GetValueString
 * with the element's AllowWhiteSpace flag and builds its test name with TestNameFormat. The
 * local-date check picks YYYY-MM-DD, YYYY-MM or YYYY rules from the qualified name of the first
 * element's root node, and its estimate flag lets zero-filled portions stand for unknown parts.
 * The table check switches on the generic type: string tables take the value as is, and any other
 * type is first converted to an unsigned integer. The methods share no state and can be called in
 * any order.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables;
using System.Text.RegularExpressions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem
{
    [XmlInclude(typeof(Result))]
    public static class ValueElementTests
    {
        /// <summary>
        /// All dates in local format (MM/DD/YYYY) must be in the form YYYY-MM-DD.
        /// </summary>
        public static Result TestLocalDateXml(ValueElement ve, 
            bool estimate = false)
        {
            string testName = ve.TestNameFormat("Value");

            // Returning here keeps First() below from running on an empty Elements collection,
            // where it would throw.
            if (ve.Elements.Count == 0)
            {
                return new Result(eLevel.L1, testName, eResult.Error, "No value present");
            }

            // This name alone chooses the branch; if it matches none of Date, YearMonth or Year,
            // valid stays false and info stays empty, so an Error is returned.
            string dateName = ve.Elements.First().RootNode.FullyQualifiedName();
            string valueString = ve.GetValueString(ve.AllowWhiteSpace);
            bool valid = false;
            string info = string.Empty;

            // Test.
            if (dateName == Date.Info.FullyQualifiedElementName)
            {
                if (estimate)
                {
                    info = "valid local date in the form YYYY-MM-DD, with zeros entered for portions of the date that are not known";
                    int length = valueString.Length;
                    // The length check guarantees that the Substring calls below have indexes 0 to
                    // 9 to read, e.g. "2019-00-15" has length 10 and passes.
                    if (10 != length)
                    {
                        return new Result(eLevel.L1, testName, eResult.Error,
                            string.Format("The date length present ({0}) is not valid.", length));
                    }
                    // For "2019-00-15" the parts are "2019", "00" and "15"; the month passes
                    // through the zero literal, and the whole date is valid if IsLocalYear and
                    // IsLocalDay accept their parts.
                    string zeroYr = valueString.Substring(0, 4);    //YYYY
                    string zeroMon = valueString.Substring(5, 2);   //MM
                    string zeroDay = valueString.Substring(8, 2);   //DD

                    bool okYr = DateTimeUtils.IsLocalYear(zeroYr) ||
                            zeroYr == "0000"; //Zeros mean value is not known.
                    bool okMon = DateTimeUtils.IsLocalMonth(zeroMon) ||
                            zeroMon == "00"; //Zeros mean value is not known.
                    bool okDay = DateTimeUtils.IsLocalDay(zeroDay) ||
                            zeroDay == "00"; //Zeros mean value is not known.
                    // Each part is judged on its own, and any single failing part makes the result
                    // Error.
                    valid = okYr && okMon && okDay;
                }
                else
                {
                    info = "valid local date in the form YYYY-MM-DD";
                    valid = DateTimeUtils.IsLocalDateXml(valueString);
                }
            }
            else if (dateName == YearMonth.Info.FullyQualifiedElementName)
            {
                if (estimate)
                {
                    info =
                        "valid local date in the form YYYY-MM, with zeros entered for portions of the date that are not known";
                    int length = valueString.Length;
                    // YYYY-MM needs exactly 7 characters, e.g. "2019-00", with the year at offset
                    // 0 and the month at offset 5.
                    if (7 != length)
                    {
                        return new Result(eLevel.L1, testName, eResult.Error,
                            string.Format("The date length present ({0}) is not valid.", length));
                    }
                    string zeroYr = valueString.Substring(0, 4); //YYYY
                    string zeroMon = valueString.Substring(5, 2); //MM
                    bool okYr = DateTimeUtils.IsLocalYear(zeroYr) ||
                                zeroYr == "0000"; //Zeros mean value is not known.
                    bool okMon = DateTimeUtils.IsLocalMonth(zeroMon) ||
                                 zeroMon == "00"; //Zeros mean value is not known.
                    valid = okYr && okMon;

                }
                else
                {
                    valid = DateTimeUtils.IsLocalYearMonthXml(valueString);
                    info = "valid local date in the form YYYY-MM";
                }

            }
                else if (dateName == Year.Info.FullyQualifiedElementName)
                {
                    if (estimate)
                    {
                        info =
                            "valid local date in the form YYYY, with zeros entered for portions of the date that are not known";
                        // The only estimate added for a bare year is the exact string "0000"; any
                        // other value must pass the normal year check.
                        valid = DateTimeUtils.IsLocalYearXml(valueString) ||
                                valueString == "0000";
                    }
                    else
                    {
                info = "valid local date in the form YYYY";
                valid = DateTimeUtils.IsLocalYearXml(valueString);
            }
                }

            // The chosen rule text is wrapped into the final message, e.g. "The value present
            // (2019-05-01) shall be a valid local date in the form YYYY-MM-DD."
            info = $"The value present ({valueString}) shall be a {info}.";

            return new Result(eLevel.L1, testName, valid ? eResult.Ok : eResult.Error, info);

        }//End Method

        public static Result TestOpaqueValue(ValueElement ve, 
            string prefix = "")
        {
            // Only an empty prefix selects the one-argument overload; a null prefix is not equal
            // to string.Empty, so it is passed on to the two-argument overload.
            string testName = prefix == string.Empty
                ? ve.TestNameFormat("Value")
                : ve.TestNameFormat("Value", prefix);

            // The value is never read; the outcome comes entirely from AssertTest.Opaque, called
            // with an empty message.
            return AssertTest.Opaque(eLevel.L1, testName, "");
        }//End Method

        public static Result TestResolutionFormat(ValueElement ve)
        {
            string testName = ve.TestNameFormat("Value");
            var valueString = ve.GetValueString(ve.AllowWhiteSpace);

            // The pattern is one or two digits, a dot, two digits, then a word boundary, anchored
            // only at the start: "12.34" and "1.50" match, while "123.45" and "12.345" fail, and
            // "12.34 dpi" matches because the space ends the word.
            eResult result = Regex.Match(valueString,
                                         @"^[0-9][0-9]?\.[0-9][0-9]\b",
                                         RegexOptions.IgnoreCase).Success
                                 ? eResult.Ok
                                 : eResult.Error;
            return new Result(eLevel.L1, testName, result,
                                                   $"The value present ({valueString}) shall match expected pattern xx.xx or x.xx where x is a digit 0 through 9.");
        }//End Method

        public static Result TestUtcDateXml(ValueElement ve)
        {
            string testName = ve.TestNameFormat("Value");
            var valueString = ve.GetValueString(ve.AllowWhiteSpace);

            // Whether the value counts as UTC is decided entirely by DateTimeUtils.IsUTCXml; this
            // method only wraps that answer in a Result.
            var valid = DateTimeUtils.IsUTCXml(valueString);

            var info = "valid UTC/GMT date in the form YYYY-MM-DDThh:mm:ssZ, where T and Z are constants";
            info = $"The value present ({valueString}) shall a {info}.)";
            return new Result(eLevel.L1, testName, valid ? eResult.Ok : eResult.Error, info);
        }//End Method

        public static Result TestValueInTable<T>(ValueElement ve,
            string testName, Table<T> table)
        {
            var value = ve.GetValueString(ve.AllowWhiteSpace);

            // Only string is tested for; any other T goes down the unsigned branch, and the table
            // is cast to Table<uint> there.
            Type type = typeof(T);
            if (type == typeof(string))
            {
                return (table as Table<string>).ValueInTable(value, testName,
                    $"The value present ({value}) shall be a member of Table {table.TableNumber}.", 
                    true);
            }
            else //If elements is unsigned int
            {
                uint code;
                try
                {
                    // Convert.ToUInt32 throws for non-numeric, negative or too-large text such as
                    // "abc", "-1" or "4294967296", and the catch turns any of these into an Error
                    // Result instead of letting the exception escape.
                    code = Convert.ToUInt32(value);
                }
                catch (Exception)
                {
                    return new Result(eLevel.L1, testName, eResult.Error,
                        $"Cannot test if value present ({value}) is a member of Table {table.TableNumber} because it is not a valid positive Integer.");
                }
                return (table as Table<uint>).ValueInTable(code, testName,
                    $"The value present ({value}) shall be a member of Table {table.TableNumber}.", 
                    true);
            }
        }//End Method

    }//End Class
}//End Namespace
