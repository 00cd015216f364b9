/*
 * Builds the tagged record for record type 14, a variable-resolution fingerprint image, and
 * defines how its fields are interpreted and checked. Refine maps each raw field number to a typed
 * field wrapper, a Reserved placeholder, a user-defined field or an undefined field. Test runs the
 * base checks and then registers the record-level and field-level checks for this record type
 * through the shared TraditionalCts testers. Several of these checks sit in virtual helpers, so a
 * derived record type can override one group of checks without copying the whole Test sequence.
 * ShortDesc is set once in the constructor and is later passed to every image-data (field 999)
 * description this class builds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type14;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type14.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type14
{
    // Each XmlInclude names a concrete type that XmlSerializer must know about, so that fields
    // held through a base type can be serialized and read back. A new field class returned from
    // Refine needs its own entry here, or serializing a record that contains it fails.
    [XmlInclude(typeof(UserDefinedTaggedField))]

    [XmlInclude(typeof(Info_XX_001_LEN_2011))]

    [XmlInclude(typeof(Info_XX_002_IDC_2011))]

    [XmlInclude(typeof(Info_14_003_IMP_2011))]

    [XmlInclude(typeof(Info_XX_004_SRC_2011))]

    [XmlInclude(typeof(Field_XX_005_An2011))]

    [XmlInclude(typeof(Info_XX_006_HLL_2011))]

    [XmlInclude(typeof(Info_XX_007_VLL_2011))]

    [XmlInclude(typeof(Info_XX_008_SLC_2011))]

    [XmlInclude(typeof(Info_XX_009_THPS_2011))]

    [XmlInclude(typeof(Info_XX_010_TVPS_2011))]

    [XmlInclude(typeof(Info_XX_011_CGA_2011))]

    [XmlInclude(typeof(Info_XX_012_BPX_2011))]

    [XmlInclude(typeof(Field_14_013_An2011))]

    [XmlInclude(typeof(Field_14_014_An2011))]

    [XmlInclude(typeof(Field_XX_015_PPC_An2011))]

    [XmlInclude(typeof(Info_XX_016_SHPS_2011))]

    [XmlInclude(typeof(Info_XX_017_SVPS_2011))]

    [XmlInclude(typeof(Field_14_018_An2011))]

    [XmlInclude(typeof(Info_XX_020_COM_2011))]

    [XmlInclude(typeof(Field_14_021_An2011))]

    [XmlInclude(typeof(Field_14_022_An2011))]

    [XmlInclude(typeof(Field_14_023_An2011))]

    [XmlInclude(typeof(Field_14_024_An2011))]

    [XmlInclude(typeof(Field_14_025_An2011))]

    [XmlInclude(typeof(Info_14_026_SCF_2011))]

    [XmlInclude(typeof(Info_14_027_SIF_2011))]

    [XmlInclude(typeof(Info_XX_030_DMM_2011))]

    [XmlInclude(typeof(Info_14_031_FAP_2011))]

    [XmlInclude(typeof(Field_XX_902_ANN_An2011))]

    [XmlInclude(typeof(Field_XX_903_An2011))]

    [XmlInclude(typeof(Field_XX_904_An2011))]

    [XmlInclude(typeof(Info_XX_993_SAN_2011))]

    [XmlInclude(typeof(Field_XX_995_An2011))]

    [XmlInclude(typeof(Info_XX_996_HAS_2011))]

    [XmlInclude(typeof(Field_XX_997_An2011))]

    [XmlInclude(typeof(Field_XX_998_An2011))]

    [XmlInclude(typeof(Info_XX_999_DATA_2011))]

    [XmlInclude(typeof(Reserved))]

    /// <summary>
    /// MELMELIN TR (PELSALIO), Type14(Type-14)
    /// </summary>
    public class Type14 : TaggedRecord
    {
        #region Constructors
        // Every instance reports record type 14. Both RecordType and RecordTypeNumber are set from
        // the same value so the two cannot disagree.
        public Type14()
        {
                     Description = "Variable-resolution fingerprint image";
                     ShortDesc = "Fingerprint Image";
                     RecordType = RecordTypeNumber = 14;//Intrinsic to this type
        }
        // Chains to the parameterless constructor first, so the descriptions and record type are
        // already set when Data is assigned.
        public Type14(byte[] input):this()
        {
            Data = input;
        }
        #endregion

        #region Variables
        // Short label for this record type. It is passed to Info_XX_999_DATA_2011 in Refine, in
        // the hash test and in AbcConditional, so all three describe the image data the same way.
        protected string ShortDesc;

        #endregion

        #region Virtual Properties
        #endregion

        #region Virtual Methods
        #region Tests
        // Picks a resolution tolerance percentage from the FAP value in field 31 and passes it,
        // with a matching note, to three resolution checks. Worked example: FAP 50 gives 1, so the
        // note ends "For ... value (50), the tolerance is 1%".
        public virtual void AddResolutionToleranceDependentTests()
        {
            ValueTaggedField fapVtf = GetFirstOccurrenceByNumber<ValueTaggedField>(31);
            uint fap = 0;
            // The null test is evaluated first and stops evaluation when field 31 is absent, so
            // GetValueUint is never called on null and fap stays 0. A field 31 that is present but
            // fails to parse as an unsigned integer is also treated as not available.
            bool isFapAvailable = null != fapVtf && fapVtf.GetValueUint(out fap);
            Info_14_031_FAP_2011 fapInfo = new Info_14_031_FAP_2011();

            uint toleranceValue;
            if (isFapAvailable)
            {
                // FAP 45, 50 and 60 give the tighter 1% tolerance. FAP 10, 20, 30 and 40, and
                // every other parsed value, give 2%.
                switch (fap)
                {
                    case 10:
                    case 20:
                    case 30:
                    case 40:
                        toleranceValue = 2;
                        break;
                    case 45:
                    case 50:
                    case 60:
                        toleranceValue = 1;
                        break;
                    default:
                        toleranceValue = 2;
                        break;
                }
            }
            else //11.5.2 "If FAP is not available, then assume FAP 0 and tolerance of 2%." 
                toleranceValue = 2;

            // The note reports "not specified" rather than the leftover 0 when FAP was not read.
            // Numbers are formatted with the invariant culture so the text is the same on every
            // machine.
            string testNotes = 
                string.Format(
                    "The resolution tolerance is dependent upon the {0} value. For {0} value ({1}), the tolerance is {2}%",
                    fapInfo.TestTitle(),
                    isFapAvailable ? fap.ToString(System.Globalization.CultureInfo.InvariantCulture) : "not specified",
                    toleranceValue.ToString(System.Globalization.CultureInfo.InvariantCulture)
                );

            TraditionalCts.RecordLevelTester.AddTestTransResMigration(
                this, 
                toleranceValue,
                testNotes
            );

            // The scan-resolution range check is given 500 as the resolution value and uses the
            // same tolerance as the migration check above.
            TraditionalCts.RecordLevelTester.AddTestScanResRange(
               this, 
               new Info_XX_016_SHPS_2011(RecordType),
               new Info_XX_017_SVPS_2011(RecordType),
               500,
               toleranceValue,
               testNotes
            );

            TraditionalCts.RecordLevelTester.CgaValueDependent_FrictionRidgeNoType13(
               this,
               new Info_XX_011_CGA_2011(RecordType),
               toleranceValue
            );
        }
        // Hands the shared field 21 / field 13 conditional check the FGP description and two value
        // ranges, built from 13..15 and 40..50. It is virtual so a derived record type can supply
        // its own ranges.
        public virtual void AddTest_Conditional_14_021_013()
        {
            TraditionalCts.RecordLevelTester.AddTest_Conditional_XX_021_013(
              this,
              new Info_14_013_FGP_2011(),
              new List<ValueRange>
              {
                  new ValueRange(13, 15),
                  new ValueRange(40, 50)
              }
            );

        }
        // Delegates the check of field 15's values, which depends on HLL and VLL, to the shared
        // tester. The four numbers and two flags are passed to it as they stand.
        public virtual void AddTest_Values_XX_015()
        {
            TraditionalCts.RecordLevelTester.Test_Values_Dependent_On_Hll_Vll(
                this,
                15,
                2, 3, 4, 5,
                true,
                false
            );
        }
        #endregion Tests
        #endregion Virtual Methods

        #region Overrides
        #region Properties
        #endregion

        #region Methods

        /// <summary>
        /// Attempt to refine the TaggedField into a more specific (refined) representation
        /// </summary>
        /// <param name="field">A (Specifications) TaggedField</param>
        /// <returns>A (more) refined TaggedField</returns>
        public override TaggedField Refine(TaggedField field)
        {
            // A null input still produces a field object rather than null, so callers never have
            // to handle a null result.
            if (field == null)
            {
                return new UndefinedTaggedField();
            }

            TaggedField refined;
            {
                // C# has no octal literals, so 008, 009 and the other zero-padded numbers are
                // plain decimal values. The chain is tested in order and the first match wins, so
                // the ranges below must not overlap.
                if (field.FieldNumber == 001)
                {
                    refined = new ValueTaggedField(
                        field, 
                        new Info_XX_001_LEN_2011(RecordType)
                    );
                }
                else
                if(field.FieldNumber == 002)
                {
                    refined = new ValueTaggedField(
                         field, 
                         new Info_XX_002_IDC_2011(RecordType)
                    );
                }
                else
                if(field.FieldNumber == 003)
                {
                    // Type-14-specific descriptions such as IMP, SCF, SIF and FAP are built
                    // without RecordType. The shared XX descriptions receive it.
                    refined = new ValueTaggedField(
                         field, 
                         new Info_14_003_IMP_2011()
                    );
                }
                else
                if(field.FieldNumber == 004)
                {
                    refined = new ValueTaggedField(
                         field, 
                         new Info_XX_004_SRC_2011(RecordType)
                    );
                }
                else
                if(field.FieldNumber == 005)
                {
                    // Field 5 is given its mnemonic and title directly instead of a value
                    // description object.
                    refined = new Field_XX_005_An2011(
                        field,
                        "FCD",
                        "Fingerprint Capture Date"
                    );
                }
                else
                if(field.FieldNumber == 006)
                {
                    refined = new ValueTaggedField(
                        field, 
                        new Info_XX_006_HLL_2011(RecordType)
                    );
                }
                else
                if(field.FieldNumber == 007)
                {
                    refined = new ValueTaggedField(
                         field, 
                         new Info_XX_007_VLL_2011(RecordType)
                    );
                }
                else
                if(field.FieldNumber == 008)
                {
                    refined = new ValueTaggedField(
                         field, 
                         new Info_XX_008_SLC_2011(RecordType)
                    );
                }
                else
                if(field.FieldNumber == 009)
                {
                    refined = new ValueTaggedField(
                        field, 
                        new Info_XX_009_THPS_2011(RecordType)
                    );
                }
                else
                if(field.FieldNumber == 010)
                {
                    refined = new ValueTaggedField(
                        field, 
                        new Info_XX_010_TVPS_2011(RecordType)
                    );
                }
                else
                if(field.FieldNumber == 011)
                {
                    refined = new ValueTaggedField(
                        field, 
                        new Info_XX_011_CGA_2011(RecordType)
                    );
                }
                else
                if(field.FieldNumber == 012)
                {
                    refined = new ValueTaggedField(
                        field, 
                        new Info_XX_012_BPX_2011(RecordType)
                    );
                }
                else
                if(field.FieldNumber == 013)
                {
                    refined = new Field_14_013_An2011(
                        field
                    );
                }
                else
                if(field.FieldNumber == 014)
                {
                    refined = new Field_14_014_An2011(
                        field
                    );
                }
                else
                if(field.FieldNumber == 015)
                {
                    refined = new Field_XX_015_PPC_An2011(
                        field);
                }
                else
                if(field.FieldNumber == 016)
                {
                    refined = new ValueTaggedField(
                        field, 
                        new Info_XX_016_SHPS_2011(RecordType)
                    );
                }
                else
                if(field.FieldNumber == 017)
                {
                    refined = new ValueTaggedField(
                        field,
                        new Info_XX_017_SVPS_2011(RecordType)
                    );
                }
                else
                if(field.FieldNumber == 018)
                {
                    refined = new Field_14_018_An2011(
                        field);
                }
                else
                if(field.FieldNumber == 019)
                {
                    // Reserved numbers in this chain are 19, 28–29, 32–199, 901, 905–992 and 994.
                    // This is the same set that FieldOccurrences allows to occur many times.
                    refined = new Reserved(field);
                }
                else
                if(field.FieldNumber == 020)
                {
                    refined = new ValueTaggedField(
                        field,
                        new Info_XX_020_COM_2011(RecordType));
                }
                else
                if(field.FieldNumber == 021)
                {
                    refined = new Field_14_021_An2011(
                        field
                    );
                }
                else
                if(field.FieldNumber == 022)
                {
                    refined = new Field_14_022_An2011(
                        field
                    );
                }
                else
                if(field.FieldNumber == 023)
                {
                    refined = new Field_14_023_An2011(
                        field
                    );
                }
                else
                if(field.FieldNumber == 024)
                {
                    refined = new Field_14_024_An2011(
                        field
                    );
                }
                else
                if(field.FieldNumber == 025)
                {
                    refined = new Field_14_025_An2011(
                        field
                    );
                }
                else
                if(field.FieldNumber == 026)
                {
                    refined = new ValueTaggedField(
                        field,
                        new Info_14_026_SCF_2011()
                    );
                }
                else
                if(field.FieldNumber == 027)
                {
                    refined = new ValueTaggedField(
                        field, 
                        new Info_14_027_SIF_2011()
                    );
                }
                else
                if(field.FieldNumber >= 028 && field.FieldNumber <= 029)
                {
                    refined = new Reserved(field);
                }
                else
                if(field.FieldNumber == 030)
                {
                    refined = new ValueTaggedField(
                        field,
                        new Info_XX_030_DMM_2011(RecordType)
                    );
                }
                else
                if(field.FieldNumber == 031)
                {
                    refined = new ValueTaggedField(
                        field,
                        new Info_14_031_FAP_2011()
                    );
                }
                else
                if(field.FieldNumber >= 032 && field.FieldNumber <= 199)
                {
                    refined = new Reserved(field);
                }
                else
                if(field.FieldNumber >= 200 && field.FieldNumber <= 900)
                {
                    // Numbers 200 through 900 are user-defined and get their own wrapper type.
                    refined = new UserDefinedTaggedField(field);
                }
                else
                if(field.FieldNumber == 901)
                {
                    refined = new Reserved(field);
                }
                else
                if(field.FieldNumber == 902)
                {
                    refined = new Field_XX_902_ANN_An2011(
                        field);
                }
                else
                if(field.FieldNumber == 903)
                {
                    refined = new Field_XX_903_An2011(
                        field
                    );
                }
                else
                if(field.FieldNumber == 904)
                {
                    refined = new Field_XX_904_An2011(
                        field
                    );
                }
                else
                if(field.FieldNumber >= 905 && field.FieldNumber <= 992)
                {
                    refined = new Reserved(field);
                }
                else
                if(field.FieldNumber == 993)
                {
                    refined = new ValueTaggedField(
                        field,
                        new Info_XX_993_SAN_2011(RecordType));
                }
                else
                if(field.FieldNumber == 994)
                {
                    refined = new Reserved(field);
                }
                else
                if(field.FieldNumber == 995)
                {
                    refined = new Field_XX_995_An2011(
                        field
                    );
                }
                else
                if(field.FieldNumber == 996)
                {
                    refined = new ValueTaggedField(
                        field,
                        new Info_XX_996_HAS_2011(RecordType)
                    );
                }
                else
                if(field.FieldNumber == 997)
                {
                    refined = new Field_XX_997_An2011(
                        field
                    );
                }
                else
                if(field.FieldNumber == 998)
                {
                    refined = new Field_XX_998_An2011(
                        field
                    );
                }
                else
                if(field.FieldNumber == 999)
                {
                    // The image data description is given ShortDesc so its text names this
                    // record's kind of image.
                    refined = new ValueTaggedField(
                        field,
                        new Info_XX_999_DATA_2011(RecordType, ShortDesc)
                    );
                }
                else
                {
                    // Reached for field number 0 and for anything above 999. Unlike the null case,
                    // the original field is kept inside the undefined wrapper.
                    refined = new UndefinedTaggedField(field);
                }
            }
            return refined;
        }

        // Runs the base checks first and then registers the checks specific to this record type.
        // The order shown is the order in which the testers are called.
        public override void Test()
        {
           base.Test();

           MandatoryFields();

           FieldOccurrences();

           // Adds the check that the value of field 1 equals the record's length, under the name
           // "Field001EqualsRecordLength".
           TraditionalCts.RecordLevelTester.AddTestTaggedRecordHeaderEqLength(
             this, "Field001EqualsRecordLength"
           );
           TraditionalCts.FieldLevelTester.Field999Last(this);

           SlcConditionals();

           AddImageMetaDataTests();

           // The arguments are the compression field (11), the horizontal and vertical line-length
           // fields (6, 7) and the image data field (999).
           TraditionalCts.FieldLevelTester.ImageDataUncompressedLength(     
                this,
                11,
                6, 7,
                999
           );

           TraditionalCts.FieldLevelTester.ImageFormatValid(
                this,
                999,
                false
           );

           TraditionalCts.RecordLevelTester.AddTestTransResLteScanRes(
               this,
               false
           );

           // Runs after the translation-versus-scan resolution check. It uses the FAP-based
           // tolerance worked out from field 31.
           AddResolutionToleranceDependentTests();

           TraditionalCts.RecordLevelTester.AddTestIsHashOfData(
                this,
                new Info_XX_999_DATA_2011(RecordType, ShortDesc)
           );

           // Checks field 14 against field 13, and then field 13 against field 15 through a
           // different tester class.
           TraditionalCts.FieldLevelTester.ConditionalFields_14_Iff_13(this);

           RecordLevelTests.ConditionalFields_13_If_15(this);

           AbcConditional();

           AddTest_Values_XX_015();

           TraditionalCts.RecordLevelTester.AddTest_Values_XX_021(this);

           AddTest_Conditional_14_021_013();

           AddTest_HpoVpoConstrainedValues();

           // The descriptions are built with their parameterless constructors. They are read only
           // for FieldNumber and Mnemonic, so no record type is given to them.
           var dummyVdList = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueDescriptions[]
                             {
                                 new Info_XX_006_HLL_2011(),
                                 new Info_XX_007_VLL_2011(),
                                 new Info_XX_008_SLC_2011(),
                                 new Info_XX_009_THPS_2011(),
                                 new Info_XX_010_TVPS_2011(),
                                 new Info_XX_011_CGA_2011(),
                                 new Info_XX_012_BPX_2011()
                             };



           var conditionalDataVd = new Info_XX_999_DATA_2011();

           // For each of fields 6 through 12, registers a check on that field's presence together
           // with field 999, with isAllowed set to true.
           foreach (var vd in dummyVdList.ToList())
           {
               TraditionalCts.RecordLevelTester.AddTestConditionalFieldPresent(
                   this,
                   vd.FieldNumber, vd.Mnemonic,
                   conditionalDataVd.FieldNumber, conditionalDataVd.Mnemonic,
                   /*isAllowed*/true
               );
           }
        }

        // Makes the checks that depend on the image condition code (ABC, field 18) about the image
        // data in field 999. It is virtual so a derived type can replace or drop it.
        protected virtual void AbcConditional()
        {
            TraditionalCts.RecordLevelTester.AddTestsImageCondCodeDependent(
                this,
                new Info_XX_999_DATA_2011(RecordType, ShortDesc),
                new Info_XX_018_ABC_2011(RecordType)
            );
        }

        // Registers seven checks, one each for fields 6 through 12. Each compares the field's
        // value with the matching property read from the image in field 999. Each passes isAllowed
        // as false. To cover another image property, add another call of the same form.
        protected virtual void AddImageMetaDataTests()
        {
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(
               this,
               Library.Enumerations.eImageFeature.Width,
               6,// Horiztonal Line Length
               999,// Image Data
               /*isAllowed*/false);

            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(
               this,
               Library.Enumerations.eImageFeature.Height,
               7,// Vertical Line Length
               999,// Image Data
               /*isAllowed*/false);

            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(
               this,
               Library.Enumerations.eImageFeature.ScaleUnits,
               8,// Scale Units
               999,// Image Data
               /*isAllowed*/false);

            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(
               this,
               Library.Enumerations.eImageFeature.HorizontalDensityUnits,
               9,// Transmitted Horizontal Pixel Scale
               999,// Image Data
               /*isAllowed*/false);

            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(
               this,
               Library.Enumerations.eImageFeature.VerticalDensityUnits,
               10,// Transmitted Vertical Pixel Scale
               999,// Image Data
               /*isAllowed*/false);

            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(
               this,
               Library.Enumerations.eImageFeature.CompressionAlgorithm,
               11,// Compression Algorithm
               999,// Image Data
               /*isAllowed*/false);

            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(
               this,
               Library.Enumerations.eImageFeature.BitDepth,
               12,// Bits Per Pixel
               999,// Image Data
               /*isAllowed*/false);
        }
        // The single-element list and the string "0" are passed to the shared tester as they
        // stand.
        protected virtual void AddTest_HpoVpoConstrainedValues()
        {
            TraditionalCts.RecordLevelTester.AddTest_ValuesHpoVpo(
                this,
                new List<uint>(new uint[] { 25 }),
                "0"
            );// HPO, VPO has only 0 value.
        }
        // Sorts field numbers into three occurrence groups. Ranges are given by their first and
        // last numbers, so 1..5 covers fields 1, 2, 3, 4 and 5.
        protected virtual void FieldOccurrences()
        {
            // Fields that must appear exactly once are 1–5 and 13. This is the same set
            // MandatoryFields requires, so the two lists must be changed together.
            var fieldsExpectedOneOccurrence = ListUtilities.GetListFromRange(1, 5);
            fieldsExpectedOneOccurrence.Add(13);
            

            // This many-occurrence list is the same set as the Reserved branches in Refine. The
            // user-defined numbers 200 through 900 appear in none of the three lists.
            var fieldsAllowedManyOccurrence = new List<uint>(new uint[]{ 19, 28, 29});
            fieldsAllowedManyOccurrence.AddRange(ListUtilities.GetListFromRange(32, 199));
            fieldsAllowedManyOccurrence.Add(901);
            fieldsAllowedManyOccurrence.AddRange(ListUtilities.GetListFromRange(905, 992));
            fieldsAllowedManyOccurrence.Add(994);


            // Fields that may appear at most once: 6–12, 14–18, 20–27, 30, 31, 902–904, 993 and
            // 995–999.
            var fieldsAllowedZeroOrOneOccurrence = ListUtilities.GetListFromRange(6, 12);
            fieldsAllowedZeroOrOneOccurrence.AddRange(ListUtilities.GetListFromRange(14, 18));
            fieldsAllowedZeroOrOneOccurrence.AddRange(ListUtilities.GetListFromRange(20, 27));
            fieldsAllowedZeroOrOneOccurrence.Add(30);
            fieldsAllowedZeroOrOneOccurrence.Add(31);
            fieldsAllowedZeroOrOneOccurrence.AddRange(ListUtilities.GetListFromRange(902, 904));
            fieldsAllowedZeroOrOneOccurrence.Add(993);
            fieldsAllowedZeroOrOneOccurrence.AddRange(ListUtilities.GetListFromRange(995, 999));

            DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts.RecordLevelTester.FieldOccurrences(
                this,
                fieldsAllowedManyOccurrence, // Occurrence Many
                fieldsExpectedOneOccurrence,// Occurrence Of One
                fieldsAllowedZeroOrOneOccurrence// Occurrence Of NONE or One
            );
        }
        // Fields 1 through 5 and field 13 must be present. A derived type can override this method
        // to change the set.
        protected virtual void MandatoryFields()
        {
            var mandatoryFields = ListUtilities.GetListFromRange(1, 5);
            mandatoryFields.Add(13);

            DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts.RecordLevelTester.MandatoryFieldsPresent(
                this,
                mandatoryFields);
        }
        // The first call ties SLC to the transmitted pixel-scale fields 9 and 10. The second ties
        // it to the scanned pixel-scale fields 16 and 17.
        protected virtual void SlcConditionals()
        {
            DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts.FieldLevelTester.ConditionalSlc(
                this,
                new Info_XX_008_SLC_2011(RecordType),
                /*must be present if SLC = 1 or SLC = RAW*/
                new Info_XX_009_THPS_2011(RecordType),
                new Info_XX_010_TVPS_2011(RecordType)
            );

            DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts.FieldLevelTester.ConditionalSlc(
                this,
                new Info_XX_008_SLC_2011(RecordType),
                    /*must be present if SLC = 1 or SLC = RAW*/
                new Info_XX_016_SHPS_2011(RecordType),
                new Info_XX_017_SVPS_2011(RecordType)
            ); 
        }
        #endregion
        #endregion
    }
}
