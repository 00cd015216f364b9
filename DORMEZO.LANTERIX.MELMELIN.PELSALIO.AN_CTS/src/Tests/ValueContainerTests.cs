namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests {
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using System.Text;
	using Library.StringFormats;
	using Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
	using Library.Classes;
	using DateTimeUtils = Library.DateTimeUtils;
	using eCharacterEncoding = Library_AN.CharacterEncodings.CharacterEncoding.eCharacterEncoding;
	using Library.Enumerations;
	using Library_AN;
	using Library_AN.Values;
	using Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
	using Library_AN.Values.Point;
	using Library.Interfaces;

	public class ValueContainerTests {

		// title
		public readonly string ByteCountTitle = "ByteCount";
		public readonly string CharCountTitle = "CharCount";
		public readonly string CharTypeTitle = "CharType";
		public readonly string Deprecated = "Deprecated";
		public readonly string Legacy = "Legacy";
		public readonly string NoValueMessage = "No value present";
		public readonly string ValueListCountTitle = "Value-ListCount";
		public readonly string ValueTitle = "Value";

		public virtual void AddCtrlCharTest(IHasValueDescription vc)
		{
			// Control-character detection depends on the Unicode character type's GetCtrlChars, so
			// other character types are skipped without adding a result.
			if (vc.ValueDescriptions.CharFormat.CharType is Unicode == false)
				return; // Only applies to Unicode

			string val = ((IHasValue)vc).GetValueString();
			Unicode un = (Unicode)vc.ValueDescriptions.CharFormat.CharType;

			List<byte> ctrlChars = un.GetCtrlChars(val);

			// name
			string name =
				 string.Format("{0}-CtrlChars",
					 vc.TestNameFormat(CharTypeTitle, null));

			// Detect control chars.
			if (ctrlChars.Count == 0) {
				// Found no control chars - Success
				vc.Results.Add(new Result(eLevel.L1, name, eResult.Ok,
					string.Format("{0}No ASCII control characters are present in this value.",
						"No ASCII control characters should be used in Unicode fields. There is, however, no prohibition on their use. "
						)));

			} else {
				// Found control chars - Warning

				// get the list of control chars
				string ctrlCharList = CsvFormat.GetCsvFromList(un.GetCtrlCharsStrings(ctrlChars.ToArray()));

				string resultMessage =
					string.Format("{0}. The following ASCII control characters were found in this value: {1}",
						"No ASCII control characters should be used in Unicode fields. There is, however, no prohibition on their use. ",
						ctrlCharList);

				vc.Results.Add(new Result(eLevel.L1, name, eResult.Warning, resultMessage));
			}
		}

		public virtual void AddTestWhiteSpace(IHasValueDescription vc, string prefix = null)
		{
			// Create the test name.
			string name = vc.TestNameFormat("WhiteSpace", prefix);

			string nonconformanceMsg =
				string.Format("Leading and/or trailing whitespace was detected for value present. ");

			string conformeMsg = string.Format("{0} {1}", nonconformanceMsg, "All other conformance tests performed on this value ignore the leading and trailing whitespace.");

			// warn if leading or trail whitespace was detected.
			if (vc.HasLeadingOrTrailingWhiteSpace) {
				vc.Results.Add(new Result(eLevel.L1, name, eResult.Warning, conformeMsg));
			}
		}

		/// <summary>
		/// Always returns a failure result; callers decide when the construct is deprecated.
		/// </summary>
		public virtual Result DeprecatedConstruct(IHasValueDescription vc)
		{
			// title
			string name = vc.TestNameFormat(Deprecated);

			// message
			string msg = "Valid in previous versions of the standard--not valid for applications claiming conformance to this version of the standard.";

			// return
			return new Result(eLevel.L1, name, eResult.Error, msg);
		}

		/// <summary>
		/// Legacy constructs yield a warning rather than a failure, because they are still allowed
		/// for data stored earlier.
		/// </summary>
		public virtual Result LegacyConstruct(IHasValueDescription vc)
		{
			// title
			string name = vc.TestNameFormat(Legacy);

			// message
			string msg = "Valid in previous versions of the standard--only valid when transmitting information " +
				"stored prior to the adoption of this version of the standard.";

			// return
			return new Result(eLevel.L1, name, eResult.Warning, msg);
		}

		/// <summary>
		///   Calculates the number of characters or bytes (for binary) in the
		///   data container (value container) and returns a test result which is based on
		///   the value description's character/length range.
		/// </summary>
		///
		/// <param name="vc"> Value Container </param>
		public virtual Result TestCharCount(IHasValueDescription vc)
		{
			string name =
				 vc.SpecifiedCharacterEncoding == eCharacterEncoding.Binary
				? vc.TestNameFormat(ByteCountTitle)
				: vc.TestNameFormat(CharCountTitle);

			string value = vc.GetValueString();

			// if no value was assigned for this container, then count is 0
			int charCount = 0;
			// For binary fields the count is the raw byte length, not the length of the value
			// string, because the string form of binary data need not have one character per byte.
			// An empty or null value always counts as 0.
			if (string.IsNullOrEmpty(value) == false)
				charCount =
					vc.SpecifiedCharacterEncoding == eCharacterEncoding.Binary
					? vc.RawBytes.Length
					: value.Length;

			// Format the particular message for characters or bytes.
			string charOrByte = vc.SpecifiedCharacterEncoding == eCharacterEncoding.Binary ? "byte length" : "character count";

			// This is the special case for handling null char counts and value tests (e.g. Length={greater than 0})
			// We need to adjust these depending on how the test was implemented.
			ValueTest vt;
			// A null maximum means the count only has a lower bound, so it becomes a GreaterThan
			// test built from the minimum. Equal minimum and maximum become an exact Equals test,
			// and any other pair becomes an inclusive range.
			if (vc.ValueDescriptions.CharFormat.CharCountMax == null)
				vt = new GreaterThan(vc.ValueDescriptions.CharFormat.CharCountMin.ToString(CultureInfo.InvariantCulture), true);
			else if (vc.ValueDescriptions.CharFormat.CharCountMin == vc.ValueDescriptions.CharFormat.CharCountMax && vc.ValueDescriptions.CharFormat.CharCountMax != null)
				vt = new Equals(vc.ValueDescriptions.CharFormat.CharCountMin.ToString(CultureInfo.InvariantCulture), false);
			else
				vt = new InclusiveRange(vc.ValueDescriptions.CharFormat.CharCountMin.ToString(CultureInfo.InvariantCulture), vc.ValueDescriptions.CharFormat.CharCountMax.ToString(), false, false);

			return vt.ValidCharCount(name, charCount.ToString(CultureInfo.InvariantCulture), charOrByte);
		}

		/// <summary>
		///   Tests the character type of the container and returns a test result
		/// </summary>
		public virtual Result TestCharType(IHasValueDescription vc)
		{
			string name = vc.TestNameFormat(CharTypeTitle);

			string value = vc.GetValueString();

			// if no value - failure
			if (vc.HasValue == false)
				return new Result(eLevel.L1, name, eResult.Error, NoValueMessage);

			string message =
				 string.Format("The character type of the value present shall be {0}.",
					 vc.ValueDescriptions.CharFormat.CharType.Description);

			// For binary data only the message changes; StringIsOfType is still run and decides
			// the result.
			if (vc.ValueDescriptions.CharFormat.CharType is Binary)
				message = "The data is binary data, which is interpreted as a non-negative Integer value. No character type test is performed.";

			// check container's value string to see if it is the correct cht type
			bool valid = vc.ValueDescriptions.CharFormat.CharType.StringIsOfType(value);

			return new Result(eLevel.L1, name,
				valid ? eResult.Ok : eResult.Error,
				message);
		}

		/// <summary>
		/// The caller supplies the count rule; the list count is checked as an integer.
		/// </summary>
		public virtual Result TestListCount(IHasValueDescription vc, IValueTest test, char listSeparator = '|')
		{
			// name
			string name = vc.TestNameFormat(ValueListCountTitle);

			// get the value string
			string value = vc.GetValueString();

			//  test the list count
			List<string> lst = CsvFormat.GetListFromString(value, listSeparator).Where(val => val != string.Empty).ToList();
			string valueCount = lst.Count.ToString(CultureInfo.InvariantCulture);

			return test.ValidValue(name, valueCount, eValueType.Integer, "list count");
		}

		/// <summary>
		///   tests the display polygon format e.g. simple polygon and relative polygon.
		///   For the tests to run successfully in XOR mode, the xor flag must be turned on
		///   in this method call. The IHasValueDescription does not offer an xor test, so
		///   it must be done in the ANTN's layer.
		/// </summary>
		/// <param name = "vc">an Asset (Image, Signature, or Audio) Type.</param>
		/// <param name="vertNum">minimum number of vertices in simple polygon</param>
		/// <returns>
		///   The results of the test.
		/// </returns>
		public virtual Result TestPolygonFormatCommaAndDash(IHasValueDescription vc, uint vertNum = 3, string testName = "")
		{
			// name
			testName = testName == string.Empty ? vc.TestNameFormat(ValueTitle) : testName;

			string value = vc.GetValueString();
			RegExDataFormatTests rgxDataFormats = new RegExDataFormatTests();

			// vertNum is the minimum vertex count and is also written into the message. The
			// default of 3 is the fewest vertices that can close a polygon.
			eResult result = (rgxDataFormats.TestPolygonFormatCommaAndDash(value, vertNum) ? eResult.Ok : eResult.Error);

			string message = string.Format("The value present ({0}) must define a polygon (closed path) in the form X1,Y1-X2,Y2...-Xn,Yn. The number of vertices (n) must be at least " + vertNum + ".", value);

            return new Result(eLevel.L1, testName, result, message);
        }

        //we need to check that the date is in YYYYMMDD format as well as ensuring that the values for each equal valid representations for the intended dates
        public virtual Result TestValidLocalDate(IHasValueDescription vc, string testName = "")
        {
            testName = testName == string.Empty ? vc.TestNameFormat(ValueTitle) : testName;

			// tests..
			string value = vc.GetValueString();

			// result message
			string message = string.Format("{0} is Valid Local Date Format", value);

            eResult result = (DateTimeUtils.IsLocalDate(value) ? eResult.Ok : eResult.Error);

            return new Result(eLevel.L1, testName, result, message);
        }

        public virtual Result TestValidLocalDateEstimate(IHasValueDescription vc)
        {
            // Passing an empty name selects the default "Value" test name.
            return this.TestValidLocalDateEstimate(vc, string.Empty);
        }

        public virtual Result TestValidLocalDateEstimate(IHasValueDescription vc, string testName)
        {
            testName = testName == string.Empty ? vc.TestNameFormat(ValueTitle) : testName;

			// tests..
			string value = vc.GetValueString();
			// A null value counts as length 0, so it fails the length check below.
			int length = value == null ? 0 : value.Length;

            // validate value length is 8
            if (length != 8)
                return new Result(eLevel.L1, testName, eResult.Error, string.Format("{0} The length of the date present ({1}) is not valid.", "The value is a valid local date format (YYYYMMDD) with zeros entered for portions of the date that are not known.", length));

			// verify that the year, month, and day values are of valid formats (i.e. numeric, and the right size
			string year, month, day;
			year = value.Substring(0, 4);
			month = value.Substring(4, 2);
			day = value.Substring(6, 2);

			// unknown portions of the date may be entered as zeros
			bool isValidYear = (DateTimeUtils.IsLocalYear(year) || year == "0000");
			bool isValidMonth = (DateTimeUtils.IsLocalMonth(month) || month == "00");
			bool isValidDay = (DateTimeUtils.IsLocalDay(day) || day == "00");
			eResult result = (isValidYear) && (isValidMonth) && (isValidDay) ? eResult.Ok : eResult.Error;

			// result message
			return new Result(eLevel.L1, testName, result, "The value is a valid local date format (YYYYMMDD) with zeros entered for portions of the date that are not known.");
		}

		public virtual Result TestValidLocalDateTime(IHasValueDescription vc, string testName = "")
		{
			// name
			testName = testName == string.Empty ? ValueTitle : testName;

			// tests
			string value = vc.GetValueString();

			// result message
			string message = string.Format("{0} is Valid Local Date/Time Format", value);

            eResult result = (DateTimeUtils.IsLocalDateTime(value) ? eResult.Ok : eResult.Error);

            // return
            return new Result(eLevel.L1, vc.TestNameFormat(testName), result, message);
        }

        public virtual Result TestValidLocalDateTimeNiem(IHasValueDescription vc, string testName = "")
        {
            // name
            testName = testName == string.Empty ? ValueTitle : testName;

			// tests
			string value = vc.GetValueString();

			// result message
			string message = string.Format("{0} is Valid Local Date/Time Format", value);

            eResult result = (DateTimeUtils.IsLocalDateTimeXml(value) ? eResult.Ok : eResult.Error);

            // return
            return new Result(eLevel.L1, vc.TestNameFormat(testName, null), result, message);
        }

        public virtual Result TestValidUtcDate(IHasValueDescription vc, string testName = "")
        {
            testName = testName == string.Empty ? vc.TestNameFormat(ValueTitle) : testName;

			// tests
			string value = vc.GetValueString();

			// result message
			string message = string.Format("{0} is Valid UTC/GMT Date Format", value);

            eResult result = (DateTimeUtils.IsUTC(value) ? eResult.Ok : eResult.Error);

            // return
            return new Result(eLevel.L1, testName, result, message);
        }

        public virtual Result TestValidUtcDateNiem(IHasValueDescription vc, string testName = "")
        {
            testName = testName == string.Empty ? vc.TestNameFormat(ValueTitle) : testName;

			// tests
			string value = vc.GetValueString();

			// result message
			string message = string.Format("{0} is Valid UTC/GMT Date Format", value);

            eResult result = (DateTimeUtils.IsUTCXml(value) ? eResult.Ok : eResult.Error);

            // return
            return new Result(eLevel.L1, testName, result, message);
        }

        public virtual Result TestValue(IHasValueDescription vc)
        {
            // name
            string name = vc.TestNameFormat(ValueTitle);

            // tests
            string value = vc.GetValueString();

            // value valuetype
            eValueType valueType = vc.ValueDescriptions.ValueConstraints.ValueType;

            // return
            return vc.ValueDescriptions.ValueConstraints.ValueTest.ValidValue(name, value, valueType, "value");
        }


		public void AddTestLeadingZeros(IHasValueDescription vc, string prefix = null)
		{
			// Only Numeric and NumericSpecial fields get a leading-zero result; all other types
			// return without adding one.
			if (vc.ValueDescriptions.CharFormat.CharType is Numeric == false && vc.ValueDescriptions.CharFormat.CharType is NumericSpecial == false)
				return; //Leading zeros don't mean anything in other than Numeric tags.

			bool containsNoLeadingZeroNumbers = ((IHasValue)vc).ValueContainsNoLeadingZeroNumbers;
			string name = vc.TestNameFormat("NoLeadingZeros", prefix);
			string result = string.Format("Leading zero numbers {0} present in the Numeric value present; leading zeros {1} permitted for this value.", containsNoLeadingZeroNumbers ? "are not" : "are", vc.ValueDescriptions.AllowLeadingZeros ? "are" : "are not");

			eResult res = eResult.Ok;
			// The value fails only when leading zeros are both present and not allowed. Whenever
			// they are allowed the result is always OK.
			if (vc.ValueDescriptions.AllowLeadingZeros == false && containsNoLeadingZeroNumbers == false)
				res = eResult.Error;
			vc.Results.Add(new Result(eLevel.L1, name, res, result));
		}

		/// <summary>
		/// No check is done here; the result is always OK, and the message points to XML Schema
		/// validation for the duration check.
		/// </summary>
		public void AddTestValidDateOffsetNiem(IHasValueDescription vc)
		{
			// name
			string name = vc.TestNameFormat(ValueTitle, SharedConstants.Niem);

			// tests
			string value = vc.GetValueString();

			// value
			string message =
				 string.Format("The value present ({0}) must validate against XML Schema Type " +
					 "xsd:" +
					 "duration" +
					 ". Refer to the XML Schema Validation for the test result.",
					 value);

			// add..
			vc.Results.Add(new Result(eLevel.L1, name, eResult.Ok, message));
		}

		/// <summary>
		///   test xml schema date/time offset (e.g. +3Y1M-2D ...)
		/// </summary>
		public void AddTestValidDateTimeOffset(IHasValueDescription vc)
		{
			string name = vc.TestNameFormat(ValueTitle);

			// tests..
			string value = vc.GetValueString();

			// Whether the offset is valid depends only on the regular expression in
			// RegExDataFormatTests; the message describes the expected form.
			eResult result = new RegExDataFormatTests().ValidDateTimeOffset(value) ? eResult.Ok : eResult.Error;

			// result message
			string msg = string.Format("The value present ({0}) must be a date/time offset estimate in the form YyyMmmDddhhhmmm. Leading zeros are not required. Any of the values Yyy, Mmm, Ddd, hhh, or mmm may be omitted.", value);

			// add the result
			vc.Results.Add(new Result(eLevel.L1, name, result, msg));
		}

		/// <summary>
		/// The NIEM date/time offset uses the same duration message and always-OK result as the
		/// NIEM date offset.
		/// </summary>
		public void AddTestValidDateTimeOffsetNiem(IHasValueDescription vc)
		{
			AddTestValidDateOffsetNiem(vc);
		}

        public void TestType9VerticesUnique(IHasValueDescription valueContainer)
        {
			string testName = valueContainer.TestNameFormat("Vertices Unique");

			// Splitting on '-' before ',' means an empty value, a stray separator or any point
			// that is not two unsigned integers makes the method return without adding any result;
			// format failures are left to TestPolygonFormatCommaAndDash.
			string[] pntStrs = valueContainer.GetValueString().Split(new[] { '-' });
			List<Point> pntLst = new List<Point>();
			List<Point> duplicates = new List<Point>();
			List<string> failList = new List<string>();

			foreach (string pntStr in pntStrs.ToList()) {
				Point currPoint = null;
				string[] coords = pntStr.Split(new[] { ',' });
				if (coords.Count() != 2)
					return;
				uint x, y;
				if (!uint.TryParse(coords[0], out x))
					return;
				if (!uint.TryParse(coords[1], out y))
					return;
				currPoint = new Point(x, y);
				// Duplicates are found by linear search, so the check is quadratic in the number
				// of vertices. A repeated point is recorded in duplicates and failList but never
				// added to pntLst, so pntLst ends up holding each distinct vertex once.
				Point res = pntLst.Where(pt => pt.Equals(currPoint)).FirstOrDefault();
				if (res != null) {
					duplicates.Add(currPoint);
					failList.Add(string.Format("({0})", pntStr));
				}
				else {
					pntLst.Add(currPoint);
				}
			}

			StringBuilder msg = new StringBuilder();
			eResult res2 = eResult.Ok;
			if (duplicates.Count != 0) {
				string s = CsvFormat.GetCsvFromList(failList);

				msg.Append(string.Format("Found duplicate {0}, {1}. ",
					failList.Count > 1 ? "vertices" : "vertex", s));
				res2 = eResult.Error;
			}
			// The unique count excludes repeats. For example, "1,1-2,2-1,1" gives one duplicate
			// "(1,1)" and "2 unique vertices found".
			msg.Append(string.Format("{0} unique {1} found",
				pntLst.Count(),
				pntLst.Count() > 1 ? "vertices" : "vertex"));
			// This result is reported at file level, unlike the other checks here, which report at
			// value level.
			valueContainer.Results.Add(new Result(eLevel.L2, testName, res2, msg.ToString()));
        }

		/// <summary>
		///   tests the date offset format e.g. YyyMmmDdd.
		/// </summary>
		/// <param name="vc">an ANSI/PELSALIO tag</param>
		/// <returns>The results of the test.</returns>
		public Result TestValidDateOffset(IHasValueDescription vc)
		{
			string name = vc.TestNameFormat(ValueTitle);

			// tests..
			string value = vc.GetValueString();

			// The message notes the minimum of 2 characters that the regular expression applies.
			eResult result = new RegExDataFormatTests().ValidDateOffset(value) ? eResult.Ok : eResult.Error;

			// result message
			string msg = string.Format("The value present ({0}) must be a date offset estimate in the form YyyMmmDdd. Leading zeros are not required (e.g. Y03 is the same as Y3). Any of the values Yyy, Mmm, or Ddd may be omitted. Note: The standard contains discrepanices regarding the minimum characters allowed; these test use a minimum character count of 2.", value);

			// return
			return new Result(eLevel.L1, name, result, msg);
		}
	}
}
