/*
 * Builds the record model for record type 10 and checks it. A record is made empty or from raw
 * bytes, and the constructors fix RecordType at 10. Refine turns each parsed tagged field into a
 * typed wrapper chosen by its field number. It may also return Reserved, a user-defined field or
 * an InvalidFormat marker. The remaining overrides run when the base Test sequence calls them.
 * They register occurrence, conditional, value and image-metadata checks with the shared
 * TraditionalCts testers, or add results straight to Results, always passing the 2013 field
 * descriptions this record uses.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10
{

	// XmlSerializer can only write fields held under their base type if every concrete subclass
	// that may appear is listed here. Any new wrapper that Refine returns must also be added to
	// this list.
	[XmlInclude(typeof(Field_10_032_An2013))]
	[XmlInclude(typeof(Field_10_048_PID_An2013))]
	[XmlInclude(typeof(Field_10_046_An2013))]
	[XmlInclude(typeof(Field_10_045_An2011))]
	[XmlInclude(typeof(Info_10_003_IMT_2013))]
	[XmlInclude(typeof(Info_XX_004_SRC_2011))]
	[XmlInclude(typeof(Field_10_005_An2013))]
	[XmlInclude(typeof(Info_XX_006_HLL_2011))]
	[XmlInclude(typeof(Info_XX_007_VLL_2011))]
	[XmlInclude(typeof(Info_XX_008_SLC_2011))]
	[XmlInclude(typeof(Info_XX_009_THPS_2011))]
	[XmlInclude(typeof(Info_XX_010_TVPS_2011))]
	[XmlInclude(typeof(Info_10_011_CGA_2013))]
	[XmlInclude(typeof(Info_XX_YYY_CSP_2011))]
	[XmlInclude(typeof(Info_10_013_SAP_2011))]
	[XmlInclude(typeof(Field_10_014_An2013))]
	[XmlInclude(typeof(Field_10_015_An2011))]
	[XmlInclude(typeof(Info_XX_016_SHPS_2011))]
	[XmlInclude(typeof(Info_XX_017_SVPS_2011))]
	[XmlInclude(typeof(Field_10_018_An2011))]
	[XmlInclude(typeof(Field_10_019_An2011))]
	[XmlInclude(typeof(Info_10_020_POS_2013))]
	[XmlInclude(typeof(Info_10_021_POA_2011))]
	[XmlInclude(typeof(Info_10_022_PXS_2007))]
	[XmlInclude(typeof(Field_10_023_An2013))]
	[XmlInclude(typeof(Field_10_024_An2011))]
	[XmlInclude(typeof(Field_10_025_An2011))]
	[XmlInclude(typeof(Field_10_026_An2013))]
	[XmlInclude(typeof(Info_10_027_SEC_2011))]
	[XmlInclude(typeof(Field_10_028_An2013))]
	[XmlInclude(typeof(Field_10_029_An2013))]
	[XmlInclude(typeof(Info_XX_030_DMM_2011))]
	[XmlInclude(typeof(Info_10_031_TMC_2013))]
	[XmlInclude(typeof(Field_10_033_An2011))]
	[XmlInclude(typeof(Field_10_034_An2013))]
	[XmlInclude(typeof(Info_10_038_COM_2011))]
	[XmlInclude(typeof(Info_10_039_T10_2011))]
	[XmlInclude(typeof(Field_10_040_An2013))]
	[XmlInclude(typeof(Field_10_041_An2011))]
	[XmlInclude(typeof(Field_10_042_An2013))]
	[XmlInclude(typeof(Field_10_043_An2013))]
	[XmlInclude(typeof(Field_10_044_An2013))]
	[XmlInclude(typeof(InvalidFormat))]
	[XmlInclude(typeof(UserDefinedTaggedField))]
	[XmlInclude(typeof(Info_10_047_CON_2013))]
	[XmlInclude(typeof(Info_XX_001_LEN_2013))]
	[XmlInclude(typeof(Field_10_049_CID_An2013))]
	[XmlInclude(typeof(Field_10_050_VID_An2013))]
	[XmlInclude(typeof(Field_10_051_RSP_An2013))]
	[XmlInclude(typeof(Field_XX_902_ANN_An2013))]
	[XmlInclude(typeof(Field_XX_903_An2011))]
	[XmlInclude(typeof(Field_XX_904_An2011))]
	[XmlInclude(typeof(Info_XX_992_T2C_2013))]
	[XmlInclude(typeof(Info_XX_993_SAN_2011))]
	[XmlInclude(typeof(Field_XX_995_An2011))]
	[XmlInclude(typeof(Info_XX_996_HAS_2011))]
	[XmlInclude(typeof(Field_XX_997_An2011))]
	[XmlInclude(typeof(Field_XX_998_An2011))]
	[XmlInclude(typeof(Info_10_999_DATA_2011))]
	[XmlInclude(typeof(Reserved))]
	[XmlInclude(typeof(LegacyValueField))]
	[XmlInclude(typeof(Info_XX_002_IDC_2011))]
	public class Type10_An2013 : Type10
	{

		// RecordType is set here because Refine compares each field's record type to it and passes
		// it into the shared Info_XX descriptions.
		public Type10_An2013()
		{
			this.Description = "Photographic body part imagery (including face and SMT)";
			this.RecordType = 10;
		}

		// Chaining to this() sets Description and RecordType before the raw bytes are assigned to
		// Data.
		public Type10_An2013(byte[] input)
			: this()
		{
			this.Data = input;
		}

		#region Methods

		// Returns the typed replacement for one parsed field. When the number is known but the
		// record type differs, or the number is outside every mapped range, it returns an
		// InvalidFormat carrying the reasons instead.
		public override TaggedField Refine(TaggedField field)
		{
			// A field already marked InvalidFormat is passed through as is, so it keeps its
			// recorded reasons and is not wrapped again.
			if (field is Common.Fields.InvalidFormat) return field;
			TaggedField tf = null;
			// Some numbers pair a generic ValueTaggedField with an Info description; others have a
			// dedicated Field class. The Info_XX descriptions shared across record types take
			// RecordType so that they describe field 10.nnn.
			if (field.FieldNumber == 1) {
				tf = new ValueTaggedField(field, new Info_XX_001_LEN_2013(this.RecordType));
			} else if (field.FieldNumber == 2) {
				tf = new ValueTaggedField(field, new Info_XX_002_IDC_2011(this.RecordType));
			} else if (field.FieldNumber == 3) {
				tf = new ValueTaggedField(field, new Info_10_003_IMT_2013());
			} else if (field.FieldNumber == 4) {
				tf = new ValueTaggedField(field, new Info_XX_004_SRC_2011(this.RecordType));
			} else if (field.FieldNumber == 5) {
				tf = new Field_10_005_An2013(field);
			} else if (field.FieldNumber == 6) {
				tf = new ValueTaggedField(field, new Info_XX_006_HLL_2011(this.RecordType));
			} else if (field.FieldNumber == 7) {
				tf = new ValueTaggedField(field, new Info_XX_007_VLL_2011(this.RecordType));
			} else if (field.FieldNumber == 8) {
				tf = new ValueTaggedField(field, new Info_XX_008_SLC_2011(this.RecordType));
			} else if (field.FieldNumber == 9) {
				tf = new ValueTaggedField(field, new Info_XX_009_THPS_2011(this.RecordType));
			} else if (field.FieldNumber == 10) {
				tf = new ValueTaggedField(field, new Info_XX_010_TVPS_2011(this.RecordType));
			} else if (field.FieldNumber == 11) {
				tf = new ValueTaggedField(field, new Info_10_011_CGA_2013());
			} else if (field.FieldNumber == 12) {
				// Field 12 uses the shared CSP description, which is given the record type, the
				// field number and a mandatory condition explicitly.
				tf = new ValueTaggedField(field, new Info_XX_YYY_CSP_2011(RecordType, field.FieldNumber, eCondition.Mandatory));
			} else if (field.FieldNumber == 13) {
				tf = new ValueTaggedField(field, new Info_10_013_SAP_2011());
			} else if (field.FieldNumber == 14) {
				tf = new Field_10_014_An2013(field);
			} else if (field.FieldNumber == 15) {
				tf = new Field_10_015_An2011(field);
			} else if (field.FieldNumber == 16) {
				tf = new ValueTaggedField(field, new Info_XX_016_SHPS_2011(this.RecordType));
			} else if (field.FieldNumber == 17) {
				tf = new ValueTaggedField(field, new Info_XX_017_SVPS_2011(this.RecordType));
			} else if (field.FieldNumber == 18) {
				tf = new Field_10_018_An2011(field);
			} else if (field.FieldNumber == 19) {
				tf = new Field_10_019_An2011(field);
			} else if (field.FieldNumber == 20) {
				tf = new ValueTaggedField(field, new Info_10_020_POS_2013());
			} else if (field.FieldNumber == 21) {
				tf = new ValueTaggedField(field, new Info_10_021_POA_2011());
			} else if (field.FieldNumber == 22) {
				// Field 22 is wrapped as a LegacyValueField with the older description, and
				// FieldOccurrences passes it in its separate list.
				tf = new LegacyValueField(field, new Info_10_022_PXS_2007());
			} else if (field.FieldNumber == 23) {
				tf = new Field_10_023_An2013(field);
			} else if (field.FieldNumber == 24) {
				tf = new Field_10_024_An2011(field);
			} else if (field.FieldNumber == 25) {
				tf = new Field_10_025_An2011(field);
			} else if (field.FieldNumber == 26) {
				tf = new Field_10_026_An2013(field);
			} else if (field.FieldNumber == 27) {
				tf = new ValueTaggedField(field, new Info_10_027_SEC_2011());
			} else if (field.FieldNumber == 28) {
				tf = new Field_10_028_An2013(field);
			} else if (field.FieldNumber == 29) {
				tf = new Field_10_029_An2013(field);
			} else if (field.FieldNumber == 30) {
				tf = new ValueTaggedField(field, new Info_XX_030_DMM_2011(RecordType));
			} else if (field.FieldNumber == 31) {
				tf = new ValueTaggedField(field, new Info_10_031_TMC_2013());
			} else if (field.FieldNumber == 32) {
				tf = new Field_10_032_An2013(field);
			} else if (field.FieldNumber == 33) {
				tf = new Field_10_033_An2011(field);
			} else if (field.FieldNumber == 34) {
				tf = new Field_10_034_An2013(field);
			} else if (field.FieldNumber >= 35 && field.FieldNumber <= 37) {
				tf = new Reserved(field);
			} else if (field.FieldNumber == 38) {
				tf = new ValueTaggedField(field, new Info_10_038_COM_2011());
			} else if (field.FieldNumber == 39) {
				tf = new ValueTaggedField(field, new Info_10_039_T10_2011());
			} else if (field.FieldNumber == 40) {
				tf = new Field_10_040_An2013(field);
			} else if (field.FieldNumber == 41) {
				tf = new Field_10_041_An2011(field);
			} else if (field.FieldNumber == 42) {
				tf = new Field_10_042_An2013(field);
			} else if (field.FieldNumber == 43) {
				tf = new Field_10_043_An2013(field);
			} else if (field.FieldNumber == 44) {
				tf = new Field_10_044_An2013(field);
			} else if (field.FieldNumber == 45) {
				tf = new Field_10_045_An2011(field);
			} else if (field.FieldNumber == 46) {
				tf = new Field_10_046_An2013(field);
			} else if (field.FieldNumber == 47) {
				tf = new ValueTaggedField(field, new Info_10_047_CON_2013());
			} else if (field.FieldNumber == 48) {
				tf = new Field_10_048_PID_An2013(field);
			} else if (field.FieldNumber == 49) {
				tf = new Field_10_049_CID_An2013(field);
			} else if (field.FieldNumber == 50) {
				tf = new Field_10_050_VID_An2013(field);
			} else if (field.FieldNumber == 51) {
				tf = new Field_10_051_RSP_An2013(field);
			} else if (field.FieldNumber >= 52 && field.FieldNumber <= 199) {
				tf = new Reserved(field);
			} else if (field.FieldNumber >= 200 && field.FieldNumber <= 900) {
				tf = new UserDefinedTaggedField(field);
			} else if (field.FieldNumber == 901) {
				tf = new Reserved(field);
			} else if (field.FieldNumber == 902) {
				tf = new Field_XX_902_ANN_An2013(field);
			} else if (field.FieldNumber == 903) {
				tf = new Field_XX_903_An2011(field);
			} else if (field.FieldNumber == 904) {
				tf = new Field_XX_904_An2011(field);
			} else if (field.FieldNumber >= 905 && field.FieldNumber <= 991) {
				tf = new Reserved(field);
			} else if (field.FieldNumber == 992) {
				tf = new ValueTaggedField(field, new Info_XX_992_T2C_2013(RecordType));
			} else if (field.FieldNumber == 993) {
				tf = new ValueTaggedField(field, new Info_XX_993_SAN_2011(RecordType));
			} else if (field.FieldNumber == 994) {
				tf = new Common.Fields.Reserved(field);
			} else if (field.FieldNumber == 995) {
				tf = new Field_XX_995_An2011(field);
			} else if (field.FieldNumber == 996) {
				tf = new ValueTaggedField(field, new Info_XX_996_HAS_2011(RecordType));
			} else if (field.FieldNumber == 997) {
				tf = new Field_XX_997_An2011(field);
			} else if (field.FieldNumber == 998) {
				tf = new Field_XX_998_An2011(field);
			} else if (field.FieldNumber == 999) {
				tf = new ValueTaggedField(field, new Info_10_999_DATA_2011());
			}
			// The number test above ignores the record type, so it is checked separately. A field
			// tagged 9.005, for example, maps to a Field_10_005_An2013 but still fails here.
			bool goodType = (field.RecordType == RecordType);

			// Only a mapped number on a type 10 field returns the typed wrapper.
			if (tf != null && goodType) return tf;

			// Both reasons can be added to one InvalidFormat. For example, a field tagged 9.1000
			// gets RecordTypeUndefined and FieldNumberUndefined.
			InvalidFormat rif = new InvalidFormat(field);
			if (!goodType)
			{
				rif.InvalidTypes.Add(eInvalidType.RecordTypeUndefined);
			}
			if (tf == null)
			{
				rif.InvalidTypes.Add(eInvalidType.FieldNumberUndefined);
			}
			return rif;
		}

		// The base tests run first, so the LPCD/VICD results are added after them in Results.
		public override void Test()
		{
			base.Test();
			this.AddTestConditional10_039_LPCD_VICD();
		}

		// Each listed field is tied to the image type in field 3. Fields 29 and 32 go through
		// ConditionalFaceTypes, which accepts a set of image types instead of the single check
		// used by ConditionalFace. Field 13 is the only one passed iff set to true.
		protected override void FaceConditionals()
		{
			this.ConditionalFace(13, "SAP", false, true);
			this.ConditionalFace(14, "FIP");
			this.ConditionalFace(15, "FPFI");
			this.ConditionalFace(19, "LAF");
			this.ConditionalFace(20, "POS");
			this.ConditionalFace(21, "POA");
			this.ConditionalFace(23, "PAS");
			this.ConditionalFace(24, "SQS");
			this.ConditionalFace(25, "SPA");
			this.ConditionalFace(26, "SXS");
			this.ConditionalFace(27, "SEC");
			this.ConditionalFace(28, "SHC");
			this.ConditionalFaceTypes(29, "FFP");
			this.ConditionalFace(31, "TMC");
			this.ConditionalFaceTypes(32, "3DF");
			this.ConditionalFace(45, "OCC");
		}

		protected override void MandatoryFields()
		{

		}

		// The number lists mirror the ranges in Refine. Fields 1 to 12 and 999 are mandatory. The
		// other mapped numbers are optional, the reserved numbers go in their own list, and field
		// 22 is kept apart. The user-defined range 200 to 900 is in no list.
		protected override void FieldOccurrences()
		{
			List<uint> mand = ListUtilities.GetListFromRange(1, 12);
			mand.Add(999);
			List<uint> optReq = ListUtilities.GetListFromRange(13, 21);
			optReq.AddRange(ListUtilities.GetListFromRange(23, 34));
			optReq.AddRange(ListUtilities.GetListFromRange(38, 51));
			optReq.AddRange(ListUtilities.GetListFromRange(902, 904));
			optReq.AddRange(ListUtilities.GetListFromRange(992, 993));
			optReq.AddRange(ListUtilities.GetListFromRange(995, 998));
			List<uint> optrtr = ListUtilities.GetListFromRange(35, 37);
			optrtr.AddRange(ListUtilities.GetListFromRange(52, 199));
			optrtr.Add(901);
			optrtr.AddRange(ListUtilities.GetListFromRange(905, 991));
			optrtr.Add(994);
			List<uint> nr = new List<uint> { 22 };
			((RecordLevelTests_An2013)(TraditionalCts.RecordLevelTester)).FieldOccurrencesDetailed(this, mand, optReq, optrtr, null, nr, null, "");
		}

		// The 2013 image-type description of field 3 is used as the field the condition is tested
		// against.
		public override void ConditionalFace(uint ifFldNum, string ifFldMnem, bool negative = false, bool iff = false)
		{
			this.Test_ConditionalFace(new Info_10_003_IMT_2013(), ifFldNum, ifFldMnem, negative, iff);
		}

		// Takes the first occurrence of field 3 and builds a MemberOf test over the five listed
		// image types, using the negative flag. It registers a check that pairs the presence of
		// field ifFldNum with that value constraint.
		public void ConditionalFaceTypes(uint ifFldNum, string ifFldMnem, bool negative = false)
		{
			Info_10_003_IMT_2011 encodeIf = new Info_10_003_IMT_2011();
			ValueTaggedField vtf = GetFirstOccurrenceByNumber<ValueTaggedField>(encodeIf.FieldNumber);
			List<string> dataVals = new List<string> { "FACE", "HEAD", "LIP", "EXTRAORAL", "CONDITION" };
			ValueTest vt =   new StandardInformation.ValueDescriptions.ValueConstraints.ValueTests.MemberOf(dataVals,negative);
			TraditionalCts.RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(this, ifFldNum, ifFldMnem, vtf, encodeIf, vt);
		}

		// Takes the value of the first field 13. A GreaterThan "30" constraint is paired with the
		// presence of fields 26, 27 and 28, and a GreaterThan "40" constraint with the presence of
		// field 23.
		public override void Conditional_10_013_SapValues()
		{
			ValueTaggedField vtf = GetFirstOccurrenceByNumber<ValueTaggedField>(13);
			Info_10_013_SAP_2011 encodeIf = new Info_10_013_SAP_2011();
			ValueTest vt =  new StandardInformation.ValueDescriptions.ValueConstraints.ValueTests.GreaterThan("30", true);
			TraditionalCts.RecordLevelTester.AddTestCondValueConstraintThenFieldPresent(this, vtf, encodeIf, vt,
																 26, "SEXS", false, false, false);
			TraditionalCts.RecordLevelTester.AddTestCondValueConstraintThenFieldPresent(this, vtf, encodeIf, vt,
																 27, "SEC", false, false, false);
			TraditionalCts.RecordLevelTester.AddTestCondValueConstraintThenFieldPresent(this, vtf, encodeIf, vt,
																 28, "SHC", false, false, false);
			ValueTest vt2 =  new StandardInformation.ValueDescriptions.ValueConstraints.ValueTests.GreaterThan("40", true);
			TraditionalCts.RecordLevelTester.AddTestCondValueConstraintThenFieldPresent(this, vtf, encodeIf, vt2,
																 23, "PAS", false, false, false);
		}

		// Builds descriptions of the four items of field 14 and of fields 6 and 7 for this record
		// type. Test_Values_10_014 then checks field 14's values against fields 6 and 7.
		public override void Add_Test_Values_10_014()
		{
			Info_10_014_LHC_2013 f14LLD = new Info_10_014_LHC_2013();
			Info_10_014_RHC_2013 f14LRD = new Info_10_014_RHC_2013();
			Info_10_014_TVC_2013 f14TLD = new Info_10_014_TVC_2013();
			Info_10_014_BVC_2013 f14BLD = new Info_10_014_BVC_2013();
			Info_XX_006_HLL_2011 f06 = new Info_XX_006_HLL_2011(this.RecordType);
			Info_XX_007_VLL_2011 f07 = new Info_XX_007_VLL_2011(this.RecordType);
			Test_Values_10_014(f14LLD, f14LRD, f14TLD, f14BLD, f06, f07, "0", false);
		}

		// Adds two if-then results. The condition is an info item of field 49 (LPCD) or field 50
		// (VICD), read with the given index arguments, and the consequence is that field 10.039 is
		// present.
		public void AddTestConditional10_039_LPCD_VICD()
		{
			string nameFormat1 = this.TestNameFormat("Conditional-T10-LPCD");
			string nameFormat2 = this.TestNameFormat("Conditional-T10-VICD");
			// Fields 49 and 50 are fetched by their first occurrence only, and the same field 39
			// presence condition serves both tests.
			TaggedField tf49 = GetFirstOccurrenceByNumber<TaggedField>(49);
			TaggedField tf50 = GetFirstOccurrenceByNumber<TaggedField>(50);
			CondFieldPresent condPresent = new CondFieldPresent(this, 10, 39, false);
			CondInfoItemPresentByIdx condLPCD = new CondInfoItemPresentByIdx(tf49, 0, 17, "LPCD");
			CondInfoItemPresentByIdx condVICD = new CondInfoItemPresentByIdx(tf50, 0, 2, "VICD");
			this.Results.Add(ConditionalTests.TestIfThen(nameFormat1, condLPCD, condPresent));
			this.Results.Add(ConditionalTests.TestIfThen(nameFormat2, condVICD, condPresent));
		}

		// Compares header fields 6, 7 and 9 to 12 with the matching properties read from the image
		// data in field 999.
		protected override void AddImageMetaDataTests()
		{
			TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.HORIZONTAL_LINE_LENGTH, 6, 999);
			TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.VERTICAL_LINE_LENGTH, 7, 999);
			TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.COMPRESSION_ALGORITHM, 11, 999);
			TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.TOTAL_HORIZONTAL_RESOLUTION, 9, 999);
			TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.TOTAL_VERTICAL_RESOLUTION, 10, 999);
			TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.COLOUR_SPACE, 12, 999);
		}

		// Passes the 2013 image-type and compression descriptions and the SAP description to the
		// base CGA check.
		public override void AddTestConditionalValueCga()
		{
			ConditionalValueCga(new Info_10_003_IMT_2013(), new Info_10_011_CGA_2013(), new Info_10_013_SAP_2011());
		}

		// These helpers return one result, which is added to Results directly instead of being
		// registered with a tester.
		public override void Conditional_10_020_SPA()
		{
			this.Results.Add(Test_Conditional_10_020_SPA("Type10-Conditional-POS-SPA", new Info_10_020_POS_2013()));
		}
		public override void Conditional_10_020_POA()
		{
			Results.Add(Test_Conditional_10_020_POA("Type10-Conditional-POS-POA", new Info_10_020_POS_2013()));
		}

		// The 2013 image-type description is passed as the field that fields 40 and 42 depend on.
		public override void Conditional_10_040_042() {
			Test_Conditional_10_040_042(new Info_10_003_IMT_2013());
		}

		// Only the test name is supplied; the base helper does the field 43 check.
		public override void Conditional_10_043()
		{
			Test_Conditional_10_043("Type10-COL-SubfieldCount-Dependent");
		}

		public override void ValuesOpposite_10_021_025()
		{
			this.TestValuesOpposite_10_021_025("10.021-POA-Value-Dependent");
		}

		// Reads the first occurrence of field 31. When its value equals "5", field 33 (FEC) must
		// be present.
		public override void Conditional_10_033_10_031() {
			Info_10_031_TMC_2013 encodeIf = new StandardInformation.ValueDescriptions.FieldDescriptions.Type10.Info_10_031_TMC_2013();
			ValueTaggedField vtf = GetFirstOccurrenceByNumber<ValueTaggedField>(encodeIf.FieldNumber);
			ValueTest vt = new StandardInformation.ValueDescriptions.ValueConstraints.ValueTests.Equals("5", false);
			TraditionalCts.RecordLevelTester.AddTestCondValueConstraintThenFieldPresent(this, vtf, encodeIf, vt,
																 33, "FEC");
		}

		// Runs the same value test for fields 29 and 32, each with its own item descriptions. Both
		// calls share the feature-point table and the two reference tables.
		public override void Values_10_029_032()
		{
			Table<string> fpT = AnsiPelsalioTables2013.FigureEyeAndNostrilCenterFeaturePoints;
			Test_Values_10_029_032(29, "Value-Dependent",
								new Info_10_029_FPT_2011(),
								new Info_10_029_FPC_2013(),
								new Info_10_029_HCX_2011(),
								new Info_10_029_HCY_2011(),
								fpT,
								AnsiPelsalioTables2013.FigureFeaturePointCodesDefinedInIsoIec14496_2,
								AnsiPelsalioTables2013.TableIsoDefinitionsOfAnthropometricLandmarks
								);
			Test_Values_10_029_032(32, "Value-Dependent",
								new Info_10_032_FPT_2011(),
								new Info_10_032_FPC_2013(),
								new Info_10_032_HCX_2011(),
								new Info_10_032_HCY_2011(),
								fpT,
								AnsiPelsalioTables2013.FigureFeaturePointCodesDefinedInIsoIec14496_2,
								AnsiPelsalioTables2013.TableIsoDefinitionsOfAnthropometricLandmarks
								);
		}

		#endregion
	}
}
