/*
 * Defines record type 13, a variable-resolution latent friction ridge image record: it maps each
 * raw tagged field to a typed field object and runs the record's conformity tests. Refine is a
 * per-field dispatch on field number, with bands of reserved and user-defined numbers between the
 * specific fields. Any field that is not for record type 13, or whose number matches no branch,
 * comes back as InvalidFormat with flags saying why. Test chains the base tests, then presence and
 * occurrence rules, header, image-metadata, resolution and compression tests, and ends with the
 * check that field 999 is last. CgaValueDependent holds the one hand-written rule: which
 * compression values field 11 may carry for the transmitting resolution found in fields 8, 9 and
 * 10.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type13.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type13;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type13
{
	/// <summary>
	///     ANSI/PELSALIO-MELMELIN 2011 Variable-resolution Latent Friction Ridge Image Record definition
	/// </summary>
	[XmlInclude(typeof (Field_XX_998_An2011))]
	[XmlInclude(typeof (InvalidFormat))]
	[XmlInclude(typeof (Field_13_014_An2011))]
	[XmlInclude(typeof (Info_XX_001_LEN_2011))]
	[XmlInclude(typeof (Info_XX_002_IDC_2011))]
	[XmlInclude(typeof (Info_13_003_IMP_2011))]
	[XmlInclude(typeof (Info_XX_004_SRC_2011))]
	[XmlInclude(typeof (Field_XX_005_An2011))]
	[XmlInclude(typeof (Info_XX_006_HLL_2011))]
	[XmlInclude(typeof (Info_XX_007_VLL_2011))]
	[XmlInclude(typeof (Info_XX_008_SLC_2011))]
	[XmlInclude(typeof (Info_XX_009_THPS_2011))]
	[XmlInclude(typeof (Info_XX_010_TVPS_2011))]
	[XmlInclude(typeof (Info_13_011_CGA_2011))]
	[XmlInclude(typeof (Info_13_012_BPX_2011))]
	[XmlInclude(typeof (Field_13_013_An2011))]
	[XmlInclude(typeof (Field_XX_903_An2011))]
	[XmlInclude(typeof (Field_XX_015_PPC_An2011))]
	[XmlInclude(typeof (Info_XX_016_SHPS_2011))]
	[XmlInclude(typeof (Info_XX_017_SVPS_2011))]
	[XmlInclude(typeof (Info_XX_020_COM_2011))]
	[XmlInclude(typeof (Field_13_024_An2011))]
	[XmlInclude(typeof (Field_XX_902_ANN_An2011))]
	[XmlInclude(typeof (Info_XX_996_HAS_2011))]
	[XmlInclude(typeof (UserDefinedTaggedField))]
	[XmlInclude(typeof (Info_XX_993_SAN_2011))]
	[XmlInclude(typeof (Field_XX_995_An2011))]
	[XmlInclude(typeof (Field_XX_904_An2011))]
	[XmlInclude(typeof (Field_XX_997_An2011))]
	[XmlInclude(typeof (Info_13_999_DATA_2011))]
	[XmlInclude(typeof (Reserved))]
	public class Type13 : TaggedRecord
	{
		/// <summary>
		///     Record type number of this record definition
		/// </summary>
		public const int RecordTypeNumber = 13;

		#region Constructors

		/// <summary>
		///     Constructor
		/// </summary>
		public Type13()
		{
			// The default constructor fixes RecordType to 13, and Refine checks each incoming
			// field's RecordType against it.
			Description = "Variable-resolution latent friction ridge image";
			RecordType = RecordTypeNumber;
		}

		/// <summary>
		///     Constructor given byte-array input
		/// </summary>
		public Type13(byte[] input) : this()
		{
			// Chaining to the default constructor means RecordType is already 13 when Data is
			// assigned.
			Data = input;
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		///     Takes a TaggedField and interprets it based on the context of this record definition
		/// </summary>
		/// <param name="field"> TaggedField to refine </param>
		/// <returns> TaggedField </returns>
		public override TaggedField Refine(TaggedField field)
		{
			// A field that already failed format parsing is passed back unchanged, so it is never
			// wrapped a second time or given more flags.
			if (field is InvalidFormat)
				return field;

			// Stays null when no branch below matches the field number, for example 1000; that
			// null is what marks the number as undefined at the end.
			TaggedField result = null;

			if (field.FieldNumber.Equals(1))
			{
				// Fields shared across record types take RecordType in their info constructor,
				// while the type-13-specific infos (3, 11, 12, 999) take none.
				result = new ValueTaggedField(field, new Info_XX_001_LEN_2011(RecordType));
			}
			else if (field.FieldNumber.Equals(2))
			{
				result = new ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordType));
			}
			else if (field.FieldNumber.Equals(3))
			{
				result = new ValueTaggedField(field, new Info_13_003_IMP_2011());
			}
			else if (field.FieldNumber.Equals(4))
			{
				result = new ValueTaggedField(field, new Info_XX_004_SRC_2011(RecordType));
			}
			else if (field.FieldNumber.Equals(5))
			{
				// Field 5 gets its own field class, with the mnemonic and name passed as strings.
				result = new Field_XX_005_An2011(field, "LCD", "Latent Capture Date");
			}
			else if (field.FieldNumber.Equals(6))
			{
				result = new ValueTaggedField(field, new Info_XX_006_HLL_2011(RecordType));
			}
			else if (field.FieldNumber.Equals(7))
			{
				result = new ValueTaggedField(field, new Info_XX_007_VLL_2011(RecordType));
			}
			else if (field.FieldNumber.Equals(8))
			{
				result = new ValueTaggedField(field, new Info_XX_008_SLC_2011(RecordType));
			}
			else if (field.FieldNumber.Equals(9))
			{
				result = new ValueTaggedField(field, new Info_XX_009_THPS_2011(RecordType));
			}
			else if (field.FieldNumber.Equals(10))
			{
				result = new ValueTaggedField(field, new Info_XX_010_TVPS_2011(RecordType));
			}
			else if (field.FieldNumber.Equals(11))
			{
				result = new ValueTaggedField(field, new Info_13_011_CGA_2011());
			}
			else if (field.FieldNumber.Equals(12))
			{
				result = new ValueTaggedField(field, new Info_13_012_BPX_2011());
			}
			else if (field.FieldNumber.Equals(13))
			{
				result = new Field_13_013_An2011(field);
			}
			else if (field.FieldNumber.Equals(14))
			{
				result = new Field_13_014_An2011(field);
			}
			else if (field.FieldNumber.Equals(15))
			{
				result = new Field_XX_015_PPC_An2011(field);
			}
			else if (field.FieldNumber.Equals(16))
			{
				result = new ValueTaggedField(field, new Info_XX_016_SHPS_2011(RecordType));
			}
			else if (field.FieldNumber.Equals(17))
			{
				result = new ValueTaggedField(field, new Info_XX_017_SVPS_2011(RecordType));
			}
			else if ((18 <= field.FieldNumber) && (field.FieldNumber <= 19))
			{
				// Numbers with no definition here become Reserved rather than null, so they count
				// as defined for the check at the end.
				result = new Reserved(field);
			}
			else if (field.FieldNumber.Equals(20))
			{
				result = new ValueTaggedField(field, new Info_XX_020_COM_2011(RecordType));
			}
			else if ((21 <= field.FieldNumber) && (field.FieldNumber <= 23))
			{
				result = new Reserved(field);
			}
			else if (field.FieldNumber.Equals(24))
			{
				result = new Field_13_024_An2011(field);
			}
			else if ((25 <= field.FieldNumber) && (field.FieldNumber <= 199))
			{
				// For example, field 150 lands in this band and becomes Reserved.
				result = new Reserved(field);
			}
			else if ((200 <= field.FieldNumber) && (field.FieldNumber <= 900))
			{
				// Every number from 200 through 900 inclusive is accepted as user-defined; for
				// example, field 500 becomes a UserDefinedTaggedField.
				result = new UserDefinedTaggedField(field);
			}
			else if (field.FieldNumber.Equals(901))
			{
				result = new Reserved(field);
			}
			else if (field.FieldNumber.Equals(902))
			{
				result = new Field_XX_902_ANN_An2011(field);
			}
			else if (field.FieldNumber.Equals(903))
			{
				result = new Field_XX_903_An2011(field);
			}
			else if (field.FieldNumber.Equals(904))
			{
				result = new Field_XX_904_An2011(field);
			}
			else if ((905 <= field.FieldNumber) && (field.FieldNumber <= 992))
			{
				result = new Reserved(field);
			}
			else if (field.FieldNumber.Equals(993))
			{
				result = new ValueTaggedField(field, new Info_XX_993_SAN_2011(RecordType));
			}
			else if (field.FieldNumber.Equals(994))
			{
				result = new Reserved(field);
			}
			else if (field.FieldNumber.Equals(995))
			{
				result = new Field_XX_995_An2011(field);
			}
			else if (field.FieldNumber.Equals(996))
			{
				result = new ValueTaggedField(field, new Info_XX_996_HAS_2011(RecordType));
			}
			else if (field.FieldNumber.Equals(997))
			{
				result = new Field_XX_997_An2011(field);
			}
			else if (field.FieldNumber.Equals(998))
			{
				result = new Field_XX_998_An2011(field);
			}
			else if (field.FieldNumber.Equals(999))
			{
				// Field 999 holds the image data that the metadata, length, format and hash tests
				// in Test read.
				result = new ValueTaggedField(field, new Info_13_999_DATA_2011());
			}

			// A successful result needs both a matching branch and a field whose RecordType is 13;
			// a known number under another record type still falls through to InvalidFormat.
			if (result != null && field.RecordType.Equals(RecordType)) return result;

			// Error: Invalid Case
			var resultInvalid = new InvalidFormat(field);
			// Both flags can be set on the same object: a field from record type 14 with number
			// 1000 gets RecordTypeUndefined and FieldNumberUndefined.
			if (!field.RecordType.Equals(RecordType))
				resultInvalid.InvalidTypes.Add(eInvalidType.RecordTypeUndefined);
			if (result == null)
				resultInvalid.InvalidTypes.Add(eInvalidType.FieldNumberUndefined);
			return resultInvalid;
		}

		/// <summary>
		///     Method to test the conformity of the current record definition
		/// </summary>
		public override void Test()
		{
			// The base tests run first; each call below then adds its own results, in the order
			// shown.
			base.Test();
			// Presence and occurrence rules come before the header and image checks.
			MandatoryFields();
			FieldOccurrences();

			// Test 1.005 Field 1 == Length
			RecordLevelTester.AddTestTaggedRecordHeaderEqLength(this, "Field001EqualsRecordLength");

			// 6.9.1/b, First:
			Results.Add(RecordLevelTester.Field001First(RecordType, GetFieldByPosition(1)));

			// 5.3.2/d, Second: 
			RecordLevelTester.Field002Exists(this);
			// This adds a result for field 2 being in the second position.
			Results.Add(RecordLevelTester.Field002Second(RecordType, GetFieldByPosition(2)));
			// SlcConditionals is virtual, so a derived record can replace the scale-unit rules
			// while keeping this order.
			SlcConditionals();

			// These tests compare fields 6 to 12 with what the image in field 999 reports.
			AddImageMetaDataTests();

			// 6.1.12/b HPS * VPS +/-1 <= image size (bytes) (Adjusted for empty field)
			FieldLevelTester.ImageDataUncompressedLength(this, 11, 6, 7, 999, false);
			// 6.1.12/c If CGA is 0, 1 or 2, Field 999 shall be compressed to that format as defined in 4.3.3, 4.3.4 or 4.3.5 respectively
			FieldLevelTester.ImageFormatValid(this, 999, false);

			/*
			   7. Transmitting resolution shall not exceed scanning resolution
			 */
			RecordLevelTester.AddTestTransResLteScanRes(this, false);

			/*
			   8. By 1 July 2018, 500 ppi capable agency systems should begin migrating to produce only 1000 ppi class or higher 
			 */
			RecordLevelTester.AddTestTransResMigration(this);

			// 9. SHPS and SVPS combinations specifying scanning resolution should have a range between 1270 and 5080 ppi
			RecordLevelTester.AddTestScanResRange(this, new Info_XX_016_SHPS_2011(RecordType),
			                                      new Info_XX_017_SVPS_2011(RecordType), 1000);
			// Adds results to field 11 for its compression value given the transmitting
			// resolution.
			CgaValueDependent();

			// Checks the hash field against the data field, whose info object is given here.
			RecordLevelTester.AddTestIsHashOfData(this, new Info_13_999_DATA_2011());

			// The value test for field 15 is virtual and public, so it can be overridden or run on
			// its own.
			AddTest_Values_XX_015();

			// Conditional presence between fields 13 and 14 is checked here.
			FieldLevelTester.ConditionalFields_14_Iff_13(this);

			// This check runs through RecordLevelTests, not RecordLevelTester.
			RecordLevelTests.ConditionalFields_13_If_15(this);

			// Last:
			FieldLevelTester.Field999Last(this);
		}

		/// <summary>
		///     Tests Conditionals regarding Field8 and Fields 9 and 10
		/// </summary>
		protected virtual void SlcConditionals()
		{
			// 8.1-1
			FieldLevelTester.ConditionalSlc(this, new Info_XX_008_SLC_2011(RecordType),
			                                new Info_XX_009_THPS_2011(RecordType),
			                                new Info_XX_010_TVPS_2011(RecordType));
			// 8.1-2
			FieldLevelTester.ConditionalSlc(this, new Info_XX_008_SLC_2011(RecordType),
			                                new Info_XX_016_SHPS_2011(RecordType),
			                                new Info_XX_017_SVPS_2011(RecordType));
		}

		/// <summary>
		///     Mandatory Fields Tests
		/// </summary>
		protected virtual void MandatoryFields()
		{
			// The list runs from 1 through 13 inclusive and then gets 999, 14 numbers in all.
			List<uint> fields = ListUtilities.GetListFromRange(1, 13); // 1 - 13
			fields.Add(999);
			RecordLevelTester.MandatoryFieldsPresent(this, fields);
		}

		/// <summary>
		///     Test for the occurrence of fields based on their occurrence rule
		/// </summary>
		protected virtual void FieldOccurrences()
		{
			// These are the same 14 numbers that MandatoryFields builds, passed here as the
			// optional list.
			List<uint> optional = ListUtilities.GetListFromRange(1, 13); // 1 - 13
			optional.Add(999);
			// This list collects the numbers that Refine turns into Reserved.
			List<uint> bannedOutside200900 = (ListUtilities.GetListFromRange(18, 19));
			bannedOutside200900.AddRange(ListUtilities.GetListFromRange(21, 23));
			bannedOutside200900.AddRange(ListUtilities.GetListFromRange(25, 199));
			bannedOutside200900.Add(901);
			bannedOutside200900.AddRange(ListUtilities.GetListFromRange(905, 992));
			bannedOutside200900.Add(994);
			// This list collects the defined fields outside 1 to 13 and 999: 14 to 17, 20, 24, 902
			// to 904, 993 and 995 to 998.
			List<uint> banned = ListUtilities.GetListFromRange(14, 17);
			banned.Add(20);
			banned.Add(24);
			banned.AddRange(ListUtilities.GetListFromRange(902, 904));
			banned.Add(993);
			// Numbers 200 to 900 go in none of the three lists.
			banned.AddRange(ListUtilities.GetListFromRange(995, 998));

			// 18 - 19, 21 - 23, 25 - 199, 901, 905 - 992, 994 (Added as bannedOutside200900)
			RecordLevelTester.FieldOccurrences(this, bannedOutside200900, optional, banned);
		}

		/// <summary>
		///     Test Value Dependent rules of Field 15 based on Fields 2, 3, 4, and 5
		/// </summary>
		public virtual void AddTest_Values_XX_015()
		{
			// Numbers 15, 2, 3, 4 and 5 are field numbers passed to the shared tester, in the
			// order it takes them.
			RecordLevelTester.Test_Values_Dependent_On_Hll_Vll(this, 15, 2, 3, 4, 5, true, true);
		}

		/// <summary>
		///     For each of Fields 6 through 12 in the <see cref="Type13" /> object,
		///     create a test on the corresponding field vs image metadata.
		/// </summary>
		protected virtual void AddImageMetaDataTests()
		{
			// Each call passes a field number and 999 as the image field; all seven use the same
			// test name.
			FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.HorizontalLineLength, 6, 999, false, "Matches Image Metadata");
			FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.VerticalLineLength, 7, 999, false, "Matches Image Metadata");
			FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.ScaleUnits, 8, 999, false, "Matches Image Metadata");
			FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.HorizontalPixelScale, 9, 999, false, "Matches Image Metadata");
			FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.VerticalPixelScale, 10, 999, false, "Matches Image Metadata");
			FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.CompressionAlgorithm, 11, 999, false, "Matches Image Metadata");
			FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.PixelDepth, 12, 999, false, "Matches Image Metadata");
		}

		/// <summary>
		///     Test the Value Dependent rules for Field 11
		/// </summary>
		public virtual void CgaValueDependent()
		{
			// The field info comes from the shared XX class, and only its test name and field
			// number are used.
			var fieldInfo11 = new Info_XX_011_CGA_2011(RecordType);
			string testName = fieldInfo11.TestNameFormat("Value-Dependent");
			// Field 8 supplies the transmitting resolution code, while fields 9 and 10 supply the
			// two scanning resolutions read below.
			ValueTaggedField fieldTrRes = GetFirstOccurrenceByNumber<ValueTaggedField>(8);
			ValueTaggedField field11 = GetFirstOccurrenceByNumber<ValueTaggedField>(fieldInfo11.FieldNumber);
			ValueTaggedField field15 = GetFirstOccurrenceByNumber<ValueTaggedField>(9);
			ValueTaggedField field16 = GetFirstOccurrenceByNumber<ValueTaggedField>(10);

			// If any of the four fields is missing, the method returns without adding a result.
			if (fieldTrRes == null || field11 == null || field15 == null || field16 == null) return;

			uint trRes;
			// A field 8 value that cannot be read as an unsigned integer also ends the method with
			// no result.
			if (!fieldTrRes.GetValueUint(out trRes)) return;
			string cgaValue = field11.GetValueString(true);

			// An empty value is replaced by "(Empty)" so the message shows it, and it then fails
			// both the JPEGL and PNG checks and the allowed-list check.
			cgaValue = cgaValue == string.Empty ? "(Empty)" : cgaValue;

			uint horizontalScanRes;
			bool hGettable = field15.GetValueUint(out horizontalScanRes);
			uint verticalScanRes;
			bool vGettable = field16.GetValueUint(out verticalScanRes);

			string message;
			// True means the resolution cannot be found: here because field 9 or 10 is not a
			// readable number, and below when field 8 is not 1 or 2.
			bool ppiTestApplies = !(hGettable && vGettable);
			// Both flags stay false unless the switch sets them.
			bool ppmIs500 = false;
			bool ppmIs1000Up = false;
			double ppmIs500UpBound = 500;
			double ppmIs1000UpLow = 1000;
			// The switch runs only when both scanning resolutions were read.
			if (!ppiTestApplies)
				switch (trRes)
				{
					// Code 1 compares the values directly: 500 by 500 sets ppmIs500, and both
					// values at 1000 or more set ppmIs1000Up.
					case 1:
						ppmIs500UpBound = 500;
						ppmIs1000UpLow = 1000;
						// AssertTest results are read only for pass or fail; the result objects
						// are not kept.
						ppmIs500 = AssertTest.Equal(eLevel.Field, testName, horizontalScanRes, ppmIs500UpBound).Results == eResult.Pass &&
						           AssertTest.Equal(eLevel.Field, testName, verticalScanRes, ppmIs500UpBound).Results == eResult.Pass;
						ppmIs1000Up = AssertTest.GreaterThanEqual(eLevel.Field, testName, horizontalScanRes, ppmIs1000UpLow).Results == eResult.Pass &&
						              AssertTest.GreaterThanEqual(eLevel.Field, testName, verticalScanRes, ppmIs1000UpLow).Results == eResult.Pass;
						break;
					// Code 2 converts to per-centimetre values: 500/2.54 is about 196.85, so the
					// 500 class is 196 to 197 inclusive; 1000/2.54 is about 393.70, so the 1000
					// class starts at 393.
					case 2:
						ppmIs500UpBound = 500/2.54;
						ppmIs1000UpLow = 1000/2.54;
						var ppmIs500Bound1Down = Math.Floor(ppmIs500UpBound);
						var ppmIs500UpBound1Up = Math.Ceiling(ppmIs500UpBound);
						var ppmIs1000UpLowDown = Math.Floor(ppmIs1000UpLow);

						// Both directions must be in range; for example, 197 by 196 passes and 197
						// by 198 does not.
						ppmIs500 = AssertTest.InclusiveRange(eLevel.Field, testName, horizontalScanRes, ppmIs500Bound1Down,
						                                     ppmIs500UpBound1Up).Results == eResult.Pass &&
						           AssertTest.InclusiveRange(eLevel.Field, testName, verticalScanRes, ppmIs500Bound1Down,
						                                     ppmIs500UpBound1Up).Results == eResult.Pass;
						ppmIs1000Up = AssertTest.GreaterThanEqual(eLevel.Field, testName, horizontalScanRes, ppmIs1000UpLowDown).Results ==
						              eResult.Pass &&
						              AssertTest.GreaterThanEqual(eLevel.Field, testName, verticalScanRes, ppmIs1000UpLowDown).Results ==
						              eResult.Pass;
						break;
					// Any other code leaves the resolution undetermined, like an unreadable
					// scanning resolution.
					default:
						ppiTestApplies = true;
						break;
				}
			// This branch covers an undetermined resolution and any found resolution below the
			// 1000 class, whether or not it is in the 500 class.
			if (ppiTestApplies || !ppmIs1000Up)
			{
				// Transmitting or Scanning Resolution is indeterminate
				if (cgaValue == "JPEGL")
				{
					// JPEGL is a valid Legacy Value that is especcially annoyoying to test consistently; 
					// specific messaging is required
					message =
						ppiTestApplies
							? "JPEGL is a legacy value that is valid only for 500ppi class transmitting resolution, but the resolution was unspecified "
							: ppmIs500
								  ? "JPEGL is a legacy value for the 500ppi class transmitting resolution specified"
								  : "JPEGL is a legacy value that is not allowed for the specified transmitting resolution (JPEGL is legacy for 500ppi class transmitting resolution only)";
					// JPEGL never passes: it warns when the resolution is undetermined or in the
					// 500 class, and fails otherwise.
					eResult r = (ppiTestApplies || ppmIs500) ? eResult.Warning : eResult.Fail;
					field11.Results.Add(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result(eLevel.Field, testName, r, message));
				}
				else if (cgaValue == "PNG")
				{
					// PNG is a valid Value with valid Transmitting Resolutions being indeterminate and 500ppi
					message =
						ppiTestApplies
							? "PNG is valid only for 500ppi class transmitting resolution, but the resolution was unspecified "
							: ppmIs500
								  ? "PNG is valid for the 500ppi class transmitting resolution specified"
								  : "PNG is not valid for the specified transmitting resolution (PNG is valid for 500ppi class transmitting resolution only)";
					// PNG warns when the resolution is undetermined, passes for the 500 class (for
					// example, code 1 with 500 by 500) and fails otherwise.
					eResult r = ppiTestApplies ? eResult.Warning : ppmIs500 ? eResult.Pass : eResult.Fail;
					field11.Results.Add(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result(eLevel.Field, testName, r, message));
				}
				else
				{
					// There is no Transmitting Resolution dependency
					var allowedValues = new List<string> {"NONE", "JP2L"};
					// The message text changes with ppmIs500, but pass or fail depends only on the
					// value being in the list.
					message = string.Format("Value {0} is a member of [{1}] ({2})", cgaValue,
					                        StringFormats.CsvFormat.GetCsvFromList(allowedValues, true),
					                        ("valid for any transmitting resolution" +
					                         (ppmIs500
						                          ? " including the 500ppi class specified"
						                          : "; no transmitting resolution was specified")));
					// List.Contains uses ordinal string equality, so "jp2l" or "none" in lower
					// case fails.
					bool pass = allowedValues.Contains(cgaValue);
					field11.Results.Add(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result(eLevel.Field, testName,
					                                              pass ? eResult.Pass : eResult.Fail, message));
				}
			}
			else if (ppmIs1000Up)
			{
				// There is no Transmitting Resolution dependency
				var allowedValues = new List<string> {"NONE", "JP2L"};
				// Here ppmIs1000Up is true, so the message names the 1000 class; for example, code
				// 2 with 394 by 394 reaches this branch.
				message = string.Format("Value {0} is a member of [{1}] ({2})", cgaValue,
				                        StringFormats.CsvFormat.GetCsvFromList(allowedValues, true),
				                        ("valid for any transmitting resolution" +
				                         (ppmIs1000Up
					                          ? " including the 1000ppi class or higher specified"
					                          : "; no transmitting resolution was specified")));
				// At 1000 class or higher only NONE and JP2L pass; JPEGL and PNG fail here.
				bool pass = allowedValues.Contains(cgaValue);
				field11.Results.Add(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result(eLevel.Field, testName,
				                                              pass ? eResult.Pass : eResult.Fail, message));
			}
		}

		#endregion Methods
	}
}
