/*
 * Represents one subfield holding a single value and runs the value checks set by its
 * ValueDescriptions. The constructors take only the first information item of a source subfield
 * plus its parent record type and field number; RawBytes reads that item's bytes, and
 * GetValueString decodes them with SpecifiedCharacterEncoding, which the length, number and
 * whitespace helpers build on. Test calls the TraditionalCts testers, mostly through one shared
 * static tester, and appends each Result to Results in a fixed order. The print methods format
 * those results under a title built from record type, field number and mnemonic.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using ValueTests = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using ResultListFormatter = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats.ResultListFormatter;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged {
	[XmlInclude(typeof(InformationItem))]
	public class ValueSubField : SubField, IHasValueDescription {

		#region Properties and Attributes
		/// <summary>
		/// Set only by the two indexed constructors; the parameterless constructor leaves it zero.
		/// </summary>
		private readonly uint _subFieldIndex;

		/// <summary>
		/// Static, so every ValueSubField shares the tester instance
		/// TraditionalCts.ValueContainerTester held when this class was initialized.
		/// </summary>
		private static readonly ValueContainerTests ValueContainerTester = TraditionalCts.ValueContainerTester;

		/// <summary>
		/// Left out of XML serialization; while it is null, Test adds no results.
		/// </summary>
		[XmlIgnore]
		public ValueDescriptions ValueDescriptions { get; set; }

		public byte[] RawBytes {
			// Empty array when there are no information items; otherwise only the first item's
			// Data is used and later items are ignored.
			get { return InformationItems == null || InformationItems.Count == 0 ? new byte[0] : InformationItems[0].Data; }
		}

		public bool HasLeadingOrTrailingWhiteSpace {
			// Compares the decoded value with its trimmed form, e.g. " 12" against "12" gives
			// true.
			get { return GetValueString() != GetValueString().Trim(); }
		}

		public bool HasValue {
			// True when the decoded string is non-empty; a null decode counts as length 0.
			get { return GetValueLength() != 0; }
		}

		public bool ValueContainsNoLeadingZeroNumbers {
			get { return new RegExDataFormatTests().TestContainsNoLeadingZeroNumbers(GetValueString()); }
		}
		#endregion

		public ValueSubField() : base() {
			Results = new List<Result>();
			InformationItems = new List<Library_AN.Fields.InformationItem>();
		}

		/// <summary>
		/// Takes only the first information item of sf; if sf has none, RawBytes later returns an
		/// empty array.
		/// </summary>
		public ValueSubField(ISubField sf, uint index) {
			Results = new List<Result>();
			_subFieldIndex = index;
			InformationItems = new List<Library_AN.Fields.InformationItem>();
			if(sf.InformationItems.Count > 0) {
				InformationItems.Add(sf.InformationItems[0]);
			}
			ParentRecordType = sf.ParentRecordType;
			ParentFieldNumber = sf.ParentFieldNumber;
		}

		/// <summary>
		/// Same copying as the two-argument constructor, plus the descriptions that Test needs to
		/// do anything.
		/// </summary>
		public ValueSubField(ISubField sf, uint index, ValueDescriptions valueDescriptions) {
			Results = new List<Result>();
			InformationItems = new List<Library_AN.Fields.InformationItem>();
			if(sf.InformationItems.Count > 0) {
				InformationItems.Add(sf.InformationItems[0]);
			}
			ValueDescriptions = valueDescriptions;
			_subFieldIndex = index;
			ParentRecordType = sf.ParentRecordType;
			ParentFieldNumber = sf.ParentFieldNumber;
		}

		#region Methods
		public virtual Result TestValue() {
			return ValueContainerTester.TestValue(this);
		}

		public virtual Result TestCharType() {
			// Type checks run in order and the first match decides; the Special variants also pass
			// their SpecialByteList to the subfield-level tester.
			if (ValueDescriptions.CharFormat.CharType is Alphabetic) {
				return TraditionalCts.SubFieldLevelTester.CharType(this, eCharType.Alpha);
			}
			if (ValueDescriptions.CharFormat.CharType is Alphanumeric) {
				return TraditionalCts.SubFieldLevelTester.CharType(this, eCharType.AlphaNumeric);
			}
			var alphabeticSpecial = ValueDescriptions.CharFormat.CharType as AlphabeticSpecial;
			if (alphabeticSpecial != null) {
				return TraditionalCts.SubFieldLevelTester.CharType(this, eCharType.Alpha, alphabeticSpecial.SpecialByteList);
			}
			var alphanumericSpecial = ValueDescriptions.CharFormat.CharType as AlphanumericSpecial;
			if (alphanumericSpecial != null) {
				return TraditionalCts.SubFieldLevelTester.CharType(this, eCharType.AlphaNumeric, alphanumericSpecial.SpecialByteList);
			}
			// Any other character type falls back to the shared container tester.
			return ValueContainerTester.TestCharType(this);
		}

		public virtual Result TestCharCount() {
			return ValueContainerTester.TestCharCount(this);
		}

		public string GetValueString(bool allowWhiteSpace = false) {
			string rtn;
			// Decodes RawBytes with SpecifiedCharacterEncoding and returns the string as the
			// decoder sets it.
			new ValueEncoder().EncodedBytesToString(RawBytes, SpecifiedCharacterEncoding, out rtn);
			return rtn;
		}

		public uint GetValueLength(bool preserveWhiteSpace = false) {
			var rtn = GetValueString(preserveWhiteSpace);
			// Counts UTF-16 chars of the decoded string, not raw bytes, and gives 0 for a null or
			// empty decode.
			return (uint)(string.IsNullOrEmpty(rtn) ? 0 : rtn.Length);
		}

		public bool GetValueUint(out uint uintValue, bool preserveWhiteSpace) {
			var s = GetValueString(preserveWhiteSpace);
			// False when uint.TryParse rejects the decoded text, e.g. "12a" or an empty value;
			// uintValue is then 0.
			return uint.TryParse(s, out uintValue);
		}

		public bool GetValueDouble(out double doubleValue, bool preserveWhiteSpace) {
			var s = GetValueString(preserveWhiteSpace);
			// double.TryParse uses the current culture, so the accepted decimal separator depends
			// on it.
			return double.TryParse(s, out doubleValue);
		}

		public string TestTitle {
			get {
				// With record type 2, field 5 and mnemonic X this gives "2.005-X" when the field
				// number is numeric, since 000 pads it to three digits; an empty mnemonic drops
				// the dash part. Requires ValueDescriptions to be set.
				return string.Format("{0}.{1:000}{2}", ParentRecordType, ParentFieldNumber,
					ValueDescriptions.Mnemonic == string.Empty ? string.Empty : string.Format("-{0}", ValueDescriptions.Mnemonic));
			}
		}

		public virtual void Test() {
			if(ValueDescriptions == null) {
				return;
			}
			// The two Add calls take this object and handle their own results, while the other
			// checks return a Result appended here; Results keeps this order.
			ValueContainerTester.AddTestLeadingZeros(this);
			Results.Add(TestCharType());
			Results.Add(TestCharCount());
			ValueContainerTester.AddCtrlCharTest(this);
			// Requires ValueConstraints to be non-null whenever ValueDescriptions is.
			if (!(ValueDescriptions.ValueConstraints.ValueTest is ValueTests.Complex)) {
				Results.Add(TestValue());
			}
		}
		#endregion

		#region Result Report Methods
		public string PrintResults() {
			return PrintResults(false);
		}

		public string PrintResults(bool errorsOnly) {
			return new ResultListFormatter().PrintResults(Results, errorsOnly);
		}

		public string PrintResultsReport() {
			return PrintResultsReport(false);
		}

		public string PrintResultsReport(bool errorsOnly) {
			// The value sits between pipes so leading or trailing spaces stay visible, e.g.
			// "2.005-X: | 12|", with the result listing appended right after it.
			var sb = new StringBuilder(string.Format("{0}: |{1}|", TestTitle, GetValueString()));
			sb.AppendLine(PrintResults(errorsOnly));
			return sb.ToString();
		}

		public override string TestNameFormat(string testName, string testPrefix = null) {
			// With test name N and prefix P this gives "P-2.005-X-N"; a null prefix drops the "P-"
			// part.
			var prefix = testPrefix == null ? string.Empty : string.Format("{0}-", testPrefix);
			return string.Format("{0}{1}-{2}", prefix, TestTitle, testName);
		}
		#endregion
	}
}
