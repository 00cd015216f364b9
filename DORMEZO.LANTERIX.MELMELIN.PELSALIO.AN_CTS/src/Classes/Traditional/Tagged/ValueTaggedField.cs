/*
 * Represents a tagged field whose content is one value in a single subfield and information item,
 * and checks that value against its ValueDescriptions. Test runs the inherited checks and a count
 * check, stops when the field lacks the one-by-one shape, then appends character-type,
 * character-count, control-character and value results to Results. The value is read from the
 * first subfield's first information item and decoded with SpecifiedCharacterEncoding, which the
 * length, number and whitespace helpers reuse. Constructors either start with empty lists or take
 * over the lists and identity of an existing TaggedField.
 */
using ValueTests = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using ResultListFormatter = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats.ResultListFormatter;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged {

	[XmlInclude(typeof(SubField))]
	public class ValueTaggedField : TaggedField, IHasValueDescription {

		#region Methods
		public override void Test() {
			base.Test();

			// Runs before the shape check, so a field with the wrong layout still gets this count
			// result.
			TraditionalCts.FieldLevelTester.AddTestSingleSubfieldAndInfoItemCounts(this);
			// Later steps read SubFields[0].InformationItems[0] through RawBytes, so they run only
			// when ProperShape reports the one-by-one layout.
			if (!ProperShape) {
				return;
			}
			TraditionalCts.ValueContainerTester.AddTestLeadingZeros(this);
			Results.Add(TestCharType());
			Results.Add(TestCharCount());
			TraditionalCts.ValueContainerTester.AddCtrlCharTest(this);
			// Once the shape check passes, ValueDescriptions and its ValueConstraints must both be
			// set.
			if (!(ValueDescriptions.ValueConstraints.ValueTest is ValueTests.Complex)) {
				Results.Add(TestValue());
			}
		}
		#endregion Methods

		#region Properties and Attributes
		public virtual ValueDescriptions ValueDescriptions { get; set; }

		public override bool ProperShape {
			// Delegates the one subfield, one information item check to the field-level tester;
			// Test uses it as its gate.
			get { return TraditionalCts.FieldLevelTester.ProperShape_Is1x1(this); }
		}

		public byte[] RawBytes {
			get {
				var rtn = new byte[0];
				// Empty array only when SubFields or the first subfield's InformationItems is
				// null; otherwise index 0 is read directly, so at least one subfield and one item
				// must exist.
				return SubFields == null ? rtn : SubFields[0].InformationItems == null ? rtn : SubFields[0].InformationItems[0].Data;
			}
		}

		public bool HasLeadingOrTrailingWhiteSpace {
			// Decodes with whitespace preserved and compares to the trimmed text, e.g. "A " gives
			// true.
			get { return GetValueString(true) != GetValueString(true).Trim(); }
		}

		public bool HasValue {
			get { return GetValueLength() != 0; }
		}

		public bool ValueContainsNoLeadingZeroNumbers {
			get { return new RegExDataFormatTests().TestContainsNoLeadingZeroNumbers(GetValueString()); }
		}

		/// <summary>
		/// Exposes the inherited SpecifiedCharacterEncoding through the IHasValue interface.
		/// </summary>
		CharacterEncoding.eCharacterEncoding IHasValue.SpecifiedCharacterEncoding {
			get { return SpecifiedCharacterEncoding; }
		}
		#endregion Properties and Attributes

		#region Constructors
		public ValueTaggedField() : base() {
			// Description, condition code and mnemonic are copied only when ValueDescriptions is
			// already non-null here; the structure and empty lists are set in every case.
			if(ValueDescriptions != null) {
				ContentDescription = ValueDescriptions.ContentDescription;
				CondCode = ValueDescriptions.CondCode;
				Mnemonic = ValueDescriptions.Mnemonic;
			}
			Structure = eFieldStructure.SingleInformationItem;
			FieldNumberRaw = new List<byte>();
			RecordTypeRaw = new List<byte>();
			Results = new List<Result>();
			SubFields = new List<SubField>();
		}

		/// <summary>
		/// Chains to the parameterless constructor so SubFields exists before anything is added.
		/// </summary>
		public ValueTaggedField(SubField sf) : this() {
			SubFields.Add(sf);
		}

		public ValueTaggedField(IEnumerable<SubField> sfList) : this() {
			SubFields.AddRange(sfList);
		}

		/// <summary>
		/// Takes the base field's record type, field number, raw lists, subfields, results and
		/// Guid, replacing the empty lists set by this().
		/// </summary>
		public ValueTaggedField(TaggedField baseField) : this() {
			RecordType = baseField.RecordType;
			FieldNumber = baseField.FieldNumber;
			FieldNumberRaw = baseField.FieldNumberRaw;
			RecordTypeRaw = baseField.RecordTypeRaw;
			SubFields = baseField.SubFields;
			Results = baseField.Results;
			Guid = baseField.Guid;
		}
		/// <summary>
		/// Does not chain to this(): descriptions are set first and read at once, so
		/// valueDescriptions must be non-null; the empty lists assigned next are then replaced by
		/// the base field's values.
		/// </summary>
		public ValueTaggedField(TaggedField baseField, ValueDescriptions valueDescriptions) {
			ValueDescriptions = valueDescriptions;
			ContentDescription = ValueDescriptions.ContentDescription;
			CondCode = ValueDescriptions.CondCode;
			Mnemonic = ValueDescriptions.Mnemonic;
			Structure = eFieldStructure.SingleInformationItem;
			FieldNumberRaw = new List<byte>();
			RecordTypeRaw = new List<byte>();
			Results = new List<Result>();
			SubFields = new List<SubField>();
			RecordType = baseField.RecordType;
			FieldNumber = baseField.FieldNumber;
			FieldNumberRaw = baseField.FieldNumberRaw;
			RecordTypeRaw = baseField.RecordTypeRaw;
			SubFields = baseField.SubFields;
			Results = baseField.Results;
			Guid = baseField.Guid;
		}
		#endregion

		#region Value methods
		public virtual Result TestValue() {
			return TraditionalCts.ValueContainerTester.TestValue(this);
		}

		public virtual Result TestCharType() {
			return TraditionalCts.ValueContainerTester.TestCharType(this);
		}

		public virtual Result TestCharCount() {
			return TraditionalCts.ValueContainerTester.TestCharCount(this);
		}

		/// <summary>
		/// Virtual, so derived fields can change how the value text is produced; every helper below
		/// goes through it.
		/// </summary>
		public virtual string GetValueString(bool allowWhiteSpace = true) {
			string rtn;
			new ValueEncoder().EncodedBytesToString(RawBytes, SpecifiedCharacterEncoding, out rtn);
			return rtn;
		}

		public uint GetValueLength(bool preserveWhiteSpace = false) {
			var rtn = GetValueString(preserveWhiteSpace);
			// Counts chars of the decoded string, 0 for null or empty.
			return (uint)(string.IsNullOrEmpty(rtn) ? 0 : rtn.Length);
		}

		public bool GetValueUint(out uint uintValue, bool preserveWhiteSpace = false) {
			var s = GetValueString(preserveWhiteSpace);
			// E.g. "042" parses to 42 and returns true, while "4.2" returns false.
			return uint.TryParse(s, out uintValue);
		}

		public bool GetValueDouble(out double doubleValue, bool preserveWhiteSpace = false) {
			var s = GetValueString(preserveWhiteSpace);
			return double.TryParse(s, out doubleValue);
		}
		#endregion

		public override string ToString() {
            var sb = new StringBuilder();
            sb.AppendLine(Title);
            sb.AppendLine(Library.StringFormats.StringMarkup.SoftBreak);
			// Field number 999 gets no subfield listing; its title and field-level results are
			// still printed.
			if (FieldNumber != 999) {
				foreach (var sf in SubFields.ToList()) {
					sb.AppendLine(sf.ToString());
				}
			}
			// Prints all results, not only errors, under the Field Level label, between two soft
			// breaks.
			sb.AppendLine(new ResultListFormatter().PrintResults(Results, false, "Field Level"));
			sb.AppendLine(Library.StringFormats.StringMarkup.SoftBreak);
			return sb.ToString();
		}
	}
}
