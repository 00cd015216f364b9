/*
 * Runs conformance checks on a value that carries a field definition and appends each outcome to
 * that value's Results list. The public Add methods each read one constraint from the field
 * definition or from a TOT field detail. Each builds a test name with the shared
 * TestNameFormatter, then either tests the value directly or hands off to a protected helper that
 * builds a library value test and records its Result. Value-range checks split tests into
 * comparative ones, joined with AND, and non-comparative ones, joined with OR, then merge the two
 * groups in ReturnCompositeValueTestsResult. Most methods add nothing, or return null, when the
 * entity, its FieldDef or the checked constraint is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Reporting;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.LookupCodes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTFieldDetails;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables.TableTypes;
using System.Globalization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Enumerations = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using ValueTest = DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values.ValueTest;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests
{
    /// <summary>
    /// This class tests objects that inherit from IHasFieldDefAndValue.
    /// </summary>
    public class HasFieldDefAndValueTester
    {
        #region Attributes

        /// <summary>
        /// TestNameFormatter
        /// </summary>
        protected readonly TestNameFormatterMrt TestNameFormatter = new TestNameFormatterMrt();

        #endregion Attributes

        #region Methods

        /// <summary>
        /// This method tests the specified character count.
        /// </summary>
        /// <param name="fdv">A type that implements the IHasFieldDefAndValue interface.</param>
        public virtual void AddTestCharCount(IHasFieldDefAndValue fdv)
        {
            // A missing entity, definition or either length bound means no length test at all.
            // Both bounds are needed because both results below read from the two-element test
            // list.
            if (fdv == null || fdv.FieldDef == null || fdv.FieldDef.Ele_MinLength == null || fdv.FieldDef.Ele_MaxLength == null)
            {
                return;
            }

            // Two test names let the minimum and maximum checks be reported as separate results,
            // each tied to its own element.
            string testNameMinLen = TestNameFormatter.TestNameFormat(fdv.FieldDef, MinLength.ElementName);
            string testNameMaxLen = TestNameFormatter.TestNameFormat(fdv.FieldDef, MaxLength.ElementName);

            string valueToTest = fdv.GetValueString();
            // Binary data is measured by its raw bytes and everything else by string characters; a
            // null or empty value counts as 0. Example: a non-binary value "ABC" gives 3, while a
            // binary value uses RawBytes.Length whatever its string form is.
            int length = string.IsNullOrEmpty(valueToTest) ? 0 : fdv.SpecifiedCharacterEncoding == CharacterEncoding.eCharacterEncoding.Binary ? fdv.RawBytes.Length : valueToTest.Length;
            // This wording goes into the result message so the message matches how the length was
            // measured above.
            string msgLengthType = fdv.SpecifiedCharacterEncoding == CharacterEncoding.eCharacterEncoding.Binary ? "byte length" : "character count";

            // GreaterThan with true is inclusive, just as GetEntityComparisonValueTest maps
            // GreaterThanEqualTo to GreaterThan(value, true), so index 0 checks length >= minimum.
            List<DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.ValueTest> greaterThanTests  = new List<Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.ValueTest>()
            {
                new GreaterThan(fdv.FieldDef.Ele_MinLength.GetValueRaw(), true)
            };

            // Exactly one test is added in either branch, so index 1 always exists below. An
            // unlimited maximum gets an Opaque test that carries an explanatory message in place
            // of a bound.
            if (fdv.FieldDef.Ele_MaxLength.ValueType == MaxLength.eMaxLengthType.Unlimited)
            {
                greaterThanTests.Add(new Opaque(String.Format("The {0} is {1}, and the maximum allowed is unlimited.", msgLengthType, length)));
            }
            else
            {
                // Inclusive upper bound: with minimum 1 and maximum 10, a length of 3 passes both
                // this test and the minimum test.
                greaterThanTests.Add(new LessThan(fdv.FieldDef.Ele_MaxLength.GetValueRaw(), true));
            }

            // The count is formatted with the invariant culture so the number string handed to the
            // test does not depend on the machine's locale.
            fdv.Results.Add(new ResultMrt(greaterThanTests[0].ValidCharCount(testNameMinLen, length.ToString(CultureInfo.InvariantCulture), msgLengthType),
                fdv.FieldDef.Ele_MinLength));

            // The maximum result references the MaxLength element even when its test is the Opaque
            // unlimited one.
            fdv.Results.Add(new ResultMrt(greaterThanTests[1].ValidCharCount(testNameMaxLen, length.ToString(CultureInfo.InvariantCulture), msgLengthType),
               fdv.FieldDef.Ele_MaxLength));
        }

        /// <summary>
        /// This method tests the specified character type.
        /// </summary>
        /// <param name="fdv">A type that implements the IHasFieldDefAndValue interface.</param>
        public virtual void AddTestCharType(IHasFieldDefAndValue fdv)
        {
            // Without a data type there is nothing to check the characters against, so no result
            // is added.
            if (fdv == null || fdv.FieldDef == null || fdv.FieldDef.Ele_DataType == null)
            {
                return;
            }

            string testName = TestNameFormatter.TestNameFormat(fdv.FieldDef, DataType.ElementName);

            // This reference list is handed on and may gain a Boolean explanation inside
            // AddTestCharTypeTestsSpecified when the type is Y.
            List<MrtTestReference> refs = new List<MrtTestReference>()
            {
                new MrtTestReference(fdv.FieldDef.Ele_DataType)
            };

            // The definition's SpecialChar and NonPrintChar are passed along so special types such
            // as AS, ANS or NS can widen their allowed characters.
            AddTestCharTypeTestsSpecified(fdv, testName, fdv.FieldDef.Ele_DataType, fdv.FieldDef.Ele_SpecialChar, fdv.FieldDef.Ele_NonPrintChar, refs);
        }

        /// <summary>
        /// This method tests the specified code table.
        /// </summary>
        /// <param name="fdv">A type that implements the IHasFieldDefAndValue interface.</param>
        /// <param name="lookupCodes">LookupCodes.</param>
        public virtual void AddTestCodeTable(IHasFieldDefAndValue fdv, LookupCodesDocumentProcessor lookupCodes)
        {
            // No code table element means no lookup test.
            if (fdv == null || fdv.FieldDef == null || fdv.FieldDef.Ele_CodeTable == null)
            {
                return;
            }

            // Without compiled lookup codes no table can be resolved, so the test is skipped
            // rather than reported as failing.
            if (lookupCodes == null || lookupCodes.LookupCodesCompiled == null || !lookupCodes.LookupCodesCompiled.Any())
            {
                return;
            }

            string testName = TestNameFormatter.TestNameFormat(fdv.FieldDef, CodeTable.ElementName);

            string valueToTest = fdv.GetValueString();
            CodeTable ctEle = fdv.FieldDef.Ele_CodeTable;

            // CodeTableOpt is compared case-sensitively. "Opt" turns a failed lookup into a
            // Warning, "Part" skips the lookup entirely, and any other value leaves the test
            // mandatory.
            bool isOptionalTestOrValue = fdv.FieldDef.Ele_CodeTableOpt != null && fdv.FieldDef.Ele_CodeTableOpt.Value == "Opt";
            bool isPartTestOrValue = fdv.FieldDef.Ele_CodeTableOpt != null && fdv.FieldDef.Ele_CodeTableOpt.Value == "Part";

            List<MrtTestReference> testReferences = new List<MrtTestReference>();

            // Comma-separated table names, used only in the Part message when more than one table
            // is listed.
            string csvNames = ctEle.Value.GetCsvFromList(true);

            // Part means only some characters belong to the tables, so membership cannot be
            // checked. A Warning with an explanatory reference is recorded, and the method stops
            // before any lookup. With no table names the message is empty.
            if (isPartTestOrValue)
            {
                string message = ctEle.Value.Count == 0 ? string.Empty : ctEle.Value.Count == 1
                       ? string.Format("Part of the value ({0}) is a member of code {1}: {2}", valueToTest, "table", ctEle.Value[0])
                       : string.Format("Part of the value ({0}) is a member of code {1}: {2}", valueToTest, "tables", csvNames);

                testReferences.Add(new MrtTestReference(string.Format("When <{0}> contains value ({1}), the <{2}> test applies to only some characters of the data, which cannot be determined from the given MRT definitions. No test is performed.",
                       CodeTableOpt.ElementName, "Part", CodeTable.ElementName), false));
                fdv.Results.Add(new ResultMrt(Enumerations.eLevel.L2, testName, Enumerations.eResult.Warning, testReferences, message));
                return;
            }

            // This is the outcome when no table matches; Opt lowers it from Error to Warning.
            Enumerations.eResult optResult = Enumerations.eResult.Error;
            if (isOptionalTestOrValue)
            {
                optResult = Enumerations.eResult.Warning;

                testReferences.Add(new MrtTestReference(string.Format("When <{0}> contains value ({1}), the <{2}> test is optional.",
                            CodeTableOpt.ElementName, "Opt", CodeTable.ElementName), false));
                testReferences.Add(new MrtTestReference(fdv.FieldDef.Ele_CodeTableOpt));
            }

            List<Result> lookupResults = new List<Result>();
            Result lookupResult;
            // Each listed table is tested on its own. A table absent from the lookup dictionary
            // produces no result and is skipped.
            foreach (string lookup in ctEle.Value)
            {
                if (!GetCodeTableTestResult(fdv, lookup, valueToTest, lookupCodes.LookupCodesCompiled, out lookupResult))
                {
                    continue;
                }

                lookupResults.Add(lookupResult);
            }

            // If none of the named tables could be resolved there is nothing to report, so no
            // result is added.
            if (!lookupResults.Any())
            {
                return;
            }

            // The messages are joined with OR because the value only needs to belong to one of the
            // tables.
            string messageCodes = lookupResults.Select(r => string.Format("[{0}]", r.Message)).ToList().GetCsvFromList(" OR ", true);

            // A single Ok makes the whole test Ok. Example: with tables T1 and T2, a value found
            // only in T2 gives Ok; a value found in neither gives Error, or Warning under Opt.
            Enumerations.eResult resultCodeTable = lookupResults.Any(r => r.Results == Enumerations.eResult.Ok) ? Enumerations.eResult.Ok : optResult;

            testReferences.Add(new MrtTestReference(ctEle));
            // The lookup document's path is referenced so the report shows where the code lists
            // came from.
            testReferences.Add(new MrtTestReference(lookupCodes.Document.DocumentPath));
            fdv.Results.Add(new ResultMrt(Enumerations.eLevel.L2, testName, resultCodeTable, testReferences, messageCodes));
        }

        /// <summary>
        /// This method tests a specified regular expression.
        /// </summary>
        /// <param name="fdv">A type that implements the IHasFieldDefAndValue interface.</param>
        public virtual void AddTestRegEx(IHasFieldDefAndValue fdv)
        {
            // Skip when no regular expression is defined.
            if (fdv == null || fdv.FieldDef == null || fdv.FieldDef.Ele_RegExpression == null)
            {
                return;
            }

            string testName = TestNameFormatter.TestNameFormat(fdv.FieldDef, RegExpression.ElementName);

            // The same specified-test helper is used by AddTestTOTFieldRegExpression, which passes
            // the TOT detail's expression instead.
            List<MrtTestReference> refs = new List<MrtTestReference>();
            refs.Add(new MrtTestReference(fdv.FieldDef.Ele_RegExpression));

            AddTestRegExTestSpecified(fdv, testName, fdv.FieldDef.Ele_RegExpression, refs);
        }

        /// <summary>
        /// This method tests a specified regular expression.
        /// </summary>
        /// <param name="fdv">A type that implements the IHasFieldDefAndValue interface.</param>
        /// <param name="testName">Test/Check Name</param>
        /// <param name="regExp">Regular Expression Value</param>
        /// <param name="refs">Refs</param>
        public virtual void AddTestRegExTestSpecified(IHasFieldDefAndValue fdv, string testName, RegExpression regExp, List<MrtTestReference> refs)
        {
            // regExp is checked separately because callers pass it in from either the field
            // definition or a TOT field detail.
            if (fdv == null || fdv.FieldDef == null || regExp == null)
            {
                return;
            }

            string valueToTest = fdv.GetValueString();

            string pattern = regExp.Value;

            // The second argument is a label of the form "<first mnemonic> value" when the
            // definition has a mnemonic, or an empty string otherwise.
            RegEx vt = new RegEx(pattern, fdv.FieldDef.Ele_Mnemonic == null ? string.Empty : string.Format("{0} value", fdv.FieldDef.Ele_Mnemonic.ValueFirstMnemonic));
            Result result = vt.ValidValue(testName, valueToTest, "value");
            // The library result is rebuilt at level L2 under this test name, keeping its outcome
            // and message, and wrapped together with the references.
            fdv.Results.Add(new ResultMrt(new Result(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel.L2, testName, result.Results, result.Message), refs));
        }

        /// <summary>
        /// This method tests the specified character type(s).
        /// </summary>
        /// <param name="fdv">A type that implements the IHasFieldDefAndValue interface.</param>
        /// <param name="fldDetail">The TOTFldDetail from which to extract the testable information.</param>
        public virtual void AddTestTOTFieldDetailCharType(IHasFieldDefAndValue fdv, TOTFieldDetail fldDetail)
        {
            // Requires both the entity's definition, for the test name, and the TOT detail's data
            // type.
            if (fdv == null || fdv.FieldDef == null || fldDetail == null || fldDetail.Ele_DataType == null)
            {
                return;
            }

            // The name joins the TOT detail element name and the data type element name, so it
            // stays distinct from the field definition's own data type test.
            string testName = TestNameFormatter.TestNameFormat(fdv.FieldDef, string.Format("{0}-{1}", TOTFieldDetail.ElementName, DataType.ElementName));

            List<MrtTestReference> refs = new List<MrtTestReference>()
            {
                new MrtTestReference(fldDetail.Ele_DataType)
            };

            // No SpecialChar or NonPrintChar is passed. A data type flagged ValueIsSpecial
            // therefore resolves to no character type in LookUpCharacterType, and no result is
            // recorded for it.
            AddTestCharTypeTestsSpecified(fdv, testName, fldDetail.Ele_DataType, null, null, refs);
        }

        /// <summary>
        /// This method tests the value range specified by the TOT Field Detail.
        /// </summary>
        /// <param name="fdv">A type that implements the IHasFieldDefAndValue interface.</param>
        /// <param name="totFldDetail">The TOTFldDetail from which to extract the testable information.</param>
        public virtual void AddTestTOTFieldDetailValueRange(IHasFieldDefAndValue fdv, TOTFieldDetail totFldDetail)
        {
            // Skip when the TOT detail has no value range.
            if (fdv == null || fdv.FieldDef == null || totFldDetail == null || totFldDetail.Ele_ValueRange == null)
            {
                return;
            }

            string testName = TestNameFormatter.TestNameFormat(fdv.FieldDef, string.Format("{0}-{1}", TOTFieldDetail.ElementName, totFldDetail.Ele_ValueRange.ExpectedName));
            DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.ValueRange eValRange = totFldDetail.Ele_ValueRange;

            // Tests marked Invalid are dropped before evaluation, so they can neither pass nor
            // fail the range.
            List<ValueTest> valTests = totFldDetail.Ele_ValueRange.Value.Where(v => v.TestType != eValueTestType.Invalid).ToList();
            AddValueRangeTestsSpecified(fdv, testName, valTests, new List<MrtTestReference>() { new MrtTestReference(eValRange) });
        }

        /// <summary>
        /// This method tests the value against the given value tests.
        /// </summary>
        /// <param name="fdv">A type that implements the IHasFieldDefAndValue interface.</param>
        /// <param name="valueTests">The value tests.</param>
        /// <param name="valueTestInfo">The value test information.</param>
        /// <param name="testName">The test name.</param>
        /// <param name="testRefs">The test references.</param>
        public virtual ResultMrt TestValueTests(IHasFieldDefAndValue fdv, List<ValueTest> valueTests, ValueTestInfo valueTestInfo, string testName = "", List<MrtTestReference> testRefs = null)
        {
            // Returns null rather than a result for a missing or empty test list, so callers must
            // handle null.
            if (fdv == null || fdv.FieldDef == null || valueTests == null || valueTests.Count == 0)
            {
                return null;
            }
            // Unlike the Add methods, this method returns the result to the caller instead of
            // adding it to fdv.Results.
            List<ValueTest> valTests = valueTests.Where(v => v.TestType != eValueTestType.Invalid).ToList();

            return GetValueTestResult(fdv, testName, valueTestInfo, valTests, testRefs);
        }

        /// <summary>
        /// This method tests the regular expression specified by the TOT Field Detail.
        /// </summary>
        /// <param name="fdv">A type that implements the IHasFieldDefAndValue interface.</param>
        /// <param name="totFldDetail">The TOTFldDetail from which to extract the testable information.</param>
        public virtual void AddTestTOTFieldRegExpression(IHasFieldDefAndValue fdv, TOTFieldDetail totFldDetail)
        {
            // Skip when the TOT detail has no regular expression.
            if (fdv == null || fdv.FieldDef == null || totFldDetail == null || totFldDetail.Ele_RegExpression == null)
            {
                return;
            }

            string testName = TestNameFormatter.TestNameFormat(fdv.FieldDef, string.Format("{0}-{1}", TOTFieldDetail.ElementName, RegExpression.ElementName));

            List<MrtTestReference> refs = new List<MrtTestReference>()
            {
                new MrtTestReference(totFldDetail.Ele_RegExpression)
            };

            AddTestRegExTestSpecified(fdv, testName, totFldDetail.Ele_RegExpression, refs);
        }

        /// <summary>
        /// This method tests the specified value range and adds any Warnings or Failures to the element object.
        /// </summary>
        /// <param name="fdv">A type that implements the IHasFieldDefAndValue interface.</param>
        public virtual void AddTestValueRange(IHasFieldDefAndValue fdv)
        {
            // Skip when the field definition has no value range.
            if (fdv == null || fdv.FieldDef == null || fdv.FieldDef.Ele_ValueRange == null)
            {
                return;
            }

            string testName = TestNameFormatter.TestNameFormat(fdv.FieldDef, DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.ValueRange.ElementName);
            DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.ValueRange mrtValRange = fdv.FieldDef.Ele_ValueRange;

            // As in the TOT variant, Invalid tests are removed before they reach the evaluator.
            List<ValueTest> valTests = mrtValRange.Value.Where(v => v.TestType != eValueTestType.Invalid).ToList();

            // AddValueRangeTestsSpecified appends the result only when one is produced.
            AddValueRangeTestsSpecified(fdv, testName, valTests, new List<MrtTestReference>() { new MrtTestReference(mrtValRange) });
        }

        /// <summary>
        /// This method tests if the value has leading or trailing whitespace and if it does whether or not leading/trailing whitespace is allowed.
        /// </summary>
        /// <param name="ve">The value entity (ValueEntity) with the value entity's FieldDef property optionally populated.</param>
        /// <param name="allowWhiteSpace">Leading or trailing whitespace is allowed or not.</param>
        public virtual void AddTestWhiteSpace(IHasFieldDefAndValue ve, bool allowWhiteSpace = false)
        {
            // There is no null guard here: ve is dereferenced directly, so callers must pass a
            // non-null entity.
            string testName = TestNameFormatter.TestNameFormat(ve.FieldDef, "WhiteSpace");

            string reasonStr = string.Format("Leading and/or trailing whitespace was detected for value present. ");
            // The second sentence tells the reader whether the other tests kept or ignored the
            // whitespace, based only on allowWhiteSpace.
            string allowStr = string.Format("All other conformance tests performed on this value {0} the leading and trailing whitespace.", allowWhiteSpace ? "include" : "ignore");
            string messageAll = string.Format("{0} {1}", reasonStr, allowStr);

            // A result is added only when whitespace is present. Allowed whitespace gives Ok and
            // disallowed whitespace gives Warning, never Error.
            if (ve.HasLeadingOrTrailingWhiteSpace)
            {
                ve.Results.Add(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel.L2, testName,
                    allowWhiteSpace ? DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult.Ok : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult.Warning, messageAll));
            }
        }

        /// <summary>
        /// This method tests numeric values for leading zeros and whether or not leading zeros are allowed.
        /// </summary>
        /// <param name="ve">A type that implements the IHasFieldDefAndValue interface.</param>
        /// <param name="allowLeadingZeros">Leading zeros are allowed or not.</param>
        public void AddTestLeadingZeros(IHasFieldDefAndValue ve, bool allowLeadingZeros = false)
        {
            // Only the numeric types N and NS are checked, compared case-sensitively. FieldDef and
            // its DataType are read without a guard, so both must be non-null.
            if (ve.FieldDef.Ele_DataType.Value != "N" && ve.FieldDef.Ele_DataType.Value != "NS")
            {
                return;
            }

            // The flag read here is ValueContainsNoLeadingZeroNumbers. When it is true, the
            // message says leading zeros were not detected.
            bool zerosDetected = ve.ValueContainsNoLeadingZeroNumbers;

            string testName = TestNameFormatter.TestNameFormat(ve.FieldDef, "LeadingZeros");

            string messageLeadingZeros = string.Format("Leading zeros were {0}detected in the Numeric value present; leading zeros are {1}permitted for this element.",
                zerosDetected ? "not " : string.Empty, allowLeadingZeros ? string.Empty : "not ");

            // Allowed zeros always give Ok. Otherwise a true flag gives Ok and a false flag gives
            // Error; for example, allowLeadingZeros false with the flag false yields Error.
            DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult testResult = allowLeadingZeros
                ? DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult.Ok
                : zerosDetected ? DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult.Ok : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult.Error;

            ve.Results.Add(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel.L2, testName, testResult, messageLeadingZeros));
        }

        /// <summary>
        /// Add Test Char Type Tests
        /// </summary>
        /// <param name="fdv"></param>
        /// <param name="testName"></param>
        /// <param name="eleDataType"></param>
        /// <param name="eleSpecialChar"></param>
        /// <param name="eleNonPrintChar"></param>
        /// <param name="refs"></param>
        protected virtual void AddTestCharTypeTestsSpecified(IHasFieldDefAndValue fdv, string testName, DataType eleDataType, SpecialChar eleSpecialChar, NonPrintChar eleNonPrintChar, List<MrtTestReference> refs)
        {
            // A null data type leaves nothing to test.
            if (fdv == null || fdv.FieldDef == null || eleDataType == null)
            {
                return;
            }

            string valueToTest = fdv.GetValueString();

            string valueType = eleDataType.Value;
            // Y is matched case-insensitively. Here it only adds an explanatory reference;
            // LookUpCharacterType picks the character set by encoding.
            if (valueType.ToUpper() == "Y")
            {
                refs.Add(new MrtTestReference(string.Format("<{0}> value (Y) indicates a Boolean type, which varies by encoding. For Traditional the characters are Alphabetic (T,F) and for XML the characters are Alphabetic (true, false) or Numeric (0,1).", DataType.ElementName), false));
            }

            // IsTraditional selects between the traditional and XML character sets for types B and
            // Y.
            CharacterType charType = LookUpCharacterType(eleDataType, eleSpecialChar, eleNonPrintChar, fdv.FieldDef.IsTraditional);
            // An unresolvable type adds no result. This covers an unknown code, or a special type
            // with no extra characters.
            if (charType == null)
            {
                return;
            }

            string charTypeMessage = string.Format("The character type of the value present shall be {0}.", charType.Description);

            // Binary data gets an explanatory message instead of the type description, but
            // StringIsOfType still runs below and decides Ok or Error.
            if (charType is Binary)
            {
                charTypeMessage = "The data is binary data, which is interpreted as a non-negative Integer value. No character type test is performed.";
            }

            bool charResult = charType.StringIsOfType(valueToTest);

            // Base64 values take a separate path that records a Warning-level result with the type
            // message, plus a note when line breaks or other whitespace are found. charResult is
            // not used for them and refs are not attached.
            if (charType is Base64)
            {
                Base64 base64Char = charType as Base64;

                bool newLines = false;
                bool extraWhiteSpace = false;

                // Line breaks and other whitespace are looked for only when the Base64 type allows
                // them. The Base64 instances built in LookUpCharacterType use Base64(true, true).
                if (base64Char.AllowNewLines)
                {
                    if (base64Char.ContainsLineBreaks(valueToTest))
                    {
                        newLines = true;
                    }
                }

                if (base64Char.AllowWhiteSpace)
                {
                    if (base64Char.ContainsWhiteSpaceExcludingLineBreaks(valueToTest))
                    {
                        extraWhiteSpace = true;
                    }
                }

                // Example: a value with both whitespace and line breaks gets "... WARNING: The
                // value contains whitespace and newlines."; a value with neither gets the base
                // message unchanged.
                string warningMessage = string.Format("{0}{1}", charTypeMessage, !extraWhiteSpace && !newLines ? string.Empty
                    : string.Format(" WARNING: The value contains {0}.", extraWhiteSpace ? newLines ? "whitespace and newlines" : "whitespace" : "newlines"));

                fdv.Results.Add(new Result(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel.L2, testName, DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult.Warning, warningMessage));
                return;
            }

            // Every other type gives Ok when StringIsOfType accepts the value and Error otherwise,
            // with the references attached.
            fdv.Results.Add(new ResultMrt(new Result(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel.L2, testName, charResult ? DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult.Ok : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult.Error, charTypeMessage), refs));
        }

        /// <summary>
        /// TestValueRangeTestsSpecified
        /// </summary>
        /// <param name="fdv"></param>
        /// <param name="testName"></param>
        /// <param name="tests"></param>
        /// <param name="refs"></param>
        protected virtual void AddValueRangeTestsSpecified(IHasFieldDefAndValue fdv, string testName, List<ValueTest> tests, List<MrtTestReference> refs)
        {
            // A new ValueTestInfo is supplied for splitting and parsing the range tests.
            ResultMrt testResult = GetValueTestResult(fdv, testName, new ValueTestInfo(), tests, refs);

            // A null result, meaning no definition or no tests, leaves Results unchanged.
            if (testResult == null)
            {
                return;
            }

            fdv.Results.Add(testResult);
        }

        /// <summary>
        /// This method gets the value test (actual and expected) through use of the FRefSubField Value Test.
        /// </summary>
        /// <param name="fdv">A type that implements the IHasFieldDefAndValue interface.</param>
        /// <param name="testName">The testName.</param>
        /// <param name="valueTestInfo">The value test information.</param>
        /// <param name="fRefValueTests">The field reference value tests.</param>
        /// <param name="refs">The test references.</param>
        /// <returns>The object containing value tests to use to retrieve available result types.</returns>
        public virtual ResultMrt GetFieldRefValueTestResult(IHasFieldDefAndValue fdv, string testName, FieldRefValueTestInfo valueTestInfo, FieldRefValueTests fRefValueTests, List<MrtTestReference> refs)
        {
            // Only Equality conditions are handled here; any other type goes through the general
            // value-test path, which does its own null checks. fRefValueTests is read before those
            // checks, so it must not be null.
            if (fRefValueTests.Type != eDependConditionType.Equality)
            {
                return GetValueTestResult(fdv, testName, valueTestInfo, fRefValueTests.ValueTests, refs);
            }

            if (fdv == null || fdv.FieldDef == null)
            {
                return null;
            }

            string valueToTest = fdv.GetValueString();
            List<ValueTest> valueTests = fRefValueTests.ValueTests;

            // No tests means no result.
            if (!valueTests.Any())
            {
                return null;
            }

            // Only the first test is used, and only the first value extracted from its raw text as
            // an EqualTo test.
            List<string> expectedValues = valueTestInfo.GetValuesNoOperators(valueTests[0].RawTest, eValueTestType.EqualTo);
            // Equals with false is a plain equality test, while true is used for NotEqualTo
            // elsewhere. Hex handling follows this entity's data type.
            DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.Equals vt =
                new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.Equals(expectedValues[0], false) { TestHexAsString = TestHexAsString(fdv) };

            Result res = vt.ValidValue(testName, valueToTest, "value");

            return new ResultMrt(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel.L2, testName, res.Results, refs, res.Message);
        }

        /// <summary>
        /// This method compares the value of the primary entity with the value of another entity.
        /// </summary>
        /// <param name="primary">The entity whose value is tested.</param>
        /// <param name="ifv">The entity whose value the primary value is compared to.</param>
        /// <param name="testName">testName</param>
        /// <param name="fRefValueTests">The comparison test.</param>
        /// <param name="refs">The test references.</param>
        /// <returns></returns>
        public virtual ResultMrt GetFieldRefValueCompareTestResult(IHasFieldDefAndValue primary, IHasFieldDefAndValue ifv, string testName, FieldRefCompareTest fRefValueTests, List<MrtTestReference> refs)
        {
            // primary needs no FieldDef check because only its value string is read.
            if (primary == null || ifv == null || ifv.FieldDef == null)
            {
                return null;
            }

            DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.ValueTest vt;

            // A comparison type with no matching test object produces no result.
            if (!GetEntityComparisonValueTest(fRefValueTests, ifv, out vt))
            {
                return null;
            }

            // The hex setting follows the other entity's data type, since that entity's value
            // supplies the expected value.
            vt.TestHexAsString = TestHexAsString(ifv);

            // The primary value is the actual one and the other entity's value is the expected
            // one.
            Result res = vt.ValidValue(testName, primary.GetValueString(), "value");
            return new ResultMrt(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel.L2, testName, res.Results, refs, res.Message);
        }

        /// <summary>
        /// GetEntityComparisonValueTest
        /// </summary>
        /// <param name="test"></param>
        /// <param name="compToEntity"></param>
        /// <param name="valTest"></param>
        /// <returns></returns>
        protected virtual bool GetEntityComparisonValueTest(FieldRefCompareTest test, IHasFieldDefAndValue compToEntity, out DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.ValueTest valTest)
        {
            // valTest stays null whenever false is returned.
            valTest = null;
            eValueTestType testType = test.TestType;

            string valueOfOtherField = compToEntity.GetValueString();
            // Negated comparisons put a minus sign in front of the other field's value. Example:
            // another field valued "5" with Negated set is compared as "-5".
            if (test.Negated)
            {
                valueOfOtherField = string.Format("-{0}", valueOfOtherField);
            }

            // For Equals, a true argument negates the test to not-equal. For GreaterThan and
            // LessThan, a true argument includes the boundary.
            if (testType == eValueTestType.EqualTo)
            {
                valTest = new Equals(valueOfOtherField, false);
            }
            else if (testType == eValueTestType.NotEqualTo)
            {
                valTest = new Equals(valueOfOtherField, true);
            }
            else if (testType == eValueTestType.GreaterThan)
            {
                valTest = new GreaterThan(valueOfOtherField, false);
            }
            else if (testType == eValueTestType.GreaterThanEqualTo)
            {
                valTest = new GreaterThan(valueOfOtherField, true);
            }
            else if (testType == eValueTestType.LessThan)
            {
                valTest = new LessThan(valueOfOtherField, false);
            }
            else if (testType == eValueTestType.LessThanEqualTo)
            {
                valTest = new LessThan(valueOfOtherField, true);
            }
            else
            {
                // Any other test type, such as Range, has no entity comparison form.
                return false;
            }

            return true;
        }

        /// <summary>
        /// This method gets the result of the value tests (actual and expected).
        /// </summary>
        /// <param name="fdv">A type that implements the IHasFieldDefAndValue interface.</param>
        /// <param name="testName">The testName.</param>
        /// <param name="valueTestInfo">The value test information.</param>
        /// <param name="tests">The list of value tests for the value test.</param>
        /// <param name="refs">The test references.</param>
        /// <returns>The object containing value tests to use to retrieve available result types.</returns>
        protected virtual ResultMrt GetValueTestResult(IHasFieldDefAndValue fdv, string testName, ValueTestInfo valueTestInfo, List<ValueTest> tests, List<MrtTestReference> refs)
        {
            // Returns null when there is nothing to test against, so callers can skip adding a
            // result.
            if (fdv == null || fdv.FieldDef == null)
            {
                return null;
            }

            // Computed once and applied to every test object built below.
            bool isHexTest = TestHexAsString(fdv);
            string valueToTest = fdv.GetValueString();

            if (!tests.Any())
            {
                return null;
            }

            // A test is comparative when its type appears in valueTestInfo.CompareValueStrings.
            // The two lists split the tests so that each one lands in exactly one list.
            List<ValueTest> comparativeValueTests = tests.Where(t => valueTestInfo.CompareValueStrings.Any(vti => vti.Value == t.TestType)).ToList();
            List<ValueTest> nonComparativeValueTests = tests.Where(t => !valueTestInfo.CompareValueStrings.Any(vti => vti.Value == t.TestType)).ToList();
            List<ResultMrt> compvaluetestresults = new List<ResultMrt>();
            List<ResultMrt> noncompvaluetestresults = new List<ResultMrt>();

            foreach (ValueTest t in comparativeValueTests)
            {
                ValueTest valueTest = t;

                eValueDataType valueType;
                DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.ValueTest vt;

                // A comparative test the helper cannot build, for example one with no extracted
                // value, is skipped without a result.
                if (!GetValueTestComparative(valueTest, out valueType, valueTestInfo, out vt))
                {
                    continue;
                }

                vt.TestHexAsString = isHexTest;
                Result res = vt.ValidValue(testName, valueToTest, "value");
                compvaluetestresults.Add(new ResultMrt(Enumerations.eLevel.L2, testName, res.Results, refs, res.Message));
            }

            if (nonComparativeValueTests.Any())
            {
                eValueDataType valueType;
                DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.ValueTest vt;
                eValueDataType firstType = nonComparativeValueTests[0].DataType;

                // This needs at least two tests, so a single EqualTo test goes through the loop
                // below instead of the membership test.
                bool allTestsHaveSameValueType = nonComparativeValueTests.Count > 1 && nonComparativeValueTests.All(t => t.DataType == firstType);

                // Two or more EqualTo tests of one data type collapse into a single MemberOf test
                // over their values. Example: EqualTo tests for 1 and 3 become one membership
                // test, which a value of 3 passes.
                if (allTestsHaveSameValueType && nonComparativeValueTests.All(t => t.TestType == eValueTestType.EqualTo))
                {
                    // Empty extracted values are dropped from the member list.
                    Result res = new MemberOf(nonComparativeValueTests.Select(t => valueTestInfo.GetValuesNoOperators(t.RawTest, t.TestType).FirstOrDefault()).Where(r => !string.IsNullOrEmpty(r)).ToList(), false) { TestHexAsString = isHexTest }.ValidValue(testName, valueToTest, "value");
                    noncompvaluetestresults.Add(new ResultMrt(Enumerations.eLevel.L2, testName, res.Results, refs, res.Message));
                }
                else
                {
                    // For mixed data types or operators, each test gets its own result, and these
                    // are later joined with OR.
                    foreach (ValueTest t in nonComparativeValueTests)
                    {
                        ValueTest valueTest = t;

                        if (!GetValueTestNonComparative(valueTest, out valueType, valueTestInfo, out vt))
                        {
                            continue;
                        }

                        vt.TestHexAsString = isHexTest;
                        Result res = vt.ValidValue(testName, valueToTest, "value");
                        noncompvaluetestresults.Add(new ResultMrt(Enumerations.eLevel.L2, testName, res.Results, refs, res.Message));
                    }
                }
            }

            // A single result with nothing in the other group is returned unchanged, keeping its
            // own outcome and message.
            if (compvaluetestresults.Count == 1 && !noncompvaluetestresults.Any())
            {
                return compvaluetestresults[0];
            }

            if (noncompvaluetestresults.Count == 1 && !compvaluetestresults.Any())
            {
                return noncompvaluetestresults[0];
            }

            // Anything else is merged, including two or more results or none at all. With no
            // results at all, the merge yields Error with an empty message.
            return ReturnCompositeValueTestsResult(fdv, compvaluetestresults, noncompvaluetestresults, testName, tests, refs);
        }

        /// <summary>
        /// This method converts the emums for value data type.
        /// </summary>
        /// <param name="valueType">The value type.</param>
        /// <returns>The value type.</returns>
        protected virtual eValueType ConvertValueType(eValueDataType valueType)
        {
            // Each MRT data type maps to the value type of the same name; an unlisted type is
            // treated as a non-negative integer.
            switch (valueType)
            {
                case eValueDataType.NonnegativeInteger:
                    return eValueType.NonNegativeInteger;
                case eValueDataType.Integer:
                    return eValueType.Integer;
                case eValueDataType.Decimal:
                    return eValueType.Decimal;
                case eValueDataType.String:
                    return eValueType.String;
                default:
                    return eValueType.NonNegativeInteger;
            }
        }

        /// <summary>
        /// This method gets the CodeTable used for the CodeTableTest test.
        /// </summary>
        /// <param name="fdv">The IHasFieldDefAndValue entity.</param>
        /// <param name="toLookUp">The lookup.</param>
        /// <param name="valueToTest">The value.</param>
        /// <param name="lookups">The lookup codes by lookup name.</param>
        /// <param name="res">The result out parameter.</param>
        /// <returns>A value indicating whether a result was produced.</returns>
        protected virtual bool GetCodeTableTestResult(IHasFieldDefAndValue fdv, string toLookUp, string valueToTest, Dictionary<string, List<LookupCode>> lookups, out Result res)
        {
            // res stays null whenever false is returned.
            res = null;

            // A missing table name or an empty dictionary means the table cannot be tested.
            if (string.IsNullOrEmpty(toLookUp) || lookups == null || !lookups.Any())
            {
                return false;
            }

            // The table name must match a dictionary key under the dictionary's own comparer.
            if (!lookups.ContainsKey(toLookUp))
            {
                return false;
            }

            // Entries without a code, or with an empty code, are left out of the table.
            List<string> strLookups = lookups[toLookUp].Where(lu => lu.Ele_Code != null && !string.IsNullOrEmpty(lu.Ele_Code.Value)).Select(lu => lu.Ele_Code.Value).ToList();

            string tableTitle = string.Format("{0} values", toLookUp);
            // The title "<name> values" names the table in the membership message.
            Table<string> lookupTable = new Table<string>(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables.TableTypes.TableType.List, tableTitle, strLookups);
            DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.MemberOfTable<string> testObj = new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.MemberOfTable<string>(lookupTable, true, true)
            {
                TestHexAsString = TestHexAsString(fdv)
            };

            // An empty test name is passed because AddTestCodeTable uses only the outcome and
            // message.
            res = testObj.ValidValue(string.Empty, valueToTest, "value");

            // true means a result exists, whatever its outcome.
            return true;
        }

        /// <summary>
        /// Test Hex As String
        /// </summary>
        /// <param name="ifdv">ifdv</param>
        /// <returns></returns>
        public bool TestHexAsString(IHasFieldDefAndValue ifdv)
        {
            // With no data type known, the method returns false.
            if (ifdv == null || ifdv.FieldDef == null || ifdv.FieldDef.Ele_DataType == null)
            {
                return false;
            }

            // Only data type "H", compared case-sensitively, returns false; every other type
            // returns true. Callers assign this flag to each value test's TestHexAsString.
            return ifdv.FieldDef.Ele_DataType.Value != "H";
        }

        /// <summary>
        /// This method gets the comparative value test for the valueTest.
        /// </summary>
        /// <param name="test">The value test.</param>
        /// <param name="valueType">The value type.</param>
        /// <param name="valueTestInfo"></param>
        /// <param name="valTest">The Test object to use for the value test.</param>
        protected virtual bool GetValueTestComparative(ValueTest test, out eValueDataType valueType, ValueTestInfo valueTestInfo, out DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.ValueTest valTest)
        {
            // valueType is always the test's own data type, and valTest is null whenever false is
            // returned.
            valTest = null;
            valueType = test.DataType;

            eValueTestType testType = test.TestType;

            List<string> valueStrings = valueTestInfo.GetValuesNoOperators(test.RawTest, testType);

            // Without at least one extracted value there is nothing to compare against.
            if (valueStrings == null || valueStrings.Count < 1)
            {
                return false;
            }

            // Only the four ordering operators are built. GreaterThanEqualTo and LessThanEqualTo
            // pass true for an inclusive bound.
            if (testType == eValueTestType.GreaterThan)
            {
                valTest = new GreaterThan(valueStrings[0], false);
            }
            else if (testType == eValueTestType.GreaterThanEqualTo)
            {
                valTest = new GreaterThan(valueStrings[0], true);
            }
            else if (testType == eValueTestType.LessThan)
            {
                valTest = new LessThan(valueStrings[0], false);
            }
            else if (testType == eValueTestType.LessThanEqualTo)
            {
                valTest = new LessThan(valueStrings[0], true);
            }
            else
            {
                // Any other type yields no test and is skipped by the caller, even though it was
                // placed in the comparative group.
                return false;
            }

            return true;
        }

        /// <summary>
        /// This method gets the non-comparative value test for the valueTest.
        /// </summary>
        /// <param name="test">The value test.</param>
        /// <param name="valueType">The value type.</param>
        /// <param name="valueTestInfo"></param>
        /// <param name="valTest">The Test object to use for the value test.</param>
        protected virtual bool GetValueTestNonComparative(ValueTest test, out eValueDataType valueType, ValueTestInfo valueTestInfo, out DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.ValueTest valTest)
        {
            // The out values follow the same rules as in the comparative version.
            valTest = null;
            valueType = test.DataType;

            eValueTestType testType = test.TestType;

            List<string> valueStrings = valueTestInfo.GetValuesNoOperators(test.RawTest, testType);

            if (valueStrings == null || valueStrings.Count < 1)
            {
                return false;
            }

            // Only EqualTo and Range produce tests here.
            if (testType == eValueTestType.EqualTo)
            {
                valTest = new Equals(valueStrings[0], false);
            }
            else if (testType == eValueTestType.Range)
            {
                // A range needs both a lower and an upper value; with fewer, the test is skipped.
                if (valueStrings.Count < 2)
                {
                    return false;
                }

                // InclusiveRange is built from the first two extracted values, lower first and
                // upper second.
                valTest = new InclusiveRange(valueStrings[0], valueStrings[1], false, false);
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// This method handles a Value Range.
        /// </summary>
        /// <param name="fdv">A type that implements the IHasFieldDefAndValue interface.</param>
        /// <param name="comparativeValueTests">The list of comparative value test results.</param>
        /// <param name="nonComparativeValueTests">The list of non-comparative value test results.</param>
        /// <param name="testName">The test Name.</param>
        /// <param name="tests">The value tests.</param>
        /// <param name="refs">The test references.</param>
        protected virtual void HandleCompositeValueRangeTests(IHasFieldDefAndValue fdv, List<ResultMrt> comparativeValueTests, List<ResultMrt> nonComparativeValueTests, string testName, List<ValueTest> tests, List<MrtTestReference> refs)
        {
            // ReturnCompositeValueTestsResult builds the merged result, which is added to Results
            // only when it is non-null.
            ResultMrt result = ReturnCompositeValueTestsResult(fdv, comparativeValueTests, nonComparativeValueTests, testName, tests, refs);
            if (result == null)
            {
                return;
            }

            fdv.Results.Add(result);
        }

        /// <summary>
        /// Return Composite_Value_Tests_Result
        /// </summary>
        /// <param name="fdv"></param>
        /// <param name="comparativeValueTests"></param>
        /// <param name="nonComparativeValueTests"></param>
        /// <param name="testName"></param>
        /// <param name="tests"></param>
        /// <param name="refs"></param>
        /// <returns></returns>
        public virtual ResultMrt ReturnCompositeValueTestsResult(IHasFieldDefAndValue fdv, List<ResultMrt> comparativeValueTests, List<ResultMrt> nonComparativeValueTests, string testName, List<ValueTest> tests, List<MrtTestReference> refs)
        {
            // Each group stays false until a result in it passes, so an empty group never
            // contributes Ok.
            bool compResult = false;
            bool nonCompResult = false;
            string compResultMessage = string.Empty;
            string nonCompResultMessage = string.Empty;

            // One comparative result stands alone, while several must all pass. Example: bounds of
            // at least 1 and at most 10 are both Ok for 5, but 11 fails the second.
            if (comparativeValueTests.Count == 1)
            {
                compResult = comparativeValueTests[0].Results == eResult.Ok;
                compResultMessage = comparativeValueTests[0].Message;
            }
            else if (comparativeValueTests.Count > 1)
            {
                compResult = comparativeValueTests.All(t => t.Results == eResult.Ok);
                compResultMessage = comparativeValueTests.Select(vt => string.Format("[{0}]", vt.Message)).ToList().GetCsvFromList(" AND ", false);
            }

            if (nonComparativeValueTests.Count == 1)
            {
                nonCompResult = nonComparativeValueTests[0].Results == eResult.Ok;
                nonCompResultMessage = nonComparativeValueTests[0].Message;
            }
            else if (nonComparativeValueTests.Count > 1)
            {
                // Among several non-comparative results, only one needs to pass, as with a list of
                // allowed values or ranges.
                nonCompResult = nonComparativeValueTests.Any(t => t.Results == eResult.Ok);
                nonCompResultMessage = nonComparativeValueTests.Select(vt => string.Format("[{0}]", vt.Message)).ToList().GetCsvFromList(" OR ", false);
            }

            // The two groups are joined with OR. Example: if the comparative bounds fail for 11
            // but an EqualTo 11 test passes, the result is Ok.
            bool valRangeResult = (comparativeValueTests.Any() && compResult) || (nonComparativeValueTests.Any() && nonCompResult);
            // The message is the text of whichever group has text. When both do, it reads
            // "[non-comparative] OR [comparative]".
            string negationMessage = string.IsNullOrEmpty(compResultMessage) ? nonCompResultMessage : string.IsNullOrEmpty(nonCompResultMessage) ? compResultMessage : string.Format("{0}{1}{2}", string.Format("[{0}]", nonCompResultMessage), " OR ", string.Format("[{0}]", compResultMessage));

            // The outcome is only ever Ok or Error; no Warning comes from here.
            return new ResultMrt(Enumerations.eLevel.L2, testName,
                valRangeResult ? eResult.Ok : eResult.Error, refs, negationMessage);
        }

        /// <summary>
        /// This method converts the Ansi_Pelsalio_MRT type to an instance of Library_AN CharacterType.
        /// </summary>
        /// <param name="eleDataType">The FieldDef DataType.</param>
        /// <param name="eleSpecialChar">The FieldDef SpecialChar.</param>
        /// <param name="eleNonPrintChar">The FieldDef NonPrintChar.</param>
        /// <param name="isTrad">A value indicating whether the file is traditional or not. If false, this is assumed to be XML.</param>
        /// <returns>CharacterType</returns>
        protected virtual DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.CharacterType LookUpCharacterType(DataType eleDataType, SpecialChar eleSpecialChar, NonPrintChar eleNonPrintChar, bool isTrad)
        {
            // No data type code means no character type.
            if (eleDataType == null || string.IsNullOrEmpty(eleDataType.Value))
            {
                return null;
            }

            // charsSpecial holds the non-printing characters, and charTotal collects every extra
            // allowed byte for the special types.
            List<byte> charsSpecial = new List<byte>();
            List<byte> charTotal = new List<byte>();

            // Extra characters are gathered only for special data types. If neither SpecialChar
            // nor NonPrintChar supplies any, no type is returned.
            if (eleDataType.ValueIsSpecial)
            {
                bool baStr = eleSpecialChar != null && eleSpecialChar.ValueType != SpecialChar.eSpecialCharType.None;
                bool baNP = eleNonPrintChar != null && eleNonPrintChar.HasValidValue;

                if (!baStr && !baNP)
                {
                    return null;
                }

                if (baNP)
                {
                    // The codes are literal backslash sequences. "\t" adds tab 0x09, "\s" adds
                    // space 0x20, and "\n" adds both line feed 0x0A and carriage return 0x0D;
                    // other strings add nothing.
                    foreach (string s in eleNonPrintChar.Value)
                    {
                        switch (s)
                        {
                            case "\\t":
                                charsSpecial.Add((byte)0x09);
                                break;
                            case "\\s":
                                charsSpecial.Add((byte)0x20);
                                break;
                            case "\\n":
                                charsSpecial.Add((byte)0x0A);
                                charsSpecial.Add((byte)0x0D);
                                break;
                        }
                    }

                    charTotal.AddRange(charsSpecial);
                }

                // PrintableASCII returns at once, whatever the data type code. It yields
                // alphanumerics plus all printable non-alphanumeric ASCII, plus any non-printing
                // bytes gathered above.
                if (baStr && eleSpecialChar.ValueType == SpecialChar.eSpecialCharType.PrintableASCII)
                {
                    List<byte> allAsciiPossible = AsciiPrintable.AsciiPrintableNonAlphanumericSpace.ToList();
                    if (charsSpecial.Any())
                    {
                        allAsciiPossible.AddRange(charsSpecial);
                    }

                    return new AlphanumericSpecial_An2K13(allAsciiPossible.ToArray());
                }
                else if (baStr && eleSpecialChar.ValueType != SpecialChar.eSpecialCharType.None)
                {
                    // Any other special-character value is converted character by character to
                    // ASCII bytes, and those bytes are added to the total.
                    byte[] chars;
                    DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Ascii.CharactersInStringToAsciiBytes(eleSpecialChar.GetValueRaw(), out chars);
                    charTotal.AddRange(chars.ToList());
                }
            }

            // Codes are matched case-insensitively, and any code not listed returns null.
            switch (eleDataType.Value.ToUpper())
            {
                case "A":
                    return new Alphabetic_An2K13();

                case "AS":
                    // AS, ANS and NS fall back to their plain forms when no extra characters were
                    // collected.
                    return !charTotal.Any() ? new Alphabetic_An2K13() : new AlphabeticSpecial_An2K13(charTotal.ToArray());

                case "AN":
                    return new Alphanumeric_An2K13();

                case "ANS":
                    return !charTotal.Any() ? new Alphanumeric_An2K13() : new AlphanumericSpecial_An2K13(charTotal.ToArray());

                case "BASE64":
                    return new Base64(true, true);

                case "B":
                    // B is raw binary in traditional encoding and Base64 text in XML. Y is
                    // alphabetic in traditional encoding and alphanumeric in XML.
                    return isTrad ? new Binary() : new Base64(true, true);

                case "Y":
                    return isTrad ? new Alphabetic_An2K13() : new Alphanumeric_An2K13();

                case "H":
                    return new Hexadecimal();

                case "N":
                    return new Numeric();

                case "NS":
                    return !charTotal.Any() ? new Numeric() : new NumericSpecial(charTotal.ToArray());

                case "U":
                    return new Unicode();
            }

            return null;
        }
        #endregion Methods
    }
}
