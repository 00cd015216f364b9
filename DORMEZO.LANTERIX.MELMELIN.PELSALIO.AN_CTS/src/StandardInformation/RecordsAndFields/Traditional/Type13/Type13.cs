/*
 * Defines the record class for record type 13, which turns raw tagged fields into typed field
 * objects and runs the conformance tests for this record type. A parser-side caller hands each raw
 * field to Refine, which chooses a wrapper class by field number; 001–199 and 901–999 get
 * specific, reserved or descriptor-backed classes, and 200–900 become user-defined. Test then runs
 * a fixed sequence of checks over the refined fields: the base record tests, mandatory and
 * occurrence rules, length, image metadata, resolution rules, the value rules in
 * CgaValueDependent, hash and ordering. Each check adds its outcome to result lists on the record
 * or its fields. The field number sets used in Refine, FieldOccurrences and MandatoryFields
 * describe the same layout, so a change to one must be made in all three.
 */
#region UsingDirectives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type13;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type13.Fields;

#endregion UsingDirectives

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type13
{
    /// <summary>
    /// XmlSerializer can only handle derived types it has been told about in advance. These
    /// attributes register the field and descriptor classes this record works with, so that
    /// instances held through base-typed members can be written and read back. A new field class
    /// returned from Refine needs a matching XmlInclude here.
    /// </summary>
    [XmlInclude(typeof(Info_13_003_IMP_2011))]
    [XmlInclude(typeof(Field_XX_015_PPC_An2011))]
    [XmlInclude(typeof(Info_XX_016_SHPS_2011))]
    [XmlInclude(typeof(Info_XX_017_SVPS_2011))]
    [XmlInclude(typeof(Info_XX_020_COM_2011))]
    [XmlInclude(typeof(Field_13_024_An2011))]
    [XmlInclude(typeof(Field_XX_902_ANN_An2011))]
    [XmlInclude(typeof(Field_XX_903_An2011))]
    [XmlInclude(typeof(Field_XX_904_An2011))]
    [XmlInclude(typeof(Info_XX_993_SAN_2011))]
    [XmlInclude(typeof(Field_XX_995_An2011))]
    [XmlInclude(typeof(Info_XX_996_HAS_2011))]
    [XmlInclude(typeof(Field_XX_997_An2011))]
    [XmlInclude(typeof(Field_XX_998_An2011))]
    [XmlInclude(typeof(Info_13_999_DATA_2011))]
    [XmlInclude(typeof(Reserved))]
    [XmlInclude(typeof(Library_AN.Fields.UserDefinedTaggedField))]
    [XmlInclude(typeof(Info_XX_004_SRC_2011))]
    [XmlInclude(typeof(Field_XX_005_An2011))]
    [XmlInclude(typeof(Info_XX_006_HLL_2011))]
    [XmlInclude(typeof(Info_XX_007_VLL_2011))]
    [XmlInclude(typeof(Info_XX_008_SLC_2011))]
    [XmlInclude(typeof(Info_XX_009_THPS_2011))]
    [XmlInclude(typeof(Info_XX_010_TVPS_2011))]
    [XmlInclude(typeof(Info_13_011_CGA_2011))]
    [XmlInclude(typeof(Info_13_012_BPX_2011))]
    [XmlInclude(typeof(Field_13_013_An2011))]
    [XmlInclude(typeof(Field_13_014_An2011))]
    [XmlInclude(typeof(Info_XX_001_LEN_2011))]
    [XmlInclude(typeof(Info_XX_002_IDC_2011))]
    public class Type13 : Library_AN.Records.TaggedRecord
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Type13()
        {
            // The description text is fixed for every instance and is not derived from the data.
            Description = "Variable-resolution latent friction ridge image";
            // Both record type properties are set to 13. RecordType is later cast to uint and
            // passed to the shared XX descriptors, so they know which record type they describe.
            RecordType = RecordTypeNumber = Convert.ToUInt32(13U);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="input">input</param>
        public Type13(byte[] input)
            : this()
        {
            // Chaining to the parameterless constructor sets the description and record type
            // before the raw bytes are assigned.
            Data = input;
        }

        #region Recommendation XX.015 Tests

        /// <summary>
        /// Virtual so a derived record can replace this rule. Test calls it after
        /// CgaValueDependent.
        /// </summary>
        public virtual void AddTest_Values_XX_015()
        {
            // Hands field 15 and fixed arguments to the shared tester, which applies the rule that
            // depends on the HLL and VLL values. The meaning of the numeric arguments is defined
            // by that tester.
            DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts.RecordLevelTester.Test_Values_Dependent_On_Hll_Vll(this, 15, 2, 3, 4, 5, true, true);
        }

        #endregion Recommendation XX.015 Tests

        #region Value Dependent Tests

        /// <summary>
        /// Conditionals for value Table 19 CGA vs Tables 25 an 27 BPX and TPX
        /// </summary>
        public virtual void CgaValueDependent()
        {
            #region Get Fields

            // The descriptor is used only for its field number and to build the test name. It is
            // not attached to any field.
            Info_XX_011_CGA_2011 cga = new Info_XX_011_CGA_2011(RecordType);

            string testName = cga.TestNameFormat("Value-Dependent");

            // Field 8 is the SLC field in Refine's mapping. Its value picks the case in the switch
            // below, despite the variable name.
            ValueTaggedField compression = GetFirstOccurrenceByNumber<ValueTaggedField>(8);
            ValueTaggedField fieldCga = GetFirstOccurrenceByNumber<ValueTaggedField>(cga.FieldNumber);
            ValueTaggedField xppiField = GetFirstOccurrenceByNumber<ValueTaggedField>(9);
            ValueTaggedField yppiField = GetFirstOccurrenceByNumber<ValueTaggedField>(10);

            // Fields 8 through 11 are all in the mandatory list built by MandatoryFields. When any
            // of them is missing, this test adds nothing and leaves the absence to that check.
            if (compression == null ||
                fieldCga == null ||
                xppiField == null ||
                yppiField == null)
            {
                return;
            }

            #endregion Get Fields

            uint compressionAlgorithm;

            // An unparsable field 8 also ends the test without a result, because no case can be
            // chosen.
            if (compression.GetValueUint(out compressionAlgorithm) == false)
            {
                return;
            }

            string alg = fieldCga.GetValueString(true);

            // An empty value is shown as "(Empty)" in messages. Such a value later fails every
            // comparison, so it ends in Error.
            alg =  alg == string.Empty ? "(Empty)" : alg;

            uint xppi;
            // A failed parse of either resolution does not stop the test. It only marks the
            // resolution as unspecified through isUnspecified below.
            bool xpResult = xppiField.GetValueUint(out xppi);
            uint yppi;
            bool ypResult = yppiField.GetValueUint(out yppi);

            string detailsMessage;

            // The resolution counts as unspecified when either axis fails to parse. The default
            // case of the switch also sets it for unknown field 8 values.
            bool isUnspecified = ((xpResult == false) || (ypResult == false));
            bool is500ppi = false;
            bool isAbove500ppi = false;

            // These are doubles because case 2 divides them and rounds them. Each call starts
            // again from 500 and 1000.
            double ppiValue500 = 500;
            double ppiValue1000 = 1000;

            if (isUnspecified == false)
            {
                // The assertions are used here only as predicates: their Results are compared with
                // Ok to set the two class flags.
                switch (compressionAlgorithm)
                {
                    // Case 1 needs exactly 500 on both axes for the 500 class, and at least 1000
                    // on both axes for the higher class. Values such as 600 × 600 set neither
                    // flag.
                    case 1:
                        is500ppi = ((AssertTest.Equal(Library.Enumerations.eLevel.L2, testName, xppi, ppiValue500).Results == eResult.Ok) &&
                        (AssertTest.Equal(Library.Enumerations.eLevel.L2, testName, yppi, ppiValue500).Results == eResult.Ok));

                        isAbove500ppi = ((AssertTest.GreaterThanEqual(Library.Enumerations.eLevel.L2, testName, xppi, ppiValue1000).Results == eResult.Ok) &&
                             (AssertTest.GreaterThanEqual(Library.Enumerations.eLevel.L2, testName, yppi, ppiValue1000).Results == eResult.Ok));

                        break;

                    case 2:
                        // Example: 500 / 2.54 is about 196.85, giving the range 196..197. 1000 /
                        // 2.54 is about 393.70, giving a threshold of 393.
                        ppiValue500 /= 2.54;
                        ppiValue1000 /= 2.54;

                        double ppiValue500Floor = Math.Floor(ppiValue500);

                        double ppiValue500Ceiling = Math.Ceiling(ppiValue500);

                        double ppiValue1000Floor = Math.Floor(ppiValue1000);

                        // Both axes must lie within 196..197 inclusive. For example, 197 × 196
                        // counts as the 500 class.
                        is500ppi = ((AssertTest.InclusiveRange(Library.Enumerations.eLevel.L2, testName, xppi, ppiValue500Floor, ppiValue500Ceiling).Results == eResult.Ok) &&
                        (AssertTest.InclusiveRange(Library.Enumerations.eLevel.L2, testName, yppi, ppiValue500Floor, ppiValue500Ceiling).Results == eResult.Ok));

                        // The floor is used, so 393 on both axes is enough for the higher class.
                        isAbove500ppi = ((AssertTest.GreaterThanEqual(Library.Enumerations.eLevel.L2, testName, xppi, ppiValue1000Floor).Results == eResult.Ok) &&
                             (AssertTest.GreaterThanEqual(Library.Enumerations.eLevel.L2, testName, yppi, ppiValue1000Floor).Results == eResult.Ok));

                        break;
                    // Any other field 8 value, including 0, is treated as an unspecified
                    // resolution.
                    default:
                        isUnspecified = true;
                        break;
                }
            }

            // This branch covers every case that is not the 1000-or-higher class: unspecified,
            // exactly the 500 class, and values between the two classes.
            if ((isUnspecified == true) ||
            (isAbove500ppi == false))
            {
                // The comparisons are exact and case-sensitive, so "jpegl" falls through to the
                // allowed list check and gives Error.
                if (alg == "JPEGL")
                {
                    detailsMessage = isUnspecified ?
                    "JPEGL is a legacy value that is valid only for 500ppi class transmitting resolution, but the resolution was unspecified " :
                        is500ppi ?
                    "JPEGL is a legacy value for the 500ppi class transmitting resolution specified" :
                    "JPEGL is a legacy value that is not allowed for the specified transmitting resolution (JPEGL is legacy for 500ppi class transmitting resolution only)";

                    // JPEGL never yields Ok. It gives Message when the resolution is unspecified
                    // or in the 500 class, and Error otherwise. Example: case 1 with 600 × 600
                    // gives Error.
                    eResult result = ((isUnspecified == true) ||
                        (is500ppi == true)) ?
                       eResult.Message : eResult.Error;

                    fieldCga.Results.Add(
                   new Result(
                       eLevel.L2,
                       testName,
                       result,
                       detailsMessage));
                }
                else if (alg == "PNG")
                {
                    detailsMessage = isUnspecified ?
                        "PNG is valid only for 500ppi class transmitting resolution, but the resolution was unspecified " :
                            is500ppi ?
                        "PNG is valid for the 500ppi class transmitting resolution specified" :
                        "PNG is not valid for the specified transmitting resolution (PNG is valid for 500ppi class transmitting resolution only)";

                    // Unlike JPEGL, PNG yields Ok in the 500 class, Message when unspecified, and
                    // Error for values between the classes.
                    eResult result = (isUnspecified == true) ? eResult.Message : is500ppi ? eResult.Ok : eResult.Error;

                    fieldCga.Results.Add(
                   new Result(
                       eLevel.L2,
                       testName,
                       result,
                       detailsMessage));
                }
                else
                {
                    // Every other value is accepted only if it is one of these two strings.
                    List<string> allowedValues = new List<string>() { "NONE", "JP2L" };

                // The message is built before the check, so it reads the same whether the value
                // passes or fails.
                detailsMessage = string.Format(
                    "Value {0} is a member of [{1}] ({2})",
                    alg,
                    CsvFormat.GetCsvFromList(allowedValues, true),
                    "valid for any transmitting resolution" + (is500ppi ? " including the 500ppi class specified" : "; no transmitting resolution was specified"));

                // Contains uses an exact, case-sensitive match, so a value with trailing spaces or
                // different case gives Error.
                bool check = allowedValues.Contains(alg);

                fieldCga.Results.Add(
               new Result(
                   eLevel.L2,
                   testName,
                   check == true ? eResult.Ok : eResult.Error,
                   detailsMessage));
                }
            }
            else if (isAbove500ppi == true)
            {
                // Reached only when both axes meet the higher-class threshold. Here JPEGL and PNG
                // are no longer special cases, so they fail the allowed list and give Error.
                if (isAbove500ppi)
                {
                    // The allowed list matches the one in the lower branch. Keep the two lists in
                    // step when changing either.
                    List<string> allowedValues = new List<string>() { "NONE", "JP2L" };

                    detailsMessage = string.Format(
                        "Value {0} is a member of [{1}] ({2})",
                        alg,
                        CsvFormat.GetCsvFromList(allowedValues, true),
                        "valid for any transmitting resolution" + (isAbove500ppi ? " including the 1000ppi class or higher specified" : "; no transmitting resolution was specified"));

                    // A member of the list gives Ok, and anything else gives Error. Exactly one
                    // result is added to the field in this branch.
                    bool check = allowedValues.Contains(alg);

                    fieldCga.Results.Add(
                   new Result(
                       eLevel.L2,
                       testName,
                       check == true ? eResult.Ok : eResult.Error,
                       detailsMessage));
                }
            }
        }

        #endregion Value Dependent Tests

        /// <summary>
        /// Take a TaggedField, and create a field of a certain type. These will be available as
        /// children of the TaggedField.
        /// </summary>
        /// <param name="field">Tagged field to be converted.</param>
        /// <returns>TaggedField from new type.</returns>
        public override TaggedField Refine(TaggedField field)
        {
            // A null input still produces a field object, an UndefinedTaggedField with no source,
            // so callers never receive null.
            if (field == null)
            {
                return new UndefinedTaggedField();
            }

            TaggedField refinedField;

            // The cast throws InvalidCastException if the field is not a TraditionalField. Only
            // the field number is read here, and it alone selects the wrapper.
            uint field_number = ((Library_AN.Fields.TraditionalField)field).FieldNumber;
            // The record type is passed to the shared XX descriptors. The descriptors specific to
            // type 13 take no argument.
            uint field13RecordType = (uint)RecordType;

            #region 001-199 - LEN, IDC, IMP, SRC, LCD, HLL, VLL, SLC, THPS, TVPS, CGA, BPX, 013, 014, PPC, SHPS, SVPS, COM, 024, Reserved
                // The numbered fields and reserved ranges here must match the lists in
                // FieldOccurrences. Example: field 22 falls in 21–23 and becomes Reserved.
                if (field_number == 1)
            {
                    refinedField = new ValueTaggedField(field, new Info_XX_001_LEN_2011(field13RecordType));
            }
            else if (field_number == 2)
            {
                refinedField = new ValueTaggedField(field, new Info_XX_002_IDC_2011(field13RecordType));
            }
            else if (field_number == 3)
            {
                refinedField = new ValueTaggedField(field, new Info_13_003_IMP_2011());
            }
            else if (field_number == 4)
            {
                refinedField = new ValueTaggedField(field, new Info_XX_004_SRC_2011 (field13RecordType));
            }
            else if (field_number == 5)
            {
                // LCD is the only field whose label and name are passed in as strings rather than
                // taken from a descriptor.
                refinedField = new Field_XX_005_An2011(field, "LCD", "Latent Capture Date");
            }
            else if (field_number == 6)
            {
                refinedField = new ValueTaggedField(field, new Info_XX_006_HLL_2011(field13RecordType));
            }
            else if (field_number == 7)
            {
                refinedField = new ValueTaggedField(field, new Info_XX_007_VLL_2011(field13RecordType));
            }
            else if (field_number == 8)
            {
                refinedField = new ValueTaggedField(field, new Info_XX_008_SLC_2011(field13RecordType));
            }
            else if (field_number == 9)
            {
                refinedField = new ValueTaggedField(field, new Info_XX_009_THPS_2011(field13RecordType));
            }
            else if (field_number == 10)
            {
                refinedField = new ValueTaggedField(field, new Info_XX_010_TVPS_2011(field13RecordType));
            }
            else if (field_number == 11)
            {
                // Refine wraps field 11 with the 13-specific CGA descriptor. CgaValueDependent
                // builds the XX variant only to read its field number and test name.
                refinedField = new ValueTaggedField(field, new Info_13_011_CGA_2011());
            }
            else if (field_number == 12)
            {
                refinedField = new ValueTaggedField(field, new Info_13_012_BPX_2011());
            }
            else if (field_number == 13)
            {
                refinedField = new Field_13_013_An2011(field);
            }
            else if (field_number == 14)
            {
                refinedField = new Field_13_014_An2011(field);
            }
            else if (field_number == 15)
            {
                refinedField = new Field_XX_015_PPC_An2011(field);
            }
            else if (field_number == 16)
            {
                refinedField = new ValueTaggedField(field, new Info_XX_016_SHPS_2011(field13RecordType));
            }
            else if (field_number == 17)
            {
                refinedField = new ValueTaggedField(field, new Info_XX_017_SVPS_2011(field13RecordType));
            }
            else if((18 <= field_number) && (field_number <= 19))
            {
                // Fields 18–19 are reserved, while field 20 between this range and 21–23 carries a
                // descriptor.
                refinedField = new Reserved(field);
            }
            else if (field_number == 20)
            {
                refinedField = new ValueTaggedField(field, new Info_XX_020_COM_2011(field13RecordType));
            }
            else if ((21 <= field_number) && (field_number <= 23))
            {
                refinedField = new Reserved(field);
            }
            else if (field_number == 24)
            {
                refinedField = new Field_13_024_An2011(field);
            }
            else if ((25 <= field_number) && (field_number <= 199))
            {
                refinedField = new Reserved(field);
            }
        #endregion 001-199 - LEN, IDC, IMP, SRC, LCD, HLL, VLL, SLC, THPS, TVPS, CGA, BPX, 013, 014, PPC, SHPS, SVPS, COM, 024, Reserved

            #region 200-999 - User Defined, Reserved, ANN, 903, 904, SAN, 995, HAS, 997, 998, Data

            else if ((200 <= field_number) && (field_number <= 900))
            {
                // Every number from 200 to 900 inclusive is treated as user-defined, with no
                // further check on the number.
                refinedField = new UserDefinedTaggedField(field);
            }
            else if (field_number == 901)
                {
                    // Field 901 is reserved, unlike 902–904, which each have their own class.
                    refinedField = new Reserved(field);
                }
                else if (field_number == 902)
                {
                     refinedField = new Field_XX_902_ANN_An2011(field);
                }
                else if (field_number == 903)
                {
                    refinedField = new Field_XX_903_An2011(field);
                }
                else if (field_number == 904)
                {
                    refinedField = new Field_XX_904_An2011(field);
                }
            else if ((905 <= field_number) && (field_number <= 992))
            {
                // Fields 905 through 992 are reserved; 993 and 995–999 have specific classes, and
                // 994 is reserved.
                refinedField = new Reserved(field);
            }
                else if (field_number == 993)
                {
                    refinedField = new ValueTaggedField(field, new Info_XX_993_SAN_2011(field13RecordType));
                }
                else if (field_number == 994)
                {
                    refinedField = new Reserved(field);
                }
                else if (field_number == 995)
                {
                    refinedField = new Field_XX_995_An2011(field);
                }
                else if (field_number == 996)
                {
                    refinedField = new ValueTaggedField(field, new Info_XX_996_HAS_2011(field13RecordType));
                }
                else if (field_number == 997)
                {
                    refinedField = new Field_XX_997_An2011(field);
                }
                else if (field_number == 998)
                {
                    refinedField = new Field_XX_998_An2011(field);
                }
                else if (field_number == 999)
                {
                    // Field 999 uses the 13-specific DATA descriptor, the same type passed to the
                    // hash test in Test.
                    refinedField = new ValueTaggedField(field, new Info_13_999_DATA_2011());
                }
            else
            {
                // Only field number 0 and numbers above 999 reach this branch. Unlike the null
                // case, the source field is kept.
                refinedField = new UndefinedTaggedField(field);
            }

            #endregion 200-999 - User Defined, Reserved, ANN, 903, 904, SAN, 995, HAS, 997, 998, Data

            // Every branch assigns refinedField, so the value returned is always a new wrapper
            // around the input.
            return refinedField;
        }

        /// <summary>
        /// Perform a variety of tests on the content of this record and all of its fields, as per the
        /// appropriate ANSI/PELSALIO-MELMELIN.
        /// </summary>
        public override void Test()
        {
            // Base record tests run first; the checks after them add their own results in the
            // order called here.
            base.Test();

            // Presence and occurrence checks come before the value tests that read fields 8 to 11.
            MandatoryFields();

            FieldOccurrences();

            // Compares the value of field 1 with the actual length of the record.
            DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts.RecordLevelTester.AddTestTaggedRecordHeaderEqLength(this, "Field001EqualsRecordLength");

            // Runs the SLC check twice, first against fields 9 and 10 and then against 16 and 17.
            SlcConditionals();

            #region Image Metadata Tests
            // Compares fields 6 through 12 one by one with the matching feature read from the
            // image in field 999.
            AddImageMetaDataTests();

            // Checks field 999 against the values of fields 11, 6 and 7, which Refine maps to CGA,
            // HLL and VLL.
            DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts.FieldLevelTester.ImageDataUncompressedLength(this,
            11,
            6,
            7,
            999);

            // Checks that the data in field 999 is in a valid image format.
            DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts.FieldLevelTester.ImageFormatValid(this, 999);

            #endregion Image Metadata Tests

            #region Recommendation XX.008, XX.009, XX.010 Tests
            // Checks the transmitting resolution against the scan resolution.
            DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts.RecordLevelTester.AddTestTransResLteScanRes(this);
            #endregion Recommendation XX.008, XX.009, XX.010 Tests

            #region Recommendation XX.009 Migration Tests
            DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts.RecordLevelTester.AddTestTransResMigration(this);
            #endregion Recommendation XX.009 Migration Tests

            #region Recommendation XX.010 Tests
            // Checks fields 16 and 17 against a range that uses the value 1000.
            DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts.RecordLevelTester.AddTestScanResRange(this,
                new Info_XX_016_SHPS_2011(RecordType),
                new Info_XX_017_SVPS_2011(RecordType),
                1000);
            #endregion Recommendation XX.010 Tests

            #region Recommendation XX.006 Value Dependent Tests
            // Adds its result only when fields 8 to 11 are present and field 8 parses; otherwise
            // it adds nothing.
            CgaValueDependent();
            #endregion Recommendation XX.006 Value Dependent Tests

            // Passes the field 999 descriptor to the shared tester, which checks whether the
            // stored hash matches that field's data.
            DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts.RecordLevelTester.AddTestIsHashOfData(this, new Info_13_999_DATA_2011());

            #region Recommendation XX.015 Tests
            AddTest_Values_XX_015();
            #endregion Recommendation XX.015 Tests

            // Field 14 and field 13 must be present together or absent together.
            DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts.FieldLevelTester.ConditionalFields_14_Iff_13(this);

            // Field 13 must be present whenever field 15 is.
            DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional.RecordLevelTests.ConditionalFields_13_If_15(this);
            
            // Run last: field 999 must be the final field in the record.
            DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts.FieldLevelTester.Field999Last(this);
        }

        /// <summary>
        /// Adds the image metadata tests
        /// </summary>
        protected virtual void AddImageMetaDataTests()
        {
            // Width

            DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this,
            eImageFeature.Width,
            6,
            999);

            // Height

            DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this,
            eImageFeature.Height,
            7,
            999);

            // Resolution Units

            DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this,
            eImageFeature.ScaleUnits,
            8,
            999);

            // Resolution X

            DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this,
            eImageFeature.HorizontalDensityUnits,
            9,
            999);

            // Resolution Y

            DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this,
            eImageFeature.VerticalDensityUnits,
            10,
            999);

            // Compression

            DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this,
            eImageFeature.CompressionAlgorithm,
            11,
            999);

            // Color

            DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this,
            eImageFeature.BitDepth,
            12,
            999);
        }

        /// <summary>
        /// Performs the tests for the field occurrences
        /// </summary>
        protected virtual void FieldOccurrences()
        {
            // Fields 1–13 and 999 must each appear exactly once. This is the same set that
            // MandatoryFields builds separately, so keep the two in step.
            List<uint> mandatoryOnceFields = ListUtilities.GetListFromRange(1, 13);
            mandatoryOnceFields.Add(999);

            // The reserved numbers repeat the Reserved branches in Refine: 18–19, 21–23, 25–199,
            // 901, 905–992 and 994.
            List<uint> reservedFields = ListUtilities.GetListFromRange(18, 19);
            reservedFields.AddRange(ListUtilities.GetListFromRange(21, 23));
            reservedFields.AddRange(ListUtilities.GetListFromRange(25, 199));
            reservedFields.Add(901);
            reservedFields.AddRange(ListUtilities.GetListFromRange(905, 992));
            reservedFields.Add(994);

            // The optional fields may appear at most once: 14–17, 20, 24, 902–904, 993 and
            // 995–998.
            List<uint> optionalOnceFields = ListUtilities.GetListFromRange(14, 17);
            optionalOnceFields.Add(20);
            optionalOnceFields.Add(24);
            optionalOnceFields.AddRange(ListUtilities.GetListFromRange(902, 904));
            optionalOnceFields.Add(993);
            optionalOnceFields.AddRange(ListUtilities.GetListFromRange(995, 998));

            // Numbers 200–900 are in none of the three lists, so the shared tester handles
            // user-defined fields by its own rules.
            DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts.RecordLevelTester.FieldOccurrences(this, reservedFields, mandatoryOnceFields, optionalOnceFields);
        }

        /// <summary>
        /// Performs the tests for the mandatory fields
        /// </summary>
        protected virtual void MandatoryFields()
        {
            // Lists the fields that must be present; how many times each may occur is checked by
            // FieldOccurrences.
            List<uint> mandatoryFields = ListUtilities.GetListFromRange(1, 13);
            mandatoryFields.Add(999);

            DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts.RecordLevelTester.MandatoryFieldsPresent(this, mandatoryFields);
        }

        /// <summary>
        /// Performs the tests for SLC conditionals
        /// </summary>
        protected virtual void SlcConditionals()
        {
            // Checks SLC against the transmitting resolution fields 9 and 10.
            DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts.FieldLevelTester.ConditionalSlc(this, new Info_XX_008_SLC_2011(RecordType), new Info_XX_009_THPS_2011(RecordType), new Info_XX_010_TVPS_2011(RecordType));

            // Repeats the SLC check with fields 16 and 17; each call builds new descriptors from
            // RecordType.
            DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts.FieldLevelTester.ConditionalSlc(this, new Info_XX_008_SLC_2011(RecordType), new Info_XX_016_SHPS_2011(RecordType), new Info_XX_017_SVPS_2011(RecordType));
        }
    }
}
