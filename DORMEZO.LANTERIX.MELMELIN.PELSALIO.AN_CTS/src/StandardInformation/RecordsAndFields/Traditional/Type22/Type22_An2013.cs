/*
 * Models a 2013-edition Type 22 tagged record: it turns each generic tagged field into a typed
 * field object chosen by field number, then runs the record's conformance tests. Refine gives each
 * field a specific field class, a ValueTaggedField paired with a value description, Reserved for
 * reserved numbers, or UndefinedTaggedField for anything else. Test adds its checks to Results
 * after the base checks: field occurrence rules, header length, field 999 position, data hash and
 * three conditional rules. The reserved ranges in Refine and in FieldOccurrences must be kept in
 * step.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type22;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type22.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type22 {
	/// <summary>
	/// Registers derived field and value-description types with XmlSerializer so records whose
	/// fields are held as base types can be written and read back.
	/// </summary>
	[XmlInclude(typeof(Info_22_999_DATA_2013))]
	[XmlInclude(typeof(Field_XX_903_An2011))]
	[XmlInclude(typeof(Info_XX_001_LEN_2011))]
	[XmlInclude(typeof(Info_XX_001_LEN_2013))]
	[XmlInclude(typeof(Info_XX_002_IDC_2011))]
	[XmlInclude(typeof(Field_22_003_ICD_An2013))]
	[XmlInclude(typeof(Info_XX_004_SRC_2011))]
	[XmlInclude(typeof(Field_22_005_ICDR_An2013))]
	[XmlInclude(typeof(Info_22_006_BIC_2013))]
	[XmlInclude(typeof(Info_22_020_COM_2013))]
	[XmlInclude(typeof(Field_XX_046_An2013))]
	[XmlInclude(typeof(Info_XX_047_CON_2013))]
	[XmlInclude(typeof(Info_22_101_ITYP_2013))]
	[XmlInclude(typeof(Info_22_102_IFMT_2013))]
	[XmlInclude(typeof(Field_22_103_DRID_An2013))]
	[XmlInclude(typeof(Field_XX_902_ANN_An2013))]
	[XmlInclude(typeof(Field_XX_998_An2011))]
	[XmlInclude(typeof(Field_XX_904_An2011))]
	[XmlInclude(typeof(Info_XX_992_T2C_2013))]
	[XmlInclude(typeof(Info_XX_993_SAN_2011))]
	[XmlInclude(typeof(Info_XX_994_EFR_2013))]
	[XmlInclude(typeof(Field_XX_995_An2011))]
	[XmlInclude(typeof(Info_XX_996_HAS_2011))]
	[XmlInclude(typeof(Field_XX_997_An2011))]
	[XmlInclude(typeof(Reserved))]
	[XmlInclude(typeof(UserDefinedTaggedField))]
	public class Type22_An2013 : TaggedRecord {
		#region Constructors and Destructor

		/// <summary>
		/// Both RecordType and RecordTypeNumber become 22 here, before any call to Refine, because
		/// several descriptions built in Refine take one of them as an argument.
		/// </summary>
		public Type22_An2013() {
			Description = "Non-photographic imagery data record";
			RecordType = RecordTypeNumber = 22;
		}


		/// <summary>
		/// Chains to the parameterless constructor so the description and type numbers are already
		/// set when the raw bytes are stored in Data.
		/// </summary>
		public Type22_An2013(byte[] input) : this() { Data = input; }

		#endregion


		#region Public Methods

		/// <summary>
		/// A null field yields an empty UndefinedTaggedField instead of an exception. Numbers not
		/// matched by any branch fall to UndefinedTaggedField; for example field 150 becomes
		/// Reserved, while field 250 lies in the unhandled gap 200 to 900 and becomes
		/// UndefinedTaggedField.
		/// </summary>
		public override TaggedField Refine(TaggedField field) {
			if (field == null) return new Library_AN.Fields.UndefinedTaggedField();
			TaggedField tf;


			// Shared XX descriptions for fields 1, 2, 4, 992, 993, 994 and 996 receive the record
			// type number, so checks common to many record types are built for type 22.
			if (field.FieldNumber == 1) {
				tf = new ValueTaggedField(field,
					new Info_XX_001_LEN_2013(
						this.RecordTypeNumber));
			}
			else if (field.FieldNumber == 2) {
				tf = new ValueTaggedField(field,
					new Info_XX_002_IDC_2011(
						this.RecordTypeNumber));
			}
			else if (field.FieldNumber == 3) {
				tf = new Field_22_003_ICD_An2013(field);
			}
			else if (field.FieldNumber == 4) {
				tf = new ValueTaggedField(field,
					new Info_XX_004_SRC_2011(RecordTypeNumber));
			}
			else if (field.FieldNumber == 5) {
				tf = new Field_22_005_ICDR_An2013(field);
			}
			else if (field.FieldNumber == 6) {
				tf = new ValueTaggedField(field,
					new Info_22_006_BIC_2013());
			}
			else if (field.FieldNumber >= 7 &&
			         field.FieldNumber <= 19) {
				// The reserved spans 7 to 19, 21 to 45, 48 to 100, 104 to 199, 901 and 905 to 991
				// repeat the resv list in FieldOccurrences; changing one without the other makes
				// refinement and occurrence checks disagree.
				tf = new Reserved(field);
			}
			else if (field.FieldNumber == 20) {
				tf = new ValueTaggedField(field,
					new Info_22_020_COM_2013());
			}
			else if (field.FieldNumber >= 21 &&
			         field.FieldNumber <= 45) {
				tf = new Reserved(field);
			}
			else if (field.FieldNumber == 46) {
				tf = new Field_XX_046_An2013(field);
			}
			else if (field.FieldNumber == 47) {
				// Field 47 is built from RecordType rather than RecordTypeNumber; the constructor
				// sets both to 22, so the two agree unless one is changed later.
				tf = new ValueTaggedField(field,
					new Info_XX_047_CON_2013(
						this.RecordType));
			}
			else if (field.FieldNumber >= 48 &&
			         field.FieldNumber <= 100) {
				tf = new Reserved(field);
			}
			else if (field.FieldNumber == 101) {
				tf = new ValueTaggedField(field,
					new Info_22_101_ITYP_2013());
			}
			else if (field.FieldNumber == 102) {
				tf = new ValueTaggedField(field,
					new Info_22_102_IFMT_2013());
			}
			else if (field.FieldNumber == 103) {
				tf = new Field_22_103_DRID_An2013(field);
			}
			else if (field.FieldNumber >= 104 &&
			         field.FieldNumber <= 199) {
				tf = new Reserved(field);
			}
			else if (field.FieldNumber == 901) {
				// 901 is reserved on its own, unlike 200 to 900, which have no branch and become
				// undefined.
				tf = new Reserved(field);
			}
			else if (field.FieldNumber == 902) {
				tf = new Field_XX_902_ANN_An2013(field);
			}
			else if (field.FieldNumber == 903) {
				tf = new Field_XX_903_An2011(field);
			}
			else if (field.FieldNumber == 904) {
				tf = new Field_XX_904_An2011(field);
			}
			else if (field.FieldNumber >= 905 &&
			         field.FieldNumber <= 991) {
				tf = new Reserved(field);
			}
			else if (field.FieldNumber == 992) {
				tf = new ValueTaggedField(field,
					new Info_XX_992_T2C_2013(this.RecordTypeNumber));
			}
			else if (field.FieldNumber == 993) {
				tf = new ValueTaggedField(field,
					new Info_XX_993_SAN_2011(RecordTypeNumber));
			}
			else if (field.FieldNumber == 994) {
				tf = new ValueTaggedField(field,
					new Info_XX_994_EFR_2013(
						this.RecordTypeNumber));
			}
			else if (field.FieldNumber == 995) {
				// Field_XX_995_An2011 is in the XmlInclude list above, so XmlSerializer
				// recognises it as a derived type.
				tf = new Field_XX_995_An2011(field);
			}
			else if (field.FieldNumber == 996) {
				tf = new ValueTaggedField(field,
					new Info_XX_996_HAS_2011(RecordTypeNumber));
			}
			else if (field.FieldNumber == 997) {
				tf = new Field_XX_997_An2011(field);
			}
			else if (field.FieldNumber == 998) {
				tf = new Field_XX_998_An2011(field);
			}
			else if (field.FieldNumber == 999) {
				tf = new ValueTaggedField(field,
					new Info_22_999_DATA_2013());
			}
			else tf = new UndefinedTaggedField(field);
			return tf;
		}

		/// <summary>
		/// Base record tests run first, then the Type 22 checks; every result goes into Results in
		/// the order it is added.
		/// </summary>
		public override void Test() {
			base.Test();
			FieldOccurrences();
			RecordLevelTester.AddTestTaggedRecordHeaderEqLength(this,
				"Field001EqualsRecordLength");
			// Requires field 999 to be the record's last field.
			FieldLevelTester.Field999Last(this);
			// Compares the record's data field, described by a fresh Info_22_999_DATA_2013,
			// against a hash check.
			RecordLevelTester.AddTestIsHashOfData(this,
				new Info_22_999_DATA_2013());
			AddTestConditionalIcdrIcd();
			AddTestConditionalHarc();
			AddTestConditionalEfrData();
		}

		#endregion


		#region Methods

		/// <summary>
		/// Builds presence conditions for fields 994 and 999 and combines them in one
		/// ConditionGroup with the flags false, true, false; the single resulting conditional test
		/// goes into Results.
		/// </summary>
		protected void AddTestConditionalEfrData() {
			var name = TestNameFormat("Conditional-EFT-DATA");
			var con1 = new CondFieldPresent(this, 12, 994, false);
			var con2 = new CondFieldPresent(this, 12, 999, false);
			var cg1 = new ConditionGroup(
				new List<Library.Interfaces.IConditional> {
					con1, con2
				}, false, true, false);
			Results.Add(ConditionalTests.TestConditional(name, cg1));
		}

		/// <summary>
		/// Tests that field 103 is present if and only if the group combining two value tests
		/// holds: field 6 equals "INTRAORAL" and field 101 equals "XRAY".
		/// </summary>
		protected void AddTestConditionalHarc() {
			var name = TestNameFormat("Conditional-DRID");
			// Only the first occurrence of each field is checked; if the field is absent or lacks
			// a value description, the as cast gives null and that null goes into CondValueTest.
			var valCheck6 = GetFirstOccurrenceByNumber<TraditionalField>(6) as IHasValueDescription;
			var valCheck101 = GetFirstOccurrenceByNumber<TraditionalField>(101) as IHasValueDescription;
			var cva1 =
				new CondValueTest(new Equals("INTRAORAL"), valCheck6, 12, 6, "BIC", false);
			var cva2 = new CondValueTest(new Equals("XRAY"), valCheck101,
				12, 101, "ITYP", false);
			var con1 = new CondFieldPresent(this, 12, 103, false);
			var cvg1 = new ConditionGroup(
				new List<Library.Interfaces.IConditional> {
					cva1, cva2
				}, true, false, false);
			Results.Add(ConditionalTests.TestIfAndOnlyIf(name, con1, cvg1));
		}

		/// <summary>
		/// One-way rule: if field 5 is present then field 3 must be; field 3 alone passes.
		/// </summary>
		protected void AddTestConditionalIcdrIcd() {
			var name = TestNameFormat("Conditional-ICDR-ICD");
			var con1 = new CondFieldPresent(this, 12, 5, false);
			var con2 = new CondFieldPresent(this, 12, 3, false);
			Results.Add(ConditionalTests.TestIfThen(name, con1, con2));
		}

		/// <summary>
		/// Splits field numbers into required, optional and reserved lists for the detailed
		/// occurrence test. The final call casts RecordLevelTester to RecordLevelTests_An2013, so
		/// any other tester type throws InvalidCastException.
		/// </summary>
		protected void FieldOccurrences() {
			var reqs = new List<uint> { 1, 2, 4, 101, 102 };
			var opts = new List<uint> { 3, 5, 6, 20, 46, 47, 103, 902, 903, 904, 992 };
			// The range from 993 to 999 adds the remaining trailer fields, including 999, to the
			// optional list.
			opts.AddRange(ListUtilities.GetListFromRange(993, 999));
			var resv = ListUtilities.GetListFromRange(7, 19);
			resv.AddRange(ListUtilities.GetListFromRange(21, 45));
			resv.AddRange(ListUtilities.GetListFromRange(48, 100));
			resv.AddRange(ListUtilities.GetListFromRange(104, 199));
			resv.Add(901);
			resv.AddRange(ListUtilities.GetListFromRange(905, 991));
			((RecordLevelTests_An2013)RecordLevelTester).FieldOccurrencesDetailed(this, reqs, opts, resv);
		}

		#endregion
	}
}
