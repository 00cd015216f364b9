/*
 * Turns a raw record of type 18 into typed field objects and checks it against record-level rules.
 * The constructors set the record type, and the byte constructor also stores the input as Data.
 * Refine maps each raw field to a field class chosen by its field number. Test runs the base
 * checks, then the field-count and presence rules, and then the value-dependent tests. Each test
 * adds its result either to the record's Results or to the Results of the information item it
 * checks. The XmlInclude list names the concrete field types, so XmlSerializer can write and read
 * the record's mixed field collection.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18
{
    using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Serialization;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18.Fields;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
	using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

	/// <summary>
	/// Dna Data
	/// </summary>
	[XmlInclude(typeof(Field_18_015_DPD_An2011))]
	[XmlInclude(typeof(Info_XX_001_LEN_2011))]
	[XmlInclude(typeof(Info_XX_002_IDC_2011))]
	[XmlInclude(typeof(Field_18_003_DLS_An2011))]
	[XmlInclude(typeof(Info_XX_004_SRC_2011))]
	[XmlInclude(typeof(Info_18_005_NAL_2011))]
	[XmlInclude(typeof(Field_18_006_SDI_An2011))]
	[XmlInclude(typeof(Info_18_007_COPR_2011))]
	[XmlInclude(typeof(Info_18_008_VRS_2011))]
	[XmlInclude(typeof(Field_18_009_PED_An2011))]
	[XmlInclude(typeof(Field_18_010_STY_An2011))]
	[XmlInclude(typeof(Field_18_011_STI_An2011))]
	[XmlInclude(typeof(Info_18_012_SCM_2011))]
	[XmlInclude(typeof(Field_18_013_SCD_An2011))]
	[XmlInclude(typeof(Field_18_014_PSD_An2011))]
	[XmlInclude(typeof(Field_18_016_STR_An2011))]
	[XmlInclude(typeof(Field_18_017_DMD_An2011))]
	[XmlInclude(typeof(Field_18_018_UDP_2011))]
	[XmlInclude(typeof(Field_18_019_EPD_An2011))]
	[XmlInclude(typeof(Info_18_020_DGD_2011))]
	[XmlInclude(typeof(Field_18_021_GAP_An2011))]
	[XmlInclude(typeof(Info_18_022_COM_2011))]
	[XmlInclude(typeof(Field_18_023_EPL_An2011))]
	[XmlInclude(typeof(Field_XX_902_ANN_An2011))]
	[XmlInclude(typeof(Info_XX_993_SAN_2011))]
	[XmlInclude(typeof(Field_XX_995_An2011))]
	[XmlInclude(typeof(Field_XX_998_An2011))]
	[XmlInclude(typeof(Library_AN.Fields.UserDefinedTaggedField))]
	[XmlInclude(typeof(Classes.Traditional.Reserved))]
	public partial class Type18 : Library_AN.Records.TaggedRecord
	{
		/// <summary>
		/// Sets the description and the record type. Refine passes RecordType or RecordTypeNumber
		/// to the shared XX field descriptions, and FieldsNotPresent puts RecordType into its test
		/// names, so both values feed later steps.
		/// </summary>
		public Type18()
		{
			Description = "DNA data";
			// The chained assignment gives RecordTypeNumber and RecordType the same value, 18.
			RecordType = RecordTypeNumber = 18;
		}

		/// <summary>
		/// Chains to the parameterless constructor so the description and record type are set
		/// before the bytes are assigned to Data.
		/// </summary>
		public Type18(byte[] input) : this()
		{
			Data = input;
		}

		/// <summary>
		/// Compares two items of the first field 17. The item at (0, 3) is the beginning position
		/// and the item at (0, 2) is the segment proportion. It passes both, with their
		/// descriptions, the value 1 and two false flags, to CondVcValueCompare. The outcome is
		/// stored on the beginning-position item, not on the record's Results.
		/// </summary>
		public virtual void AddTest_18_017_BEP_GT_BSP()
		{
			// GetAllFieldsByNumber returns every field numbered 17, and FirstOrDefault keeps the
			// first one, or null if there is none, so only one occurrence is checked.
			Library_AN.Fields.TaggedField field_17 = (Library_AN.Fields.TaggedField)GetAllFieldsByNumber<Library_AN.Fields.TraditionalField>(17).FirstOrDefault();
			if (field_17 == null) return;

			Classes.Traditional.Tagged.InformationItem beginningPosition = field_17.GetInformationItemAt<InformationItem>(0, 3);
			// If field 17 or its beginning-position item is missing, no test result is added at
			// all.
			if (beginningPosition == null) return;

			Classes.Traditional.Tagged.InformationItem segmentProportion = field_17.GetInformationItemAt<InformationItem>(0, 2);
			Info_18_017_BEP_2011 beginningPositionInfo = new Info_18_017_BEP_2011();
			Info_18_017_BSP_2011 segmentProportionInfo = new Info_18_017_BSP_2011();

			// The test name comes from the beginning-position description, using the format label
			// "Value-Dependent".
			string testName = beginningPositionInfo.TestNameFormat("Value-Dependent");
			Library_AN.Conditionals.CondVcValueCompare comparisonValueGeTest = new CondVcValueCompare((Library_AN.Values.IHasValueDescription)beginningPosition, beginningPositionInfo, (Library_AN.Values.IHasValueDescription)segmentProportion, segmentProportionInfo, 1, false, false);
			beginningPosition.Results.Add(Library.ConditionalTests.TestConditional(testName, comparisonValueGeTest));
		}

		/// <summary>
		/// Takes item (0, 0) of the first field 6 and hands it to the record tester with the
		/// Equals("1") test and field 7 under the tag "COPR". The tester pairs that value condition
		/// with the presence of field 7.
		/// </summary>
		public virtual void AddTest_Conditional_18_006_18_007()
		{
			Info_18_006_DSD_2011 sampleDateInfo = new Info_18_006_DSD_2011();
			ValueTest isOne = new Equals("1");
			Library_AN.Fields.TraditionalField field6 = this.GetFirstOccurrenceByNumber<Library_AN.Fields.TraditionalField>(6);
			// When field 6 is absent, sampleDate is null and is still passed on, so the tester has
			// to handle a missing item.
			Classes.Traditional.Tagged.InformationItem sampleDate = (field6 == null) ? null : field6.GetInformationItemAt<InformationItem>(0, 0);

			//== 1 -> has value
			Classes.Traditional.TraditionalCts.RecordLevelTester.AddTestCondValueConstraintThenFieldPresent(this, sampleDate, sampleDateInfo, isOne, 7, "COPR");
		}

		/// <summary>
		/// Uses the same field 6 item and Equals("1") test as AddTest_Conditional_18_006_18_007.
		/// The argument order is reversed, though: the presence of field 8 ("VRS") comes first and
		/// the value constraint second.
		/// </summary>
		public virtual void AddTest_Conditional_18_008_18_006()
		{
			Library_AN.Fields.TraditionalField field6 = this.GetFirstOccurrenceByNumber<Library_AN.Fields.TraditionalField>(6);
			Classes.Traditional.Tagged.InformationItem sampleDate = (field6 == null) ? null : field6.GetInformationItemAt<InformationItem>(0, 0);

			Info_18_006_DSD_2011 sampleDateInfo = new Info_18_006_DSD_2011();
			ValueTest isOne = new Equals("1");

			//== 1 -> has value
			Classes.Traditional.TraditionalCts.RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(this,
					8, "VRS", sampleDate, sampleDateInfo, isOne);
		}

		/// <summary>
		/// Pairs the presence of field 21 ("GAP") with a HasValue test on the first field 20. When
		/// field 20 is absent, dgd is null and is passed on unchanged.
		/// </summary>
		public virtual void AddTest_Conditional_18_021()
		{
			//--------------------------------------------------------
			ValueTaggedField dgd = this.GetFirstOccurrenceByNumber<ValueTaggedField>(20);
			Info_18_020_DGD_2011 dgdInfo = new Info_18_020_DGD_2011();

			Classes.Traditional.TraditionalCts.RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(this,
				21, //GAP
				"GAP", dgd, dgdInfo, new HasValue());
		}

		/// <summary>
		/// Gathers the subfields of the first field 11 once and reuses them for five checks. Each
		/// check pairs the presence of a later field with a required field 11 value: 16 with "0",
		/// 17 with "1", 18 with "4", 19 with "2" and 23 with "3". For example, a record that has
		/// field 17 is checked for a field 11 value equal to "1". The three trailing flags are the
		/// same in every call.
		/// </summary>
		public virtual void AddTest_Conditional_DependsOn_18_011()
		{
			Library_AN.Fields.TaggedField field11 = this.GetFirstOccurrenceByNumber<Library_AN.Fields.TaggedField>(11);
			// subFields is null when field 11 is absent, and that null goes to all five tester
			// calls.
			List<Library_AN.Values.IHasValueDescription> subFields = (field11 == null) ? null : field11.GetSubFields<Library_AN.Values.IHasValueDescription>();
			Info_18_011_STI_2011 field11Info = new Info_18_011_STI_2011();

			//--------------------------------------------------------
			Classes.Traditional.TraditionalCts.RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(this,
				16,
				"STR", subFields, field11Info, new Equals("0"), false, false, true);

			//--------------------------------------------------------
			Classes.Traditional.TraditionalCts.RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(this,
				17,
				"DMD", subFields, field11Info, new Equals("1"), false, false, true);

			//--------------------------------------------------------
			Classes.Traditional.TraditionalCts.RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(this,
				18,
				"UDP", subFields, field11Info, new Equals("4"), false, false, true);

			//--------------------------------------------------------
			Classes.Traditional.TraditionalCts.RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(this,
				19,
				"EPD", subFields, field11Info, new Equals("2"), false, false, true);

			//--------------------------------------------------------
			Classes.Traditional.TraditionalCts.RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(this,
				23,
				"EPL", subFields, field11Info, new Equals("3"), false, false, true);
		}

		/// <summary>
		/// Chooses the class for a raw field by its number alone. Numbers 1 to 23, 902, 993, 995
		/// and 998 each get a dedicated field class or a ValueTaggedField with its own description.
		/// The ranges 24-199, 903-992 and 996-997, plus 901, 994 and 999, become Reserved, and
		/// 200-900 become UserDefinedTaggedField. For example, 150 becomes Reserved, 250 becomes
		/// user-defined, and 0 or 1000 fall through to UndefinedTaggedField.
		/// </summary>
		public override Library_AN.Fields.TaggedField Refine(Library_AN.Fields.TaggedField field)
		{
			// A null input returns a new UndefinedTaggedField built without a source field, rather
			// than throwing.
			if (field == null) return new Library_AN.Fields.UndefinedTaggedField();
			Library_AN.Fields.TaggedField taggedField;

			// Field 1 passes RecordType to its description, while fields 2, 4 and 993 pass
			// RecordTypeNumber. The constructors set both to 18.
			if (field.FieldNumber == 1) taggedField = new Classes.Traditional.Tagged.ValueTaggedField(field, new Info_XX_001_LEN_2011(RecordType));
			else if (field.FieldNumber == 2) taggedField = new Classes.Traditional.Tagged.ValueTaggedField(field, new Info_XX_002_IDC_2011(this.RecordTypeNumber));
			else if (field.FieldNumber == 3) taggedField = new Field_18_003_DLS_An2011(field);
			else if (field.FieldNumber == 4) taggedField = new Classes.Traditional.Tagged.ValueTaggedField(field, new Info_XX_004_SRC_2011(this.RecordTypeNumber));
			else if (field.FieldNumber == 5) taggedField = new Classes.Traditional.Tagged.ValueTaggedField(field, new Info_18_005_NAL_2011());
			else if (field.FieldNumber == 6) taggedField = new Field_18_006_SDI_An2011(field);
			else if (field.FieldNumber == 7) taggedField = new Classes.Traditional.Tagged.ValueTaggedField(field, new Info_18_007_COPR_2011());
			else if (field.FieldNumber == 8) taggedField = new Classes.Traditional.Tagged.ValueTaggedField(field, new Info_18_008_VRS_2011());
			else if (field.FieldNumber == 9) taggedField = new Field_18_009_PED_An2011(field);
			else if (field.FieldNumber == 10) taggedField = new Field_18_010_STY_An2011(field);
			else if (field.FieldNumber == 11) taggedField = new Field_18_011_STI_An2011(field);
			else if (field.FieldNumber == 12) taggedField = new Classes.Traditional.Tagged.ValueTaggedField(field, new Info_18_012_SCM_2011());
			else if (field.FieldNumber == 13) taggedField = new Field_18_013_SCD_An2011(field);
			else if (field.FieldNumber == 14) taggedField = new Field_18_014_PSD_An2011(field);
			else if (field.FieldNumber == 15) taggedField = new Field_18_015_DPD_An2011(field);
			else if (field.FieldNumber == 16) taggedField = new Field_18_016_STR_An2011(field);
			else if (field.FieldNumber == 17) taggedField = new Field_18_017_DMD_An2011(field);
			else if (field.FieldNumber == 18) taggedField = new Field_18_018_UDP_2011(field);
			else if (field.FieldNumber == 19) taggedField = new Field_18_019_EPD_An2011(field);
			else if (field.FieldNumber == 20) taggedField = new Classes.Traditional.Tagged.ValueTaggedField(field, new Info_18_020_DGD_2011());
			else if (field.FieldNumber == 21) taggedField = new Field_18_021_GAP_An2011(field);
			else if (field.FieldNumber == 22) taggedField = new Classes.Traditional.Tagged.ValueTaggedField(field, new Info_18_022_COM_2011());
			else if (field.FieldNumber == 23) taggedField = new Field_18_023_EPL_An2011(field);
			else if (field.FieldNumber >= 24 && field.FieldNumber <= 199) taggedField = new Classes.Traditional.Reserved(field);
			else if (field.FieldNumber >= 200 && field.FieldNumber <= 900) taggedField = new Library_AN.Fields.UserDefinedTaggedField(field);
			else if (field.FieldNumber == 901) taggedField = new Classes.Traditional.Reserved(field);
			else if (field.FieldNumber == 902) taggedField = new Field_XX_902_ANN_An2011(field);
			else if (field.FieldNumber >= 903 && field.FieldNumber <= 992) taggedField = new Classes.Traditional.Reserved(field);
			else if (field.FieldNumber == 993) taggedField = new Classes.Traditional.Tagged.ValueTaggedField(field, new Info_XX_993_SAN_2011(this.RecordTypeNumber));
			else if (field.FieldNumber == 994) taggedField = new Classes.Traditional.Reserved(field);
			else if (field.FieldNumber == 995) taggedField = new Field_XX_995_An2011(field);
			else if (field.FieldNumber >= 996 && field.FieldNumber <= 997) taggedField = new Classes.Traditional.Reserved(field);
			else if (field.FieldNumber == 998) taggedField = new Field_XX_998_An2011(field);
			else if (field.FieldNumber == 999) taggedField = new Classes.Traditional.Reserved(field);
			else taggedField = new Library_AN.Fields.UndefinedTaggedField(field);
			return taggedField;
		}

		/// <summary>
		/// Runs base.Test first, then the mandatory-field and occurrence checks, the header-length
		/// check, the not-present checks, and finally the value-dependent tests. Each step only
		/// adds results, so a failure in one step does not skip the ones after it.
		/// </summary>
		public override void Test()
		{
			base.Test();

			MandatoryFields();
			FieldOccurrences();

			//--------------------------------------------------------
			// Field 1 == Len
			Classes.Traditional.TraditionalCts.RecordLevelTester.AddTestTaggedRecordHeaderEqLength(this, "Field001EqualsRecordLength");

			FieldsNotPresent();
			AddTest_18_017_BEP_GT_BSP();
			AddTest_Conditional_18_006_18_007();
			AddTest_Conditional_18_008_18_006();
			AddTest_Conditional_DependsOn_18_011();
			AddTest_Conditional_18_021();
		}

		/// <summary>
		/// Builds three number lists and passes them to the shared FieldOccurrences tester. The
		/// single-occurrence list is built from the same calls as MandatoryFields uses. The
		/// userDefinedTags list holds exactly the numbers that Refine turns into Reserved, and
		/// notPermitted holds 7-9, 12, 16-23, 902, 993, 995 and 998. Fields 200-900 appear in none
		/// of the three lists.
		/// </summary>
		protected virtual void FieldOccurrences()
		{
			//Singleton Field : 1-6, 10, 11, 13, 14, 15
			List<uint> limitToOnceOnly = ListUtilities.GetListFromRange(1, 6);
			limitToOnceOnly.Add(10);
			limitToOnceOnly.Add(11);
			limitToOnceOnly.AddRange(ListUtilities.GetListFromRange(13, 15));

			List<uint> userDefinedTags = ListUtilities.GetListFromRange(24, 199);
			userDefinedTags.Add(901);
			userDefinedTags.AddRange(ListUtilities.GetListFromRange(903, 992));
			userDefinedTags.Add(994);
			userDefinedTags.Add(996);
			userDefinedTags.Add(997);
			userDefinedTags.Add(999);

			//Optional: 7, 8, 9, 12, 16-23
			List<uint> notPermitted = ListUtilities.GetListFromRange(7, 9);
			notPermitted.Add(12);
			notPermitted.AddRange(ListUtilities.GetListFromRange(16, 23));
			notPermitted.Add(902);
			notPermitted.Add(993);
			notPermitted.Add(995);
			notPermitted.Add(998);

			Classes.Traditional.TraditionalCts.RecordLevelTester.FieldOccurrences(this, userDefinedTags, limitToOnceOnly, notPermitted);
		}

		/// <summary>
		/// Adds one result each for fields 996, 997 and 999. The test names are built from
		/// RecordType, so for this record they read "Type18-Field996NotPresent",
		/// "Type18-Field997NotPresent" and "Type18-Field999NotPresent".
		/// </summary>
		protected virtual void FieldsNotPresent()
		{
			Results.Add(Classes.Traditional.TraditionalCts.RecordLevelTester.CommonFieldNotPresent(this.TaggedFields, 996,
					$"Type{RecordType}-Field996NotPresent"));

			Results.Add(Classes.Traditional.TraditionalCts.RecordLevelTester.CommonFieldNotPresent(this.TaggedFields, 997,
					$"Type{RecordType}-Field997NotPresent"));

			Results.Add(Classes.Traditional.TraditionalCts.RecordLevelTester.CommonFieldNotPresent(this.TaggedFields, 999,
					$"Type{RecordType}-Field999NotPresent"));
		}

		/// <summary>
		/// Marks fields 1-6, 10, 11 and 13-15 as required, and the shared tester reports any of
		/// them that is missing. If this list changes, the single-occurrence list in
		/// FieldOccurrences should be kept in step with it, because the two are built from the same
		/// calls.
		/// </summary>
		protected virtual void MandatoryFields()
		{
			List<uint> mandatoryFields = ListUtilities.GetListFromRange(1, 6);
			mandatoryFields.Add(10);
			mandatoryFields.Add(11);
			mandatoryFields.AddRange(ListUtilities.GetListFromRange(13, 15));

			Classes.Traditional.TraditionalCts.RecordLevelTester.MandatoryFieldsPresent(this, mandatoryFields);
		}
	}
}
