#region Imports

// Used for Lists.
using System.Collections.Generic;

// Used for Xml deserialization.
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type13;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type13.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;

#endregion Imports

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type13
{
    /// <summary>
    /// Represents the Annex B.x 2013 Updated version of a Type-13 Latent Friction Ridge Image Record.
    /// </summary>
    [XmlInclude(typeof(Info_XX_004_SRC_2011))]
    [XmlInclude(typeof(Field_XX_903_An2011))]
    [XmlInclude(typeof(Info_XX_047_CON_2013))]
    [XmlInclude(typeof(Field_XX_046_An2013))]
    [XmlInclude(typeof(Info_13_003_IMP_2011))]
    [XmlInclude(typeof(Field_XX_005_An2011))]
    [XmlInclude(typeof(Info_XX_006_HLL_2011))]
    [XmlInclude(typeof(Info_XX_007_VLL_2011))]
    [XmlInclude(typeof(Info_XX_008_SLC_2011))]
    [XmlInclude(typeof(Info_XX_009_THPS_2011))]
    [XmlInclude(typeof(Info_XX_010_TVPS_2011))]
    [XmlInclude(typeof(Info_13_011_CGA_2011))]
    [XmlInclude(typeof(Info_13_012_BPX_2011))]
    [XmlInclude(typeof(Field_13_013_An2013))]
    [XmlInclude(typeof(Field_13_014_An2011))]
    [XmlInclude(typeof(Field_XX_015_PPC_An2011))]
    [XmlInclude(typeof(Info_XX_016_SHPS_2011))]
    [XmlInclude(typeof(Info_XX_017_SVPS_2011))]
    [XmlInclude(typeof(Field_13_018_RSP_An2013))]
    [XmlInclude(typeof(Field_13_019_REM_An2013))]
    [XmlInclude(typeof(Info_XX_020_COM_2011))]
    [XmlInclude(typeof(Field_13_024_An2011))]
    [XmlInclude(typeof(Info_13_999_DATA_2011))]
    [XmlInclude(typeof(Field_XX_998_An2011))]
    [XmlInclude(typeof(Field_XX_902_ANN_An2013))]
    [XmlInclude(typeof(Info_XX_001_LEN_2013))]
    [XmlInclude(typeof(Field_XX_904_An2011))]
    [XmlInclude(typeof(Info_XX_993_SAN_2011))]
    [XmlInclude(typeof(Field_XX_995_An2011))]
    [XmlInclude(typeof(Info_XX_996_HAS_2011))]
    [XmlInclude(typeof(Field_XX_997_An2011))]
    [XmlInclude(typeof(Info_XX_002_IDC_2011))]
    [XmlInclude(typeof(Reserved))]
    [XmlInclude(typeof(UserDefinedTaggedField))]
    public class Type13_An2013 : Type13
    {
        #region Constructors

        /// <summary>
        /// Constructs a Type_13_An2013 record.
        /// </summary>
        public Type13_An2013()
        {
        }

        /// <summary>
        /// Constructs a Type_13_An2013 record using the specified byte data.
        /// </summary>
        public Type13_An2013(byte[] input)
            : base(input)
        {
        }

        #endregion  Constructors

        #region Functions

        /// <summary>
        /// Adds a TestResultsList of the current Type_13_An2013 record's fields
        /// to the current Type_13_An2013 record's TestResultsList.
        /// </summary>
        public override void AddTest_Values_XX_015()
        {
            // Checks field 15 (PPC) by handing this record, the field number 15, the numbers 2
            // through 5 and two false flags to the shared RecordLevelTester. Any results are added
            // by that tester's Test_Values_Dependent_On_Hll_Vll, not by code in this class.
            TraditionalCts.RecordLevelTester.Test_Values_Dependent_On_Hll_Vll(this, 15, 2, 3, 4, 5, false, false);
        }

        /// <summary>
        /// Refines the specified TaggedField into an Annex A.x 2013-specific TaggedField.
        /// </summary>
        /// <returns>An Annex A.x 2013-specific TaggedField.</returns>
        public override TaggedField Refine(TaggedField field)
        {
            // A null input does not throw. It returns an UndefinedTaggedField made with no source
            // field, so callers of Refine always get a non-null field back.
            if (field == null)
            {
                return new UndefinedTaggedField();
            }
            else
            {
                // Exactly one branch of the chain below sets output, and it is returned once at
                // the end. Branches are tested in order, so the fixed numbers and the inclusive
                // ranges must not overlap, or the earlier branch would take the number.
                TaggedField output;
                // Each recognised number becomes one of two things: a ValueTaggedField wrapping a
                // description object, or a dedicated field class that builds its own structure.
                // The gaps between defined numbers become Reserved, and 200 to 900 become
                // UserDefinedTaggedField.
                if (field.FieldNumber == 1) // LEN
                {
                    // LEN uses the 2013 description, while most of its neighbours use 2011 ones.
                    // Each class built here also appears in the XmlInclude list on this type, so
                    // XmlSerializer can write and read these derived types through the base
                    // TaggedField.
                    output = new ValueTaggedField(field, new Info_XX_001_LEN_2013(RecordType));
                }
                else if (field.FieldNumber == 2) // IDC
                {
                    output = new ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordType));
                }
                else if (field.FieldNumber == 3) // IMP
                {
                    // The Type-13-specific descriptions (IMP, CGA, BPX and DATA at 999) are built
                    // with no argument. The shared XX descriptions are given this record's
                    // RecordType.
                    output = new ValueTaggedField(field, new Info_13_003_IMP_2011());
                }
                else if (field.FieldNumber == 4) // SRC
                {
                    output = new ValueTaggedField(field, new Info_XX_004_SRC_2011(RecordType));
                }
                else if (field.FieldNumber == 5) // LCD
                {
                    // LCD is built by a field class rather than an Info object, and its mnemonic
                    // and content description are passed in as literal strings.
                    output = new Field_XX_005_An2011(field, "LCD", "Latent Capture Date");
                }
                else if (field.FieldNumber == 6) // HLL
                {
                    output = new ValueTaggedField(field, new Info_XX_006_HLL_2011(RecordType));
                }
                else if (field.FieldNumber == 7) // VLL
                {
                    output = new ValueTaggedField(field, new Info_XX_007_VLL_2011(RecordType));
                }
                else if (field.FieldNumber == 8) // SLC
                {
                    output = new ValueTaggedField(field, new Info_XX_008_SLC_2011(RecordType));
                }
                else if (field.FieldNumber == 9) // THPS
                {
                    output = new ValueTaggedField(field, new Info_XX_009_THPS_2011(RecordType));
                }
                else if (field.FieldNumber == 10) // TVPS
                {
                    output = new ValueTaggedField(field, new Info_XX_010_TVPS_2011(RecordType));
                }
                else if (field.FieldNumber == 11) // CGA
                {
                    output = new ValueTaggedField(field, new Info_13_011_CGA_2011());
                }
                else if (field.FieldNumber == 12) // BPX
                {
                    output = new ValueTaggedField(field, new Info_13_012_BPX_2011());
                }
                else if (field.FieldNumber == 13) // FAN
                {
                    // FAN, RSP, REM, ELR and ANN use An2013 field classes. The other dedicated
                    // classes in this chain are the An2011 versions.
                    output = new Field_13_013_An2013(field);
                }
                else if (field.FieldNumber == 14) // FAP
                {
                    output = new Field_13_014_An2011(field);
                }
                else if (field.FieldNumber == 15) // PPC
                {
                    output = new Field_XX_015_PPC_An2011(field);
                }
                else if (field.FieldNumber == 16) // SHPS
                {
                    output = new ValueTaggedField(field, new Info_XX_016_SHPS_2011(RecordType));
                }
                else if (field.FieldNumber == 17) // SVPS
                {
                    output = new ValueTaggedField(field, new Info_XX_017_SVPS_2011(RecordType));
                }
                else if (field.FieldNumber == 18) // RSP
                {
                    output = new Field_13_018_RSP_An2013(field);
                }
                else if (field.FieldNumber == 19) // REM
                {
                    output = new Field_13_019_REM_An2013(field);
                }
                else if (field.FieldNumber == 20) // COM
                {
                    output = new ValueTaggedField(field, new Info_XX_020_COM_2011(RecordType));
                }
                else if (field.FieldNumber >= 21 && field.FieldNumber <= 23)
                {
                    // Fields 21 to 23 are Reserved. The same span appears in the optional list
                    // built in FieldOccurrences, so a change to either place needs the matching
                    // change in the other.
                    output = new Reserved(field);
                }
                else if (field.FieldNumber == 24) // MRL
                {
                    output = new Field_13_024_An2011(field);
                }
                else if (field.FieldNumber >= 25 && field.FieldNumber <= 45)
                {
                    // Fields 25 to 45 sit between MRL at 24 and ELR at 46. This span is also
                    // repeated in the optional list in FieldOccurrences.
                    output = new Reserved(field);
                }
                else if (field.FieldNumber == 46) // ELR
                {
                    output = new Field_XX_046_An2013(field);
                }
                else if (field.FieldNumber == 47) // CON
                {
                    output = new ValueTaggedField(field, new Info_XX_047_CON_2013(RecordType));
                }
                else if (field.FieldNumber >= 48 && field.FieldNumber <= 199)
                {
                    // The Reserved span ends at 199 because 200 starts the user-defined branch
                    // below. Field 199 is Reserved, and field 200 is user-defined.
                    output = new Reserved(field);
                }
                else if (field.FieldNumber >= 200 && field.FieldNumber <= 900)
                {
                    // The range 200 to 900 is inclusive at both ends. For example, field 250 or
                    // field 900 becomes a UserDefinedTaggedField, while field 901 is caught by the
                    // next branch instead.
                    output = new UserDefinedTaggedField(field);
                }
                else if (field.FieldNumber == 901)
                {
                    // 901 and 994 are single reserved numbers between defined fields. Both are
                    // also listed one by one in the optional list.
                    output = new Reserved(field);
                }
                else if (field.FieldNumber == 902) // ANN
                {
                    output = new Field_XX_902_ANN_An2013(field);
                }
                else if (field.FieldNumber == 903) // ANT
                {
                    output = new Field_XX_903_An2011(field);
                }
                else if (field.FieldNumber == 904) // UDF
                {
                    output = new Field_XX_904_An2011(field);
                }
                else if (field.FieldNumber >= 905 && field.FieldNumber <= 992)
                {
                    // Fields 905 to 992 fill the gap between UDF at 904 and SAN at 993.
                    output = new Reserved(field);
                }
                else if (field.FieldNumber == 993) // SAN
                {
                    output = new ValueTaggedField(field, new Info_XX_993_SAN_2011(RecordType));
                }
                else if (field.FieldNumber == 994)
                {
                    output = new Reserved(field);
                }
                else if (field.FieldNumber == 995) // BIN
                {
                    output = new Field_XX_995_An2011(field);
                }
                else if (field.FieldNumber == 996) // HAS
                {
                    output = new ValueTaggedField(field, new Info_XX_996_HAS_2011(RecordType));
                }
                else if (field.FieldNumber == 997)
                {
                    output = new Field_XX_997_An2011(field);
                }
                else if (field.FieldNumber == 998) // SDV
                {
                    output = new Field_XX_998_An2011(field);
                }
                else if (field.FieldNumber == 999) // DATA
                {
                    output = new ValueTaggedField(field, new Info_13_999_DATA_2011());
                }
                else
                {
                    // Any number outside every branch above, such as 0 or 1000, ends up here.
                    // Unlike the null case, the resulting UndefinedTaggedField is built from the
                    // incoming field.
                    output = new UndefinedTaggedField(field);
                }

                return output;
            }
        }

        /// <summary>
        /// Tests the current Type-13 record to ensure that it is well-formed.
        /// </summary>
        public override void Test()
        {
            // Only the base Type13 test runs here, and this override adds no step of its own.
            base.Test();
        }

        /// <summary>
        /// Adds a TestResultsList of the current Type_13_An2013 record's fields' 'occurrences'
        /// to the current Type_13_An2013 record's TestResultsList.
        /// </summary>
        protected override void FieldOccurrences()
        {
            // The mandatory fields are 1 through 13 plus 999. The bounds given to GetListFromRange
            // mirror Refine's inclusive ranges; for example, 21 to 23 covers the same three
            // numbers that Refine marks Reserved.
            List<uint> mandatory = ListUtilities.GetListFromRange(1, 13);
            mandatory.Add(999);

            // The optional list repeats Refine's Reserved numbers: 21-23, 25-45, 48-199, 901,
            // 905-992 and 994. Each span is added in ascending order.
            List<uint> optional = ListUtilities.GetListFromRange(21, 23);
            optional.AddRange(ListUtilities.GetListFromRange(25, 45));
            optional.AddRange(ListUtilities.GetListFromRange(48, 199));
            optional.Add(901);
            optional.AddRange(ListUtilities.GetListFromRange(905, 992));
            optional.Add(994);

            // The conditional list is 14 to 20, 24, 902 to 904, 993 and 995 to 998. These are the
            // defined fields that are neither mandatory nor reserved.
            List<uint> conditional = ListUtilities.GetListFromRange(14, 20);
            conditional.Add(24);
            conditional.AddRange(ListUtilities.GetListFromRange(902, 904));
            conditional.Add(993);
            // After this step, all three lists go to FieldOccurrencesDetailed, which first
            // requires the shared RecordLevelTester to be cast to RecordLevelTests_An2013. If the
            // tester is any other type, the cast throws InvalidCastException before any occurrence
            // result is added.
            conditional.AddRange(ListUtilities.GetListFromRange(995, 998));

            ((RecordLevelTests_An2013)TraditionalCts.RecordLevelTester).FieldOccurrencesDetailed(
                this,
                mandatory,
                conditional,
                optional);
        }

        /// <summary>
        /// Adds a TestResultsList of the current Type_13_An2013 record's MandatoryFields
        /// to the current Type_13_An2013 record's TestResultsList.
        /// </summary>
        protected override void MandatoryFields()
        {
        }

        #endregion  Functions
    }
}
