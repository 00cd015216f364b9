/*
 * Gathers shared value checks that element classes call from their TestValue overrides, each
 * returning a level L1 Result whose name comes from the element's TestNameFormat. Most read the
 * value with GetValueString, honoring the element's AllowWhiteSpace setting, then parse or match
 * it: table membership, hexadecimal range, local and UTC date forms, and a resolution pattern.
 * Values that cannot be parsed become Error results with an explanatory message rather than
 * escaping exceptions.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests
{
    [XmlInclude(typeof(Result))]
    public static class ValueElementTests
    {
        public static Result TestOpaqueValue(ValueElement ve, string prefix = "")
        {
            // An empty prefix uses the one-argument TestNameFormat. Any other prefix goes into the
            // name through the two-argument overload.
            string testName = prefix == string.Empty ? ve.TestNameFormat("Value") : ve.TestNameFormat("Value", prefix);

            return AssertTest.Opaque(eLevel.L1, testName);
        }

        public static Result TestValueInTable<T>(ValueElement ve, string testName, Table<T> table)
        {
            string s = ve.GetValueString(ve.AllowWhiteSpace);
            var type = typeof(T);

            // String tables compare the raw value text directly. Every other T takes the
            // unsigned-integer path below.
            if (type == typeof(string))
                return Tables.ValueInTable(table as Table<string>, value: s, testName: testName,
                                           message:
                                               string.Format(
                                                   "The value present ({0}) shall be a member of Table {1}.",
                                                   s, table.tableNumber));


            uint v;
            try
            {
                // Convert.ToUInt32 throws on text such as "A1" or "-3" and on values above
                // 4294967295. The catch turns any of these into an Error result naming the table
                // rather than letting the test abort.
                v = Convert.ToUInt32(s);
            }
            catch (System.Exception)
            {
                return new Result(eLevel.L1, testName, eResult.Error, string.Format(
                                                                            "Cannot test if value present ({0}) is a member of Table {1} because it is not a valid positive Integer.",
                                                                            s, table.tableNumber));
            }

            return Tables.ValueInTable(table as Table<uint>, v, testName: testName, message: string.Format(
                                                                                              "The value present ({0}) shall be a member of Table {1}.",
                                                                                              s, table.tableNumber));
        }

        public static Result TestHexValueRange(ValueElement ve, uint min, uint max)
        {
            string testName = ve.TestNameFormat("Value");

            string s = ve.GetValueString(ve.AllowWhiteSpace);

            uint val;
            // The helper reports success through its return value, so a string that is not valid
            // hex yields an Error before any range check runs.
            if (Ascii.AsciiEncodedHexStringToUint(s, out val) == false)
                return new Result(eLevel.L1, testName, eResult.Error,
                                  string.Format(
                                      "Cannot test if value present ({0}) is in the valid range because it is not a valid positive Integer.",
                                      s));

            return AssertTest.InclusiveRange(eLevel.L1, testName, val, min, max);
        }

        public static Result TestLocalDateXml(ValueElement ve)
        {
            string testName = ve.TestNameFormat("Value");
            // Without a child element there is no node name to choose a format from, so the test
            // fails early.
            if (ve.Elements.Count == 0)
                return new Result(eLevel.L1, testName, eResult.Error, "No value present");

            // The first child's fully qualified name picks the format: a Date child needs
            // YYYY-MM-DD, YearMonth needs YYYY-MM, and Year needs YYYY.
            string uName = ve.Elements.First().RootNode.Name;

            string s = ve.GetValueString(ve.AllowWhiteSpace);

            bool b = false;
            string t = string.Empty;
            if (uName == Date.Info.FullyQualifiedElementName)
            {
                b = DateTimeUtils.IsLocalDateXml(s);
                t = "valid local date in the form YYYY-MM-DD.";
            }
            else if (uName == YearMonth.Info.FullyQualifiedElementName)
            {
                b = DateTimeUtils.IsLocalYearMonthXml(s);
                t = "valid local date in the form YYYY-MM.";
            }
            else if (uName == DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements.Year.Info.FullyQualifiedElementName)
            {
                b = DateTimeUtils.IsLocalYearXml(s);
                t = "valid local date in the form YYYY.";
            }

            // If the name matched none of the three, b stays false and t empty, so the result is
            // an Error whose message lacks a format description.
            t = string.Format("The value present ({0}) shall be a {1}.", s, t);

            return new Result(eLevel.L1, testName, b ? eResult.Ok : eResult.Error, t);
        }

        public static Result TestUtcDateXml(ValueElement ve)
        {
            string testName = ve.TestNameFormat("Value");

            string s = ve.GetValueString(ve.AllowWhiteSpace);

            bool b = DateTimeUtils.IsUTCXml(s);
            string t = "valid UTC/GMT date in the form YYYY-MM-DDThh:mm:ssZ, where T and Z are constants.";
            t = string.Format("The value present ({0}) shall a {1}.)", s, t);

            return new Result(eLevel.L1, testName, b ? eResult.Ok : eResult.Error, t);
        }

        public static Result TestResolutionFormat(ValueElement ve)
        {
            string testName = ve.TestNameFormat("Value");

            string s = ve.GetValueString(ve.AllowWhiteSpace);

            // The pattern wants one or two digits, a dot, then two digits followed by a word
            // boundary. "19.69" and "5.08" pass, while "123.45" fails at the start. "19.695" also
            // fails, because no boundary follows the second decimal digit.
            Match m = Regex.Match(s, @"^[0-9][0-9]?\.[0-9][0-9]\b", RegexOptions.IgnoreCase);

            return new Result(eLevel.L1, testName, m.Success ? eResult.Ok : eResult.Error, string.Format(
                                                                                                       "The value present ({0}) shall match expected pattern xx.xx or x.xx where x is a digit 0 through 9.",
                                                                                                       s));
        }
    }
}
