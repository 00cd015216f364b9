/*
 * Checks and classifies the fields of a record for face, other body part, or scar, mark and tattoo
 * images (record type 10). Refine turns each parsed field into a typed object chosen by its field
 * number. Field numbers that are not mapped come back as placeholders or as InvalidFormat, and so
 * do fields that carry another record type. Test runs the inherited checks first, then the
 * presence and occurrence rules, then header-order checks, then a long series of value-dependent
 * conditionals. Each conditional looks up the first occurrence of the fields it needs and attaches
 * a Result to the record, a field or an information item. Most conditionals quietly add nothing
 * when a field they depend on is absent. The value lists the rules compare against are hard-coded
 * strings passed to MemberOf, Equals and GreaterThan constraints.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10
{
    /// <summary>
    /// Facial and Other Body Part Image Type
    /// </summary>
    [XmlInclude(typeof(Info_XX_009_THPS_2011))] [XmlInclude(typeof(Info_XX_001_LEN_2011))] [XmlInclude(typeof(Info_XX_002_IDC_2011))]
    [XmlInclude(typeof(Info_10_003_IMT_2011))] [XmlInclude(typeof(Info_XX_004_SRC_2011))] [XmlInclude(typeof(Field_XX_005_An2011))]
    [XmlInclude(typeof(Info_XX_006_HLL_2011))] [XmlInclude(typeof(Info_XX_007_VLL_2011))] [XmlInclude(typeof(Info_XX_008_SLC_2011))]
    [XmlInclude(typeof(Info_10_031_TMC_2011))] [XmlInclude(typeof(Info_XX_010_TVPS_2011))] [XmlInclude(typeof(Info_10_011_CGA_2011))]
    [XmlInclude(typeof(Info_XX_YYY_CSP_2011))] [XmlInclude(typeof(Info_10_013_SAP_2011))] [XmlInclude(typeof(Field_10_014_An2011))]
    [XmlInclude(typeof(Field_10_015_An2011))] [XmlInclude(typeof(Info_XX_016_SHPS_2011))] [XmlInclude(typeof(Info_XX_017_SVPS_2011))]
    [XmlInclude(typeof(Field_10_018_An2011))] [XmlInclude(typeof(Field_10_019_An2011))] [XmlInclude(typeof(Info_10_020_POS_2011))]
    [XmlInclude(typeof(Info_10_021_POA_2011))] [XmlInclude(typeof(Info_10_022_PXS_2007))] [XmlInclude(typeof(Field_10_023_An2011))]
    [XmlInclude(typeof(Field_10_024_An2011))] [XmlInclude(typeof(Field_10_025_An2011))] [XmlInclude(typeof(Field_10_026_An2011))]
    [XmlInclude(typeof(Info_10_027_SEC_2011))] [XmlInclude(typeof(Field_10_028_An2011))] [XmlInclude(typeof(Field_10_029_An2011))]
    [XmlInclude(typeof(Info_XX_030_DMM_2011))] [XmlInclude(typeof(Field_XX_902_ANN_An2011))] [XmlInclude(typeof(Field_10_032_An2011))]
    [XmlInclude(typeof(Field_10_033_An2011))] [XmlInclude(typeof(Info_10_038_COM_2011))] [XmlInclude(typeof(Info_10_039_T10_2011))]
    [XmlInclude(typeof(Field_10_040_An2011))] [XmlInclude(typeof(Field_10_041_An2011))] [XmlInclude(typeof(Field_10_042_An2011))]
    [XmlInclude(typeof(Field_10_043_An2011))] [XmlInclude(typeof(Field_10_044_An2011))] [XmlInclude(typeof(Field_10_045_An2011))]
    [XmlInclude(typeof(Field_XX_997_An2011))] [XmlInclude(typeof(InvalidFormat))] [XmlInclude(typeof(Field_XX_904_An2011))]
    [XmlInclude(typeof(Info_XX_993_SAN_2011))] [XmlInclude(typeof(Field_XX_995_An2011))] [XmlInclude(typeof(Info_XX_996_HAS_2011))]
    [XmlInclude(typeof(Field_XX_903_An2011))] [XmlInclude(typeof(Field_XX_998_An2011))] [XmlInclude(typeof(Info_10_999_DATA_2011))]
    [XmlInclude(typeof(Reserved))] [XmlInclude(typeof(UserDefinedTaggedField))] [XmlInclude(typeof(LegacyValueField))]
    public class Type10 : TaggedRecord
    {
        #region Constants
        /// <summary>
        /// Facial and Other Body Part Image Type
        /// </summary>
        public const int RecordTypeNumber = 10;
        #endregion

        #region Constructors
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Type10()
        {
            // The byte-array constructor chains through here, so every instance gets this
            // description and record type 10 before anything else is set.
            this.Description = "Face, other body part, or scar, mark tattoo (SMT) image";
            this.RecordType = RecordTypeNumber;
        }

        /// <summary>
        /// Default Constructor with variable inputs.
        /// </summary>
        /// <param name="input">Object to be set to fields.</param>
        public Type10(byte[] input)
            : this()
        {
            // Runs after this(), so Description and RecordType are already in place when the raw
            // bytes are stored.
            this.Data = input;
        }

        #endregion


        #region Methods
        /// <summary>
        /// Method to build all new fields with the right type based on field number
        /// </summary>
        /// <param name="field">tagged field</param>
        /// <returns></returns>
        public override TaggedField Refine(TaggedField field)
        {
            // A field that was already rejected is returned as it is, keeping its existing
            // InvalidTypes list instead of being wrapped again.
            if (field is InvalidFormat)
            {
                return field;
            }

            // Stays null for any number no case covers, such as 0 or anything above 999, and that
            // later produces FieldNumberUndefined.
            TaggedField newField = null;
            // Explicit cases come first; the guarded uint patterns below only catch the gaps
            // between them. So 46 reaches the 46–199 Reserved guard, while 45 is handled by its
            // own case.
            switch (field.FieldNumber)
            {
                case 1:
                    // Descriptions shared across record types take base.RecordType so they
                    // describe the field as it appears in record 10; the record-10-only
                    // descriptions take no argument.
                    newField = new ValueTaggedField(field, new Info_XX_001_LEN_2011(base.RecordType));
                    break;
                case 2:
                    newField = new ValueTaggedField(field, new Info_XX_002_IDC_2011(base.RecordType));
                    break;
                case 3:
                    newField = new ValueTaggedField(field, new Info_10_003_IMT_2011());
                    break;
                case 4:
                    newField = new ValueTaggedField(field, new Info_XX_004_SRC_2011(base.RecordType));
                    break;
                case 5:
                    // The mnemonic and title for field 5 are handed to the field class directly
                    // rather than through a description object.
                    newField = new Field_XX_005_An2011(field, "PHD", "Photo Capture Date");
                    break;
                case 6:
                    newField = new ValueTaggedField(field, new Info_XX_006_HLL_2011(base.RecordType));
                    break;
                case 7:
                    newField = new ValueTaggedField(field, new Info_XX_007_VLL_2011(base.RecordType));
                    break;
                case 8:
                    newField = new ValueTaggedField(field, new Info_XX_008_SLC_2011(base.RecordType));
                    break;
                case 9:
                    newField = new ValueTaggedField(field, new Info_XX_009_THPS_2011(base.RecordType));
                    break;
                case 10:
                    newField = new ValueTaggedField(field, new Info_XX_010_TVPS_2011(base.RecordType));
                    break;
                case 11:
                    newField = new ValueTaggedField(field, new Info_10_011_CGA_2011());
                    break;
                case 12:
                    // The shared CSP description is told its field number (12) and that it is
                    // mandatory in this record.
                    newField = new ValueTaggedField(field, new Info_XX_YYY_CSP_2011(base.RecordType, 12, eCondition.Mandatory));
                    break;
                case 13:
                    newField = new ValueTaggedField(field, new Info_10_013_SAP_2011());
                    break;
                case 14:
                    newField = new Field_10_014_An2011(field);
                    break;
                case 15:
                    newField = new Field_10_015_An2011(field);
                    break;
                case 16:
                    newField = new ValueTaggedField(field, new Info_XX_016_SHPS_2011(base.RecordType));
                    break;
                case 17:
                    newField = new ValueTaggedField(field, new Info_XX_017_SVPS_2011(base.RecordType));
                    break;
                case 18:
                    newField = new Field_10_018_An2011(field);
                    break;
                case 19:
                    newField = new Field_10_019_An2011(field);
                    break;
                case 20:
                    newField = new ValueTaggedField(field, new Info_10_020_POS_2011());
                    break;
                case 21:
                    newField = new ValueTaggedField(field, new Info_10_021_POA_2011());
                    break;
                case 22:
                    // Field 22 alone is wrapped as a LegacyValueField and uses a 2007 description;
                    // the other value fields use 2011 descriptions.
                    newField = new LegacyValueField(field, new Info_10_022_PXS_2007());
                    break;
                case 23:
                    newField = new Field_10_023_An2011(field);
                    break;
                case 24:
                    newField = new Field_10_024_An2011(field);
                    break;
                case 25:
                    newField = new Field_10_025_An2011(field);
                    break;
                case 26:
                    newField = new Field_10_026_An2011(field);
                    break;
                case 27:
                    newField = new ValueTaggedField(field, new Info_10_027_SEC_2011());
                    break;
                case 28:
                    newField = new Field_10_028_An2011(field);
                    break;
                case 29:
                    newField = new Field_10_029_An2011(field);
                    break;
                case 30:
                    newField = new ValueTaggedField(field, new Info_XX_030_DMM_2011(base.RecordType));
                    break;
                case 31:
                    newField = new ValueTaggedField(field, new Info_10_031_TMC_2011());
                    break;
                case 32:
                    newField = new Field_10_032_An2011(field);
                    break;
                case 33:
                    newField = new Field_10_033_An2011(field);
                    break;
                case 34:
                // Fields 34 to 37 fall through to one shared Reserved wrapper; the same numbers
                // appear in the greater-than-one occurrence list in FieldOccurrences.
                case 35:
                case 36:
                case 37:
                    newField = new Reserved(field);
                    break;
                case 38:
                    newField = new ValueTaggedField(field, new Info_10_038_COM_2011());
                    break;
                case 39:
                    newField = new ValueTaggedField(field, new Info_10_039_T10_2011());
                    break;
                case 40:
                    newField = new Field_10_040_An2011(field);
                    break;
                case 41:
                    newField = new Field_10_041_An2011(field);
                    break;
                case 42:
                    newField = new Field_10_042_An2011(field);
                    break;
                case 43:
                    newField = new Field_10_043_An2011(field);
                    break;
                case 44:
                    newField = new Field_10_044_An2011(field);
                    break;
                case 45:
                    newField = new Field_10_045_An2011(field);
                    break;
                // Field numbers 46–199, 901, 905–992 and 994 become Reserved, and 200–900 become
                // user-defined. The Reserved numbers are the ones FieldOccurrences puts in its
                // greater-than-one list.
                case uint fieldNumber when fieldNumber > 45 && fieldNumber <= 199:
                    newField = new Reserved(field);
                    break;
                case uint fieldNumber when fieldNumber >= 200 && fieldNumber <= 900:
                    newField = new UserDefinedTaggedField(field);
                    break;
                case 901:
                    newField = new Reserved(field);
                    break;
                case 902:
                    newField = new Field_XX_902_ANN_An2011(field);
                    break;
                case 903:
                    newField = new Field_XX_903_An2011(field);
                    break;
                case 904:
                    newField = new Field_XX_904_An2011(field);
                    break;
                case uint fieldNumber when fieldNumber >= 905 && fieldNumber <= 992:
                    newField = new Reserved(field);
                    break;
                case 993:
                    newField = new ValueTaggedField(field, new Info_XX_993_SAN_2011(base.RecordType));
                    break;
                case 994:
                    newField = new Reserved(field);
                    break;
                case 995:
                    newField = new Field_XX_995_An2011(field);
                    break;
                case 996:
                    newField = new ValueTaggedField(field, new Info_XX_996_HAS_2011(base.RecordType));
                    break;
                case 997:
                    newField = new Field_XX_997_An2011(field);
                    break;
                case 998:
                    newField = new Field_XX_998_An2011(field);
                    break;
                case 999:
                    newField = new ValueTaggedField(field, new Info_10_999_DATA_2011());
                    break;
            }
            // The record type is checked only after the switch, so a wrapper can be built and then
            // thrown away. For example, field 3 carrying record type 14 gets an IMT wrapper that
            // is dropped and replaced by InvalidFormat.
            bool rightType = field.RecordType == RecordTypeNumber;
            if (newField != null && rightType)
            {
                return newField;
            }
            // Both reasons can be recorded at once. A field numbered 1000 carrying record type 14
            // gets RecordTypeUndefined and FieldNumberUndefined.
            var invalid = new InvalidFormat(field);
            if (!rightType)
            {
                invalid.InvalidTypes.Add(eInvalidType.RecordTypeUndefined);
            }
            if (newField == null)
            {
                invalid.InvalidTypes.Add(eInvalidType.FieldNumberUndefined);
            }
            return invalid;
        }

        /// <summary>
        /// A method of testing the CTS record, inherits other methods.
        /// 
        /// Record Level Tests:
        ///     Field001EqualsRecordLength
        ///     Field001First
        ///     Field002Second
        ///     
        /// Field Level Tests:
        ///     Field999Last
        ///     SlcConditionals
        ///     AddTestConditionalValueCga
        ///     Conditional_10_014_15
        ///     Conditional_10_013_SapValues
        ///     Conditional_10_020_SPA
        ///     Conditional_10_020_POA
        ///     AddTestConditionalFieldPresent
        ///     Conditional_10_033_10_031
        ///     Conditional_10_040_042
        ///     Conditional_10_043
        ///     FaceConditionals
        ///     AddTestIsHashOfData
        ///     ImageDataUncompressedLength
        ///     ImageFormatValid
        ///     AddImageMetaDataTests
        ///     Add_Test_Values_10_014
        ///     HpoVpoConstrainedValues
        ///     ValuesOpposite_10_021_025
        /// </summary>
        public override void Test()
        {
            // Inherited checks run first. After that, results are appended in the order the calls
            // below appear.
            base.Test();

            // Presence and occurrence rules run before the header-order checks.
            MandatoryFields();
            FieldOccurrences();

            // Add Record Level Tests
            RecordLevelTester.AddTestTaggedRecordHeaderEqLength(this, "Field001EqualsRecordLength");
            // Field001First and Field002Second return a Result that is added to the record here,
            // while the AddTest…, Exists and Last helpers record their own results.
            Results.Add(RecordLevelTester.Field001First(this.RecordType, this.GetFieldByPosition(1)));
            RecordLevelTester.Field002Exists(this);
            Results.Add(RecordLevelTester.Field002Second(this.RecordType, this.GetFieldByPosition(2)));

            // Add Field Level Tests
            FieldLevelTester.Field999Last(this);
            SlcConditionals();
            AddTestConditionalValueCga();
            Conditional_10_014_15();
            Conditional_10_013_SapValues();
            Conditional_10_020_SPA();
            Conditional_10_020_POA();
            // Links field 31 (TMC) with field 29 (FFP) through the shared presence rule, in the
            // order the tester expects its two field numbers.
            RecordLevelTester.AddTestConditionalFieldPresent(this, 31, "TMC", 29, "FFP");
            Conditional_10_033_10_031();
            Conditional_10_040_042();
            RecordLevelTester.AddTestConditionalFieldPresent(this, 43, "COL", 42, "SMD");
            Conditional_10_043();
            FaceConditionals();
            RecordLevelTester.AddTestIsHashOfData(this, new Info_10_999_DATA_2011());
            // Passes the field numbers for compression (11), line lengths (6 and 7) and image data
            // (999) to the length check.
            FieldLevelTester.ImageDataUncompressedLength(this, 11, 6, 7, 999);
            FieldLevelTester.ImageFormatValid(this, 999);
            AddImageMetaDataTests();
            Add_Test_Values_10_014();
            HpoVpoConstrainedValues();
            ValuesOpposite_10_021_025();
            // Landmark checks for fields 29 and 32 run last.
            Values_10_029_032();
        }

        /// <summary>
        /// Value-Constrained Conditionals for 10.008 Scale Units.
        /// </summary>
        protected virtual void SlcConditionals()
        {
            //If the value of 10.008 SLC is N, then 10.009 THPS, if present, shall contain the value N.
            //If the value of 10.008 SLC is N, then 10.010 TVPS, if present, shall contain the value N.
            FieldLevelTester.ConditionalSlc(this,
                new Info_XX_008_SLC_2011(this.RecordType),
                  new Info_XX_009_THPS_2011(this.RecordType),
                    new Info_XX_010_TVPS_2011(this.RecordType)
                );


            //If the value of 10.008 SLC is S, then fields 10.016 SHPS and 10.017 SVPS, if used, shall contain 
            //values other than N.
            FieldLevelTester.ConditionalSlc(this,
                new Info_XX_008_SLC_2011(this.RecordType),
                  new Info_XX_016_SHPS_2011(this.RecordType),
                    new Info_XX_017_SVPS_2011(this.RecordType)
                );
        }

        // Hands fields 15, 33 and 45 to the shared HPO/VPO value test.
        protected virtual void HpoVpoConstrainedValues()
        {
            RecordLevelTester.AddTest_ValuesHpoVpo(this, new List<uint> { 15, 33, 45 });
        }

        /// <summary>
        /// Matches image metadata tests
        /// </summary>
        protected virtual void AddImageMetaDataTests()
        {
            // Each call pairs one image feature with the field that should hold it, checked
            // against the image in field 999. The fields are 6 for width, 7 for height, 8 for
            // scale units, 9 and 10 for pixel scales, and 11 for compression.
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.WidthPixels, 6, 999);
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.HeightPixels, 7, 999);
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.ScaleUnits, 8, 999);
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.HorizontalPixelScale, 9, 999);
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.VerticalPixelScale, 10, 999);
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.CompressionAlgorithm, 11, 999);
        }


        /// <summary>
        /// Value-Dependent Conditionals FACE.
        /// </summary>
        protected virtual void FaceConditionals()
        {
            // Field 13 (SAP) is the only one tested with iff set, and field 41 (SMS) the only one
            // with negative set. Both flags are passed unchanged to Test_ConditionalFace.
            ConditionalFace(13, "SAP", false, true);
            ConditionalFace(14, "FIP");
            ConditionalFace(15, "FPFI");
            ConditionalFace(18, "DIST");
            ConditionalFace(19, "LAF");
            ConditionalFace(20, "POS");
            ConditionalFace(21, "POA");
            ConditionalFace(23, "PAS");
            ConditionalFace(24, "SQS");
            ConditionalFace(25, "SPA");
            ConditionalFace(26, "SXS");
            ConditionalFace(27, "SEC");
            ConditionalFace(28, "SHC");
            ConditionalFace(29, "FFP");
            ConditionalFace(31, "TMC");
            ConditionalFace(32, "3DF");
            ConditionalFace(33, "FEC");
            ConditionalFace(41, "SMS", true);
            ConditionalFace(45, "OCC");
        }

        /// <summary>
        /// Mandatory Fields tests
        /// </summary>
        protected virtual void MandatoryFields()
        {
            // Fields 1 to 12 plus 999 must be present.
            var mandatories = ListUtilities.GetListFromRange(1, 12);
            mandatories.Add(999);
            RecordLevelTester.MandatoryFieldsPresent(this, mandatories);
        }

        /// <summary>
        /// Set of Field Occurrences tests
        /// </summary>
        protected virtual void FieldOccurrences()
        {
            // The zero-occurrence list matches the mandatory list, and the greater-than-one list
            // matches Refine's Reserved numbers. The no-more-than-one list holds the optional
            // numbered fields. The user-defined range 200–900 is in none of the three lists.
            var zeroOccurrences = ListUtilities.GetListFromRange(1, 12);
            zeroOccurrences.Add(999);
            var greaterThanOneOccurrences = ListUtilities.GetListFromRange(34, 37);
            greaterThanOneOccurrences.AddRange(ListUtilities.GetListFromRange(46, 199));
            greaterThanOneOccurrences.Add(901);
            greaterThanOneOccurrences.AddRange(ListUtilities.GetListFromRange(905, 992));
            greaterThanOneOccurrences.Add(994);
            var noMoreThanOneOccurrences = ListUtilities.GetListFromRange(13, 33);
            noMoreThanOneOccurrences.AddRange(ListUtilities.GetListFromRange(38, 45));
            noMoreThanOneOccurrences.AddRange(ListUtilities.GetListFromRange(902, 904));
            noMoreThanOneOccurrences.Add(993);
            noMoreThanOneOccurrences.AddRange(ListUtilities.GetListFromRange(995, 998));
            RecordLevelTester.FieldOccurrences(this, greaterThanOneOccurrences, zeroOccurrences,
                noMoreThanOneOccurrences);
        }

        #region Conditionals
        /// <summary>
        /// 10.14 Must Be Present When: 10.13 is less than value indicated
        /// </summary>
        public virtual void Conditional_10_014_15()
        {
            // Field 13 may be null here and is passed to the tester as it is. Fields 14 and 15 are
            // both checked against the same SAP value list, using MemberOf with its second flag
            // set to true.
            var fld13 = GetFirstOccurrenceByNumber<ValueTaggedField>(13);
            var fld13Info = new Info_10_013_SAP_2011();
            var lowSap = new List<string>() { "30", "32", "40", "42", "50", "51", "52" };
            var lowValue = new MemberOf(lowSap, true);
            RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(this, 14, "FIP",
                fld13, fld13Info, lowValue);

            RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(this, 15, "FPFI",
                fld13, fld13Info, lowValue);
        }

        // Builds the same rule as a single Result. If field fldNum is present, the field 13 SAP
        // value is tested against the fixed list with the MemberOf flag set.
        protected virtual Result Test_Conditional_10_014_015(string testName, uint fldNum)
        {
            var fld13 = GetFirstOccurrenceByNumber<ValueTaggedField>(13);
            var fld13Info = new Info_10_013_SAP_2011();
            var req = new CondFieldPresent(this, RecordType, fldNum);
            var lowSap = new List<string>() { "30", "32", "40", "42", "50", "51", "52" };
            var valIsLow = new CondValueTest(new MemberOf(lowSap, true), fld13, fld13Info);
            return ConditionalTests.TestIfThen(testName, req, valIsLow);
        }
        /// <summary>
        /// Value-Dependent-Conditional Type10-10.013-SapValues.
        /// </summary>
        public virtual void Conditional_10_013_SapValues()
        {
            // Without a SAP field no result is added, so the rules below never fire for records
            // that lack field 13.
            var fld13 = (ValueTaggedField)GetFirstOccurrenceByNumber<ValueTaggedField>(13);
            var fld13Info = new Info_10_013_SAP_2011();
            if (fld13 == null)
            {
                return;
            }

            // One GreaterThan("40") constraint is shared by the PAS (23), SEC (27) and SHC (28)
            // rules. A SAP of 50, for example, meets it and also belongs to the SXS list, so it
            // brings in all four rules.
            var gt40 = new GreaterThan("40");
            RecordLevelTester.AddTestCondValueConstraintThenFieldPresent(this, fld13, fld13Info, gt40,
                23, "PAS");

            RecordLevelTester.AddTestCondValueConstraintThenFieldPresent(this, fld13, fld13Info, gt40,
                27, "SEC");

            RecordLevelTester.AddTestCondValueConstraintThenFieldPresent(this, fld13, fld13Info, gt40,
                28, "SHC");

            var sapValues = new List<string>() { "40", "50", "51"};
            var valueConstraint = new MemberOf(sapValues);
            RecordLevelTester.AddTestCondValueConstraintThenFieldPresent(this, fld13, fld13Info, valueConstraint,
                26, "SXS");
        }

        /// <summary>
        /// Value-Dependent-Conditional Type10-10.020-ValueDependent-SPA.
        /// </summary>
        public virtual void Conditional_10_020_SPA()
        {
            var fld20Info = new Info_10_020_POS_2011();
            // This lookup only decides whether to run the rule; the result is attached to field 20
            // itself.
            var fld20 = GetFirstOccurrenceByNumber(20);
            if (fld20 == null)
            {
                return;
            }
            fld20.Results.Add(Test_Conditional_10_020_SPA("Type10-10.020-CondCode Dependent-SPA", fld20Info));
        }

        /// <summary>
        /// Test conditional 10.020 SPA
        /// </summary>
        /// <param name="testName">name of test</param>
        /// <param name="fld20Info">field 20 data dictionary</param>
        /// <returns></returns>
        protected virtual Result Test_Conditional_10_020_SPA(string testName, ValueDescriptions fld20Info)
        {
            // Past testing, field 20 must have one code chosen
            var fld20 = GetFirstOccurrenceByNumber<ValueTaggedField>(20);

            // POS "D" requires field 25. "F", "L" or "R" lead to the second presence check on 25,
            // which carries the true flag. Any other value, such as "A", meets neither condition.
            var isD = new CondValueTest(new Equals("D"), fld20, fld20Info);
            var isFLR = new CondValueTest(new MemberOf(new List<string>() { "F", "L", "R"}), fld20, fld20Info);
            var reqD = new CondFieldPresent(this, RecordType, 25);
            var reqNotD = new CondFieldPresent(this, RecordType, 25, true);

            return ConditionalTests.TestIfAThenBElseIfCThenD(testName, isD, reqD, isFLR, reqNotD);
        }

        /// <summary>
        /// Value-Dependent-Conditional Type10-10.020-ValueDependent-POA.
        /// </summary>
        public virtual void Conditional_10_020_POA()
        {
            var fld20Info = new Info_10_020_POS_2011();
            var fld20 = GetFirstOccurrenceByNumber(20);
            if (fld20 == null)
            {
                return;
            }
            fld20.Results.Add(Test_Conditional_10_020_POA("Type10-10.020-CondCode Dependent-POA", fld20Info));
        }

        /// <summary>
        /// Test conditional 10.020 POA
        /// </summary>
        /// <param name="testName">name of test</param>
        /// <param name="fld20Info">field 20 data dictionary</param>
        /// <returns></returns>
        protected virtual Result Test_Conditional_10_020_POA(string testName, ValueDescriptions fld20Info)
        {
            var fld20 = GetFirstOccurrenceByNumber<ValueTaggedField>(20);

            // POS "A" requires field 21. "F", "L", "R" or "D" lead to the presence check on 21
            // built with the true flag.
            var isA = new CondValueTest(new Equals("A"), fld20, fld20Info);
            var isFLRD = new CondValueTest(new MemberOf(new List<string>() { "F", "L", "R", "D" }), fld20, fld20Info);
            var reqA = new CondFieldPresent(this, RecordType, 21);
            var reqNotA = new CondFieldPresent(this, RecordType, 21, true);

            return ConditionalTests.TestIfAThenBElseIfCThenD(testName, isA, reqA, isFLRD, reqNotA);
        }
        
        /// <summary>
        /// Value-Dependent-Conditional Type10-10.033-10.031.
        /// </summary>
        public virtual void Conditional_10_033_10_031()
        {

            // fld31 here is the description, used for its field number; the field itself is
            // fld31Value. A TMC equal to "5" brings in the FEC rule for field 33.
            var fld31 = new Info_10_031_TMC_2011();
            var fld31Value = GetFirstOccurrenceByNumber<ValueTaggedField>(fld31.FieldNumber);
            var fld31Is5 = new Equals("5");
            RecordLevelTester.AddTestCondValueConstraintThenFieldPresent(this, fld31Value, fld31, fld31Is5,
                33, "FEC");
        }

        /// <summary>
        /// Value-Dependent-Conditional Type10-10.040-10.042.
        /// </summary>
        public virtual void Conditional_10_040_042()
        {
            Test_Conditional_10_040_042(new Info_10_003_IMT_2011());
        }

        protected void Test_Conditional_10_040_042(ValueDescriptions fldInfo)
        {
            // The as-cast leaves fld null when field 3 is absent or not a ValueTaggedField. Fields
            // 40 (SMT) and 42 (SMD) are each tied to the image type being SCAR, MARK or TATTOO.
            var fld = GetFirstOccurrenceByNumber(fldInfo.FieldNumber) as ValueTaggedField;
            var values = new List<string>() { "SCAR", "MARK", "TATTOO" };
            var tattoo = new MemberOf(values);
            RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(this, 40, "SMT", fld, fldInfo, tattoo);
            RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(this, 42, "SMD", fld, fldInfo, tattoo);
        }


        /// <summary>
        /// Value-Dependent-Conditional Type10-10.043-10.042-Subfield Count Matches.
        /// </summary>
        public virtual void Conditional_10_043()
        {
            Test_Conditional_10_043("Type10-10.043-10.042-Subfield Count Matches");
        }

        protected void Test_Conditional_10_043(string testName)
        {
            // Needs both fields; otherwise nothing is recorded. Three subfields in each passes,
            // while three in 43 against two in 42 fails. The result goes on field 43.
            var fld43 = GetFirstOccurrenceByNumber<TaggedField>(43);
            var fld42 = GetFirstOccurrenceByNumber<TaggedField>(42);
            if (fld43 == null || fld42 == null)
            {
                return;
            }

            var countNeeded = fld43.SubFields.Count;
            var countTest = fld42.SubFields.Count;
            var result = countTest == countNeeded ? eResult.Pass : eResult.Fail;
            var comment = string.Format("10.043 Subfield Count{0} Equals 10.042 Subfield Count {1}", countNeeded, countTest);
            fld43.Results.Add(new Result(eLevel.Field, testName, result, comment));
        }

        /// <summary>
        /// Base ConditionalFace that other ConditionalFace methods wrap on top of.
        /// </summary>
        /// <param name="ifFldNum">The IF Field Number Subject to Value</param>
        /// <param name="ifFldMnem">The IF Field Mnemonic</param>
        public virtual void ConditionalFace(uint ifFldNum, string ifFldMnem, bool negative = false, bool iff = false)
        {
            // The rule always tests field 3 through the IMT description; subclasses can call
            // Test_ConditionalFace with a different description.
            Test_ConditionalFace(new Info_10_003_IMT_2011(), ifFldNum, ifFldMnem, negative, iff);
        }

        protected void Test_ConditionalFace(ValueDescriptions vd, uint ifFldNum, string ifFldMnem, 
            bool negative = false, bool iff = false)
        {
            var fld = GetFirstOccurrenceByNumber<ValueTaggedField>(vd.FieldNumber);
            // The negative flag is passed to the Equals("FACE") constraint, and iff is passed to
            // the tester, both unchanged.
            var faceConstraint = new Equals("FACE", negative);
            RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(this, ifFldNum, ifFldMnem, fld, vd,
                faceConstraint, iff);
        }
        #endregion
        #region Tests
        /// <summary>
        /// Value-Dependent-Conditional Type10-10.003-Value-Domain
        /// and Type10-10.011-Value-Domain
        /// </summary>
        public virtual void AddTestConditionalValueCga()
        {
            

            // CGA in {NONE, JPEGB, JPEGL, JP2, JP2L, PNG} if IMT is not FACE
            // CGA value must be within list based off IMT
            ConditionalValueCga(new Info_10_003_IMT_2011(), new Info_10_011_CGA_2011(), new Info_10_013_SAP_2011());
        }

        /// <summary>
        /// Test if CGA value is correct based off of the image type (IMT)
        /// Assumes that if IMT is not FACE, 10.013 does not exist
        /// </summary>
        /// <param name="fld3Desc"></param>
        /// <param name="fld11Desc"></param>
        /// <param name="fld13Desc"></param>
        public void ConditionalValueCga(ValueDescriptions fld3Desc, ValueDescriptions fld11Desc, ValueDescriptions fld13Desc)
        {
            // Field 11 is the CGA value and field 3 is the IMT value. Field 13 (SAP) is optional
            // and only narrows the allowed list below.
            var fld11 = (IValueContainer)GetFirstOccurrenceByNumber(11);
            var fld3 = GetFirstOccurrenceByNumber<ValueTaggedField>(3);
            var fld13 = GetFirstOccurrenceByNumber<ValueTaggedField>(13);

            // Without both CGA and IMT there is nothing to compare, so no result is added.
            if (fld11 == null || fld3 == null)
            {
                return;
            }
            // The image type is compared to "FACE" by exact string equality.
            var imt = fld3.GetValueString();
            var name = fld11.TestNameFormat("Value-Dependent");

            // We always need to check that the CGA is in this list first
            var cga = fld11.GetValueString(false);
            // The six-value list is the default. It is replaced only in the SAP 30/32 and SAP ≥ 40
            // branches.
            var cgaAnd3 = new List<string> { "NONE", "JPEGB", "JPEGL", "JP2", "JP2L", "PNG" };
            var csvList = CsvFormat.GetCsvFromList(cgaAnd3.ToList());
            var desc = fld11Desc;
            // Any image type other than FACE is checked against the full six-value list and ends
            // the method.
            if (!imt.Equals("FACE"))
            {
                var diffImageReq = string.Format("For non-FACE types ({3} is {0}), {1} is a member of [{2}]", imt, cga, csvList, fld3Desc.TestTitle());
                var result = (new CondValueTest(new MemberOf(cgaAnd3.ToList()), fld11, desc).Status
                    ? eResult.Pass
                    : eResult.Fail);
                fld11.Results.Add(new Result(eLevel.Field, name, result, diffImageReq));
                
                return;
            }

            // If there is no 13, the CGA values are deterministic.
            if (fld13 == null || !(fld13.GetValueUint(out uint cgaCode, false)))
            {
                var sameImageReqNo13 = "{0} The {4} value is not defined, so {1} value ({2}) is a member of default values [{3}]";
                var result = (new CondValueTest(new MemberOf(cgaAnd3.ToList()), fld11, desc).Status
                    ? eResult.Pass
                    : eResult.Fail);
                fld11.Results.Add(new Result(eLevel.Field, name, result,
                    string.Format(sameImageReqNo13, string.Format("For FACE types ({2} is {0}), the {1} value depends on the {3} value present.",
                    imt, fld11.TestTitle, fld3Desc.TestTitle(), fld13Desc.TestTitle()), fld11.TestTitle, cga, csvList, fld13Desc.TestTitle())));
                
                return;
            }
            
            var sameImageReq = string.Format("For FACE types ({2} is {0}), the {1} value depends on the {3} value present.",
                imt, fld11.TestTitle, fld3Desc.TestTitle(), fld13Desc.TestTitle());
            // Compare to the data dictionary values for field 11 given the value in field 13 (SAP)
            if (cgaCode < 30)
            {
                var str = string.Format("{0} For {5} value ({4}), the {1} value ({2}) is a member of values [{3}]",
                    sameImageReq, fld11.TestTitle, cga, csvList, cgaCode, fld13Desc.TestTitle());

                var result = (new CondValueTest(new MemberOf(cgaAnd3.ToList()), fld11, desc).Status
                    ? eResult.Pass
                    : eResult.Fail);
                fld11.Results.Add(new Result(eLevel.Field, name, result, str));
                return;
            }

            // Example: SAP 32 with CGA JPEGL passes; the same SAP with JP2 fails.
            if ((cgaCode == 30) || (cgaCode == 32))
            {
                cgaAnd3 = new List<string>() { "NONE", "JPEGB", "JPEGL" };
                csvList = CsvFormat.GetCsvFromList(cgaAnd3.ToList());
                var str = string.Format("{0} For {5} value ({4}), the {1} value ({2}) is a member of values [{3}]",
                    sameImageReq, fld11.TestTitle, cga, csvList, cgaCode, fld13Desc.TestTitle());

                var result = (new CondValueTest(new MemberOf(cgaAnd3.ToList()), fld11, desc).Status
                    ? eResult.Pass
                    : eResult.Fail);
                fld11.Results.Add(new Result(eLevel.Field, name, result, str));

                return;
            }

            // Example: SAP 50 with CGA JP2L passes; with JPEGB it fails.
            if (cgaCode >= 40)
            {
                cgaAnd3 = new List<string>() { "NONE", "JP2", "JP2L" };
                csvList = CsvFormat.GetCsvFromList(cgaAnd3.ToList());
                var str = string.Format("{0} For {5} value ({4}), the {1} value ({2}) is a member of values [{3}]",
                    sameImageReq, fld11.TestTitle, cga, csvList, cgaCode, fld13Desc.TestTitle());

                var result = (new CondValueTest(new MemberOf(cgaAnd3.ToList()), fld11, desc).Status
                    ? eResult.Pass
                    : eResult.Fail);
                fld11.Results.Add(new Result(eLevel.Field, name, result, str));
            }
        }

        /// <summary>
        /// Value-Dependent-Constraint Type10-10.014-LHC
        /// and Type10-10.014-RHC
        /// and Type10-10.014-TVC
        /// and Type10-10.014-BVC
        /// </summary>
        public virtual void Add_Test_Values_10_014()
        {
            // Coordinates must be greater than "1", and equality with HLL or VLL passes because
            // upperEqualPasses is true. The line-length descriptions are built for this record
            // type.
            Test_Values_10_014(new Info_10_014_LHC_2011(), new Info_10_014_RHC_2011(),
                new Info_10_014_TVC_2011(), new Info_10_014_BVC_2011(), new Info_XX_006_HLL_2011(RecordType),
                new Info_XX_007_VLL_2011(RecordType), "1", true);
        }

        /// <summary>
        /// Test the position coordinates (LHC, RHC, TVC, BVC)
        /// </summary>
        /// <param name="infoLhc">Info for LHC field</param>
        /// <param name="infoRhc">Info for RHC field</param>
        /// <param name="infoTvc">Info for TVC field</param>
        /// <param name="infoBvc">Info for BVC field</param>
        /// <param name="infoHll">Info for HLL field</param>
        /// <param name="infoVll">Info for VLL field</param>
        /// <param name="lowConstraint">Numeric lower boundary of the coordinate constraint.</param>
        /// <param name="upperEqualPasses">Whether equality with HLL or VLL is allowed.</param>
        protected void Test_Values_10_014(ValueDescriptions infoLhc, ValueDescriptions infoRhc,
            ValueDescriptions infoTvc, ValueDescriptions infoBvc, ValueDescriptions infoHll,
            ValueDescriptions infoVll, string lowConstraint, bool upperEqualPasses = true)
        {

            // Fields 6 and 7 may be null; they are passed on to the comparisons without a check.
            var fld14 = GetFirstOccurrenceByNumber<TaggedField>(14);
            var fld6 = GetFirstOccurrenceByNumber<ValueTaggedField>(6);
            var fld7 = GetFirstOccurrenceByNumber<ValueTaggedField>(7);
            // Without field 14 there are no coordinates to check.
            if (fld14 == null)
            {
                return;
            }

            // All four coordinates are taken from the first subfield, as items 0 to 3: LHC, RHC,
            // TVC, BVC.
            var lhc14 = fld14.GetInformationItemAt(0, 0);
            var rhc14 = fld14.GetInformationItemAt(0, 1);
            var tvc14 = fld14.GetInformationItemAt(0, 2);
            var bvc14 = fld14.GetInformationItemAt(0, 3);

            if (lhc14 != null)
            {
                var name = string.Format("10.014-{0}-ValueDependent", lhc14.Mnemonic);
                // LHC must be greater than the lower bound and must also pass the comparison with
                // HLL (field 6), using direction -1 and the equality flag. Both conditions go into
                // one ConditionGroup and produce one result.
                var t1 = new CondValueTest(new GreaterThan(lowConstraint), lhc14, infoLhc);
                var t2 = new CondVcValueCompare(lhc14, infoLhc, fld6, infoHll, -1, upperEqualPasses);
                var combinedResult = new ConditionGroup(new List<IConditional>() { t1, t2});
                lhc14.Results.Add(ConditionalTests.TestConditional(name, combinedResult));
            }

            if (rhc14 != null)
            {
                var name = string.Format("10.014-{0}-ValueDependent", rhc14.Mnemonic);
                // RHC is compared with LHC using direction 1, where equality does not pass, and
                // with HLL like LHC. If LHC is missing, a null item is what gets compared.
                var t1 = new CondVcValueCompare(rhc14, infoRhc, lhc14, infoLhc, 1, false);
                var t2 = new CondVcValueCompare(rhc14, infoRhc, fld6, infoHll, -1, upperEqualPasses);
                var combinedResult = new ConditionGroup(new List<IConditional>() { t1, t2 });
                rhc14.Results.Add(ConditionalTests.TestConditional(name, combinedResult));
            }

            if (tvc14 != null)
            {
                var name = string.Format("10.014-{0}-ValueDependent", tvc14.Mnemonic);
                // TVC follows the LHC pattern but is compared with VLL (field 7).
                var t1 = new CondValueTest(new GreaterThan(lowConstraint), tvc14, infoTvc);
                var t2 = new CondVcValueCompare(tvc14, infoTvc, fld7, infoVll, -1, upperEqualPasses);
                var combinedResult = new ConditionGroup(new List<IConditional>() { t1, t2 });
                tvc14.Results.Add(ConditionalTests.TestConditional(name, combinedResult));
            }

            if (bvc14 != null)
            {
                var name = string.Format("10.014-{0}-ValueDependent", bvc14.Mnemonic);
                // BVC is compared with TVC using direction 1, where equality does not pass, and
                // with VLL, mirroring the RHC rule.
                var t1 = new CondVcValueCompare(bvc14, infoBvc, tvc14, infoTvc, 1, false);
                var t2 = new CondVcValueCompare(bvc14, infoBvc, fld7, infoVll, -1, upperEqualPasses);
                var combinedResult = new ConditionGroup(new List<IConditional>() { t1, t2 });
                bvc14.Results.Add(ConditionalTests.TestConditional(name, combinedResult));
            }
        }

        /// <summary>
        /// Value-Constraint Type10-10.025-YAW-10.021-Opposite
        /// </summary>
        public virtual void ValuesOpposite_10_021_025()
        {
            TestValuesOpposite_10_021_025("10.025-YAW-10.021-Opposite");
        }

        /// <summary>
        /// Test YAW value of 10.025 is = -YAW value of 10.021
        /// </summary>
        /// <param name="testName"></param>
        protected void TestValuesOpposite_10_021_025(string testName)
        {
            // The yaw comes from the first item of the first subfield of field 25, and field 21 is
            // read as a single value.
            var fld25 = GetFirstOccurrenceByNumber<TaggedField>(25);
            var fld21 = GetFirstOccurrenceByNumber<ValueTaggedField>(21);
            
            if (fld21 == null || fld25 == null)
            {
                return;
            }
            var yaw25 = fld25.GetInformationItemAt(0, 0);
            // An empty yaw item means there is nothing to compare, so no result is recorded.
            if (SubFieldUtilities.InformationItemIsNullOrEmpty(yaw25))
            {
                return;
            }

            // If either value does not parse as a number, the method returns silently.
            bool b25 = yaw25.GetValueDouble(out var d25, false);
            bool b21 = fld21.GetValueDouble(out var d21, false);

            if (!b25 || !b21)
            {
                return;
            }

            // Exact equality after negation. A yaw of 12.5 in 10.025 with -12.5 in 10.021 passes,
            // and 12.5 with 12.4 fails. The same result is attached to both fields.
            bool test = d25 == (-1 * d21);
            var statement = string.Format("YAW Value {0} Equals Field 10.021 Value {1} * -1", d25, d21);
            yaw25.Results.Add(new Result(eLevel.Field, testName, test ? eResult.Pass : eResult.Fail, statement));
            fld21.Results.Add(new Result(eLevel.Field, testName, test ? eResult.Pass : eResult.Fail, statement));
        }

        /// <summary>
        /// Value-Dependent-Constraint Type10-10.029-ValueDependent and Type10-10.032-ValueDependent
        /// </summary>
        public virtual void Values_10_029_032()
        {
            // The same three landmark tables serve both field 29 and field 32.
            var landmarksFig1 = AnsiPelsalioTableListing.AnsiPelsalioTables2011.FigureEyeAndNostrilCenterFeaturePoints;
            var landmarksFig3 = AnsiPelsalioTableListing.AnsiPelsalioTables2011.FigureFeaturePointCodesDefinedInIsoIec14496_2;
            var definitionsOfAnthropometricLandmarks = AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableIsoDefinitionsOfAnthropometricLandmarks;

            // Fields 29 and 32 each get their own item descriptions for type, code and the X and Y
            // coordinates.
            Test_Values_10_029_032(29, "ValueDependent", new Info_10_029_FPT_2011(), new Info_10_029_FPC_2011(), new Info_10_029_HCX_2011(),
                new Info_10_029_HCY_2011(), landmarksFig1, landmarksFig3, definitionsOfAnthropometricLandmarks);

            Test_Values_10_029_032(32, "ValueDependent", new Info_10_032_FPT_2011(), new Info_10_032_FPC_2011(), new Info_10_032_HCX_2011(),
                new Info_10_032_HCY_2011(), landmarksFig1, landmarksFig3, definitionsOfAnthropometricLandmarks);
        }

        protected void Test_Values_10_029_032(uint fldNum, string testDesc, ValueDescriptions iiFptInfo, 
            ValueDescriptions iiFpcInfo, ValueDescriptions iiHcxInfo, ValueDescriptions iiHcyInfo,
            Table<string> fig1, Table<string> fig2, Table<string> table)
        {
            var fldGroup = GetFirstOccurrenceByNumber<TaggedField>(fldNum);

            var fld6 = GetFirstOccurrenceByNumber<ValueTaggedField>(6);
            var fld7 = GetFirstOccurrenceByNumber<ValueTaggedField>(7);
            if (fldGroup == null)
            {
                return;
            }
            // Builds a prefix such as "10.029" from record type 10 and field number 29.
            string testStart = string.Format("{0}.{1:000}", fldGroup.RecordType, fldGroup.FieldNumber);
            
            foreach (var subfield in fldGroup.SubFields)
            {
                // Each subfield is read as item 0 = point type, 1 = point code, 2 = X, 3 = Y.
                var ii1 = subfield.GetInformationItemAt(0);
                var ii2 = subfield.GetInformationItemAt(1);


                // The code rule runs only when a code is present.
                if (!SubFieldUtilities.InformationItemIsNullOrEmpty(ii2))
                {
                    string name = string.Format("{0}-{1}-{2}", testStart, iiFpcInfo.Mnemonic, testDesc);
                    ii1.GetValueUint(out uint type, false);
                    // Type "1" requires the code to appear in one of the two figure tables. Type
                    // "2" requires it in the landmark definitions table, looked up with flags
                    // false and true. Any other type satisfies neither condition.
                    var isTypeCoordinate = new CondValueTest(new Equals("1"), ii1, iiFptInfo);
                    var isTypeCode = new CondValueTest(new Equals("2"), ii1, iiFptInfo);
                    var figure = new List<Table<string>>() { fig1, fig2 };
                    var isCodeInFigures = new CondValueTest(new MemberOfTables<string>(figure), ii2, iiFpcInfo);
                    var isCodeInTable = new CondValueTest(new MemberOfTable<string>(table, false, true), ii2, iiFpcInfo);
                    ii2.Results.Add(ConditionalTests.TestIfAThenBElseIfCThenD(name, isTypeCoordinate,
                        isCodeInFigures,
                       isTypeCode, isCodeInTable));
                }

                // X and Y are checked separately for every subfield, whether or not a code was
                // present.
                var x = subfield.GetInformationItemAt(2);
                var y = subfield.GetInformationItemAt(3);



                // X and Y
                if (!SubFieldUtilities.InformationItemIsNullOrEmpty(x))
                {
                    // X must be greater than "1" and must pass the two-argument comparison with
                    // field 6. Both go into one group and produce a single result.
                    var xGreater = new CondValueTest(new GreaterThan("1"), x, iiHcxInfo);
                    var lessThanHll = new CondVcValueCompare(x, fld6);
                    var xGoodRange = new ConditionGroup(new List<IConditional>() { xGreater, lessThanHll});
                    var name = string.Format("{0}-{1}-ValueDependent", testStart, iiHcxInfo.Mnemonic);
                    x.Results.Add(ConditionalTests.TestConditional(name, xGoodRange));
                }

                if (!SubFieldUtilities.InformationItemIsNullOrEmpty(y))
                {
                    // Y is checked the same way against field 7; the variable reuses the name
                    // xGoodRange.
                    var yGreater = new CondValueTest(new GreaterThan("1"), y, iiHcyInfo);
                    var lessThanVll = new CondVcValueCompare(y, fld7);
                    var xGoodRange = new ConditionGroup(new List<IConditional>() { yGreater, lessThanVll});
                    var name = string.Format("{0}-{1}-ValueDependent", testStart, iiHcyInfo.Mnemonic);
                    y.Results.Add(ConditionalTests.TestConditional(name, xGoodRange));
                }
            }

        }
        #endregion
        #endregion
    }
}
