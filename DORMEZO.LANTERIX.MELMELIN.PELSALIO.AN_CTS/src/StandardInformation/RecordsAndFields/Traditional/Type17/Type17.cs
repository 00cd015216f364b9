/*
 * Models record type 17, which the code describes as iris image data, and checks that a parsed
 * record of that type is well formed. Refine turns each generic tagged field into a typed field
 * object chosen by its field number. Test then registers record-level and field-level checks
 * through the static testers on TraditionalCts, plus two local conditional checks, one of which
 * writes straight into Results. RecordType, set to 17 by the constructor, is passed into most of
 * the shared value descriptions so that they report against this record type. The protected
 * virtual check helpers let a derived record change single steps while keeping the order Test
 * sets.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type17;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

using Field_17_016 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type17.Fields.Field_17_016_An2011;
using Field_17_017 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type17.Fields.Field_17_017_An2011;
using Field_17_019 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type17.Fields.Field_17_019_An2011;
using Field_17_024 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type17.Fields.Field_17_024_An2011;
using Field_17_027 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type17.Fields.Field_17_027_An2011;
using Field_17_033 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type17.Fields.Field_17_033_An2011;
using Field_17_034 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type17.Fields.Field_17_034_An2011;
using Field_17_035 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type17.Fields.Field_17_035_An2011;
using Field_17_036 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type17.Fields.Field_17_036_An2011;
using Field_17_037 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type17.Fields.Field_17_037_An2011;

using Field_17_005 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields.Field_XX_005_An2011;
using Field_17_902 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields.Field_XX_902_ANN_An2011;
using Field_17_995 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields.Field_XX_995_An2011;
using Field_17_997 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields.Field_XX_997_An2011;
using Field_17_998 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields.Field_XX_998_An2011;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type17
{
    using TraditionalCts = Classes.Traditional.TraditionalCts;

    // XmlSerializer needs every concrete subtype it may meet listed here. A field or description
    // class added to Refine but left out of this list would make serializing a refined record
    // fail.
    [XmlInclude(typeof(Info_17_040_RAN_2011))]
    [XmlInclude(typeof(Info_XX_001_LEN_2011))]
    [XmlInclude(typeof(Info_XX_002_IDC_2011))]
    [XmlInclude(typeof(Info_17_003_ELR_2011))]
    [XmlInclude(typeof(Info_XX_004_SRC_2011))]
    [XmlInclude(typeof(Field_17_005))]
    [XmlInclude(typeof(Info_XX_006_HLL_2011))]
    [XmlInclude(typeof(Info_XX_007_VLL_2011))]
    [XmlInclude(typeof(Info_XX_008_SLC_2011))]
    [XmlInclude(typeof(Info_XX_009_THPS_2011))]
    [XmlInclude(typeof(Info_XX_010_TVPS_2011))]
    [XmlInclude(typeof(Info_17_011_CGA_2011))]
    [XmlInclude(typeof(Info_XX_012_BPX_2011))]
    [XmlInclude(typeof(Info_XX_YYY_CSP_2011))]
    [XmlInclude(typeof(Info_17_014_RAE_2011))]
    [XmlInclude(typeof(Info_17_015_RAU_2011))]
    [XmlInclude(typeof(Field_17_016))]
    [XmlInclude(typeof(Field_17_017))]
    [XmlInclude(typeof(Info_17_018_GUI_2007))]
    [XmlInclude(typeof(Field_17_019))]
    [XmlInclude(typeof(Info_17_020_ECL_2011))]
    [XmlInclude(typeof(Info_17_021_COM_2011))]
    [XmlInclude(typeof(Info_17_022_SHPS_2011))]
    [XmlInclude(typeof(Info_17_023_SVPS_2011))]
    [XmlInclude(typeof(Field_17_024))]
    [XmlInclude(typeof(Info_17_025_EAS_2011))]
    [XmlInclude(typeof(Info_17_026_IRD_2011))]
    [XmlInclude(typeof(Field_17_027))]
    [XmlInclude(typeof(Info_17_028_DME_2011))]
    [XmlInclude(typeof(Info_XX_030_DMM_2011))]
    [XmlInclude(typeof(Info_17_031_IAP_2011))]
    [XmlInclude(typeof(Info_17_032_ISF_2011))]
    [XmlInclude(typeof(Field_17_033))]
    [XmlInclude(typeof(Field_17_034))]
    [XmlInclude(typeof(Field_17_035))]
    [XmlInclude(typeof(Field_17_036))]
    [XmlInclude(typeof(Field_17_037))]
    [XmlInclude(typeof(Info_17_041_GAZ_2011))]
    [XmlInclude(typeof(Field_17_902))]
    [XmlInclude(typeof(Info_XX_993_SAN_2011))]
    [XmlInclude(typeof(Field_17_995))]
    [XmlInclude(typeof(Info_XX_996_HAS_2011))]
    [XmlInclude(typeof(Field_17_997))]
    [XmlInclude(typeof(Field_17_998))]
    [XmlInclude(typeof(Info_XX_999_DATA_2011))]
    [XmlInclude(typeof(Classes.Traditional.Reserved))]
    [XmlInclude(typeof(UserDefinedTaggedField))]
    [XmlInclude(typeof(Classes.Traditional.DeprecatedValueField))]
    public class Type17 : TaggedRecord
    {
        // Passed to the field 999 data description both in Refine and in the hash test in Test, so
        // the two use the same label.
        protected const string ShortDesc = "Iris Image Data";

        #region Constructors
        // XmlSerializer needs a parameterless constructor, and the byte-array constructor chains
        // here so that both paths set the description and the type number.
        public Type17()
        {
            Description = "Iris image";
            // The chained assignment sets RecordType and RecordTypeNumber to 17 together, so every
            // description built later from RecordType sees 17.
            RecordType = RecordTypeNumber = 17;
        }

        // Runs the default constructor first, so RecordType is already 17 when Data is assigned.
        public Type17(byte[] input)
            : this()
        {
            Data = input;
        }

        #endregion
        #region StandardInformation.RecordsAndFields.Traditional.Tagged.Overrides

        // Refine is a single dispatch on field number that yields one of five kinds of wrapper. A
        // ValueTaggedField pairs the raw field with a value description. A dedicated Field_17_xxx
        // class handles the more involved fields. Reserved, UserDefinedTaggedField and
        // DeprecatedValueField cover reserved, user-defined and deprecated numbers. For example,
        // number 150 falls in 42–199 and becomes Reserved, 250 falls in 200–900 and becomes
        // UserDefinedTaggedField, and 1000 matches no branch and becomes UndefinedTaggedField.
        public override TaggedField Refine(TaggedField field)
        {
            // A null input yields an empty UndefinedTaggedField rather than an exception, so
            // callers always get an object back.
            if (field == null)
            {
                return new UndefinedTaggedField();
            }

            TaggedField refinedField;
            // Descriptions named Info_XX_ are shared across record types and take RecordType,
            // while the Info_17_ ones are specific to this record and take no arguments.
            if (field.FieldNumber == 1)
            {
                refinedField = new Classes.Traditional.Tagged.ValueTaggedField(
                    field, new Info_XX_001_LEN_2011(RecordType));
            }
            else if (field.FieldNumber == 2)
            {
                refinedField = new Classes.Traditional.Tagged.ValueTaggedField(
                    field, new Info_XX_002_IDC_2011(RecordType));
            }
            else if (field.FieldNumber == 3)    // 17_003_ELR_2011
            {
                refinedField = new Classes.Traditional.Tagged.ValueTaggedField(
                    field, new Info_17_003_ELR_2011());
            }
            else if (field.FieldNumber == 4)
            {
                refinedField = new Classes.Traditional.Tagged.ValueTaggedField(
                    field, new Info_XX_004_SRC_2011(RecordType));
            }
            else if (field.FieldNumber == 5)
            {
                // Field 5 reuses the common date field class and gives it this record's mnemonic
                // and label.
                refinedField = new Field_17_005(field, "ICD","Iris Capture Date");
            }
            else if (field.FieldNumber == 6)
            {
                refinedField = new Classes.Traditional.Tagged.ValueTaggedField(
                    field, new Info_XX_006_HLL_2011(RecordType));
            }
            else if (field.FieldNumber == 7)
            {
                refinedField = new Classes.Traditional.Tagged.ValueTaggedField(
                    field, new Info_XX_007_VLL_2011(RecordType));
            }
            else if (field.FieldNumber == 8)
            {
                refinedField = new Classes.Traditional.Tagged.ValueTaggedField(
                    field, new Info_XX_008_SLC_2011(RecordType));
            }
            else if (field.FieldNumber == 9)
            {
                refinedField = new Classes.Traditional.Tagged.ValueTaggedField(
                    field, new Info_XX_009_THPS_2011(RecordType));
            }
            else if (field.FieldNumber == 10)
            {
                refinedField = new Classes.Traditional.Tagged.ValueTaggedField(
                    field, new Info_XX_010_TVPS_2011(RecordType));
            }
            else if (field.FieldNumber == 11)
            {
                refinedField = new Classes.Traditional.Tagged.ValueTaggedField(
                    field, new Info_17_011_CGA_2011());
            }
            else if (field.FieldNumber == 12)
            {
                refinedField = new Classes.Traditional.Tagged.ValueTaggedField(
                    field, new Info_XX_012_BPX_2011(RecordType));
            }
            else if (field.FieldNumber == 13)   // 17_013
            {
                // The shared colour space description is told its field number, 13, and that it is
                // mandatory in this record.
                refinedField = new Classes.Traditional.Tagged.ValueTaggedField(
                    field, new Info_XX_YYY_CSP_2011(RecordType, 13, eCondition.Mandatory));
            }
            else if (field.FieldNumber == 14)
            {
                refinedField = new Classes.Traditional.Tagged.ValueTaggedField(
                    field, new Info_17_014_RAE_2011());
            }
            else if (field.FieldNumber == 15)
            {
                refinedField = new Classes.Traditional.Tagged.ValueTaggedField(
                    field, new Info_17_015_RAU_2011());
            }
            else if (field.FieldNumber == 16)
            {
                refinedField = new Field_17_016(field);
            }
            else if (field.FieldNumber == 17)
            {
                refinedField = new Field_17_017(field);
            }
            else if (field.FieldNumber == 18)
            {
                // Field 18 is still accepted but wrapped as deprecated, with a description
                // carrying the 2007 suffix rather than 2011.
                refinedField = new Classes.Traditional.DeprecatedValueField(
                    field, new Info_17_018_GUI_2007());
            }
            else if (field.FieldNumber == 19)
            {
                refinedField = new Field_17_019(field);
            }
            else if (field.FieldNumber == 20)
            {
                refinedField = new Classes.Traditional.Tagged.ValueTaggedField(
                    field, new Info_17_020_ECL_2011());
            }
            else if (field.FieldNumber == 21)
            {
                refinedField = new Classes.Traditional.Tagged.ValueTaggedField(
                    field, new Info_17_021_COM_2011());
            }
            else if (field.FieldNumber == 22)
            {
                refinedField = new Classes.Traditional.Tagged.ValueTaggedField(
                    field, new Info_17_022_SHPS_2011());
            }
            else if (field.FieldNumber == 23)
            {
                refinedField = new Classes.Traditional.Tagged.ValueTaggedField(
                    field, new Info_17_023_SVPS_2011());
            }
            else if (field.FieldNumber == 24)
            {
                refinedField = new Field_17_024(field);
            }
            else if (field.FieldNumber == 25)
            {
                refinedField = new Classes.Traditional.Tagged.ValueTaggedField(
                    field, new Info_17_025_EAS_2011());
            }
            else if (field.FieldNumber == 26)
            {
                refinedField = new Classes.Traditional.Tagged.ValueTaggedField(
                    field, new Info_17_026_IRD_2011());
            }
            else if (field.FieldNumber == 27)
            {
                refinedField = new Field_17_027(field);
            }
            else if (field.FieldNumber == 28)
            {
                refinedField = new Classes.Traditional.Tagged.ValueTaggedField(
                    field, new Info_17_028_DME_2011());
            }
            else if (field.FieldNumber == 29)
            {
                // Field 29 sits between defined fields yet is reserved, just like 38–39 below.
                refinedField = new Classes.Traditional.Reserved(field);
            }
            else if (field.FieldNumber == 30)
            {
                refinedField = new Classes.Traditional.Tagged.ValueTaggedField(
                    field, new Info_XX_030_DMM_2011(RecordType));
            }
            else if (field.FieldNumber == 31)
            {
                refinedField = new Classes.Traditional.Tagged.ValueTaggedField(
                    field, new Info_17_031_IAP_2011());
            }
            else if (field.FieldNumber == 32)
            {
                refinedField = new Classes.Traditional.Tagged.ValueTaggedField(
                    field, new Info_17_032_ISF_2011());
            }
            else if (field.FieldNumber == 33)
            {
                refinedField = new Field_17_033(field);
            }
            else if (field.FieldNumber == 34)
            {
                refinedField = new Field_17_034(field);
            }
            else if (field.FieldNumber == 35)
            {
                refinedField = new Field_17_035(field);
            }
            else if (field.FieldNumber == 36)
            {
                refinedField = new Field_17_036(field);
            }
            else if (field.FieldNumber == 37)
            {
                refinedField = new Field_17_037(field);
            }
            else if (field.FieldNumber >= 38 && field.FieldNumber <= 39)
            {
                refinedField = new Classes.Traditional.Reserved(field);
            }
            else if (field.FieldNumber == 40)       // 17_040
            {
                refinedField = new Classes.Traditional.Tagged.ValueTaggedField(
                    field, new Info_17_040_RAN_2011());
            }
            else if (field.FieldNumber == 41)       // 17_041
            {
                refinedField = new Classes.Traditional.Tagged.ValueTaggedField(
                    field, new Info_17_041_GAZ_2011());
            }
            else if (field.FieldNumber >= 42 && field.FieldNumber <= 199)
            {
                // Together with the 200–900 and 903–992 branches, these ranges keep every number
                // from 1 to 999 mapped to something other than UndefinedTaggedField.
                refinedField = new Classes.Traditional.Reserved(field);
            }
            else if (field.FieldNumber >= 200 && field.FieldNumber <= 900)
            {
                // The whole 200–900 band is treated as user-defined and gets no value description.
                refinedField = new UserDefinedTaggedField(field);
            }
            else if (field.FieldNumber == 901)
            {
                // Numbers 901 and 994 are single reserved gaps between the common 9xx fields.
                refinedField = new Classes.Traditional.Reserved(field);
            }
            else if (field.FieldNumber == 902)              // 17_902
            {
                refinedField = new Field_17_902(field);
            }
            else if (field.FieldNumber >= 903 && field.FieldNumber <= 992)
            {
                refinedField = new Classes.Traditional.Reserved(field);
            }
            else if (field.FieldNumber == 993)
            {
                refinedField = new Classes.Traditional.Tagged.ValueTaggedField(
                    field, new Info_XX_993_SAN_2011(RecordType));
            }
            else if (field.FieldNumber == 994)
            {
                refinedField = new Classes.Traditional.Reserved(field);
            }
            else if (field.FieldNumber == 995)              // 17_995
            {
                refinedField = new Field_17_995(field);
            }
            else if (field.FieldNumber == 996)
            {
                refinedField = new Classes.Traditional.Tagged.ValueTaggedField(
                    field, new Info_XX_996_HAS_2011(RecordType));
            }
            else if (field.FieldNumber == 997)              // 17_997
            {
                refinedField = new Field_17_997(field);
            }
            else if (field.FieldNumber == 998)              // 17_998
            {
                refinedField = new Field_17_998(field);
            }
            else if (field.FieldNumber == 999)          // 17_999
            {
                // The image data field gets ShortDesc so its description names the kind of data it
                // holds.
                refinedField = new Classes.Traditional.Tagged.ValueTaggedField(
                    field, new Info_XX_999_DATA_2011(RecordType, ShortDesc));
            }
            else
            {
                // Catches any number that no branch above matches, such as 0 or anything above
                // 999.
                refinedField = new UndefinedTaggedField(field);
            }

            return refinedField;
        }

        // Base checks run first. Then come field presence and counts, header length, the position
        // of field 999, and the consistency of the image metadata. The conditional dependencies
        // are added last.
        public override void Test()
        {
            base.Test();

            MandatoryFields();

            FieldOccurrences();

            // Compares the value of field 1 with the actual record length under the label given
            // here.
            TraditionalCts.RecordLevelTester.AddTestTaggedRecordHeaderEqLength(this,
                "Field001EqualsRecordLength");

            // Checks that the image data field 999 is the final field in the record.
            TraditionalCts.FieldLevelTester.Field999Last(this);

            SlcConditionals();

            // Each call compares a header field (6 width, 7 height, 8 scale units, 9 and 10 pixel
            // densities, 11 compression, 12 bit depth) with the matching feature the tester
            // derives from the image in field 999.
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(
                this, eImageFeature.Width, 6, 999);
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(
                this, eImageFeature.Height, 7, 999);
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(
                this, eImageFeature.ScaleUnits, 8, 999);
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(
                this, eImageFeature.HorizontalDensityUnits, 9, 999);
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(
                this, eImageFeature.VerticalDensityUnits, 10, 999);
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(
                this, eImageFeature.CompressionAlgorithm, 11, 999);
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(
                this, eImageFeature.BitDepth, 12, 999);


            // Passes compression (11), width (6), height (7) and data (999) field numbers so the
            // tester can relate the data length to the image dimensions.
            TraditionalCts.FieldLevelTester.ImageDataUncompressedLength(this, 11, 6, 7, 999);
            // Checks that the bytes in field 999 form a valid image format.
            TraditionalCts.FieldLevelTester.ImageFormatValid(this, 999);

            // Registers a check that a hash in the record matches the data described by field 999.
            TraditionalCts.RecordLevelTester.AddTestIsHashOfData(this, new Info_XX_999_DATA_2011(RecordType, ShortDesc));

            // Only FieldNumber and Mnemonic are read from these descriptions, which is why most
            // are built without a record type. The colour space one still needs its field number,
            // 13, to be given explicitly.
            var conditionalFieldNumsInfos = new List<Library_AN.Values.ValueDescriptions.ValueDescriptions>
            {
                new Info_XX_006_HLL_2011(),
                new Info_XX_007_VLL_2011(),
                new Info_XX_008_SLC_2011(),
                new Info_XX_009_THPS_2011(),
                new Info_XX_010_TVPS_2011(),
                new Info_XX_011_CGA_2011(),
                new Info_XX_012_BPX_2011(),
                new Info_XX_YYY_CSP_2011(RecordType, 13, eCondition.Mandatory)
            };
            // Supplies the number and mnemonic of field 999, which each field in the list is
            // tested against as its condition.
            Info_XX_999_DATA_2011 dataInfo = new Info_XX_999_DATA_2011();
            // Adds one conditional-presence test per description, eight in all, each tying fields
            // 6–13 to field 999.
            foreach (var conditionalFieldInfo in conditionalFieldNumsInfos.ToList())
            {
                TraditionalCts.RecordLevelTester.AddTestConditionalFieldPresent(
                    this, conditionalFieldInfo.FieldNumber, conditionalFieldInfo.Mnemonic,
                    dataInfo.FieldNumber, dataInfo.Mnemonic);
            }

            // Currently relies on not being able to Determine the ReferenceAxial is REA or RAU without field 14.
            // One is mandatory, the other not present. But if the mandatory is missing anyway we'd die before
            // suggesting the optional is missing also.  So this is active for REA and RAU ReferenceAxials so
            // that we require *both*.
            var fieldInfo14 = new Info_17_014_RAE_2011();
            var fieldInfo15 = new Info_17_015_RAU_2011();
            // Ties field 14 to field 15 as in the loop above, but with an extra false argument
            // that the loop calls leave out.
            TraditionalCts.RecordLevelTester.AddTestConditionalFieldPresent(this,
                fieldInfo14.FieldNumber, fieldInfo14.Mnemonic,
                fieldInfo15.FieldNumber, fieldInfo15.Mnemonic, false);

            // These two checks run after the generic conditional tests and build their own
            // conditions.
            Conditional_17_027();
            Conditional_17_999();

            AddTest_HpoVpoConstrainedValues();
        }

        // Looks up the first field 25 as a ValueTaggedField. It then registers that when field 27
        // is present with the value "SSV", field 25 must pass an Equals constraint against
        // "DEFINED" with its flag set to false.
        public void Conditional_17_027()  // check:  value "SSV"
        {
            var fieldInfo25 = new Info_17_025_EAS_2011();
            var iafF25 = GetFirstOccurrenceByNumber<Classes.Traditional.Tagged.ValueTaggedField>(fieldInfo25.FieldNumber);
            var constraintInfo = new Equals("DEFINED", false);
            TraditionalCts.RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(
                this, 27, "SSV", iafF25, fieldInfo25, constraintInfo);
        }

        // Adds a result only when field 28 is absent. In that case the result is Ok if field 999
        // exists and Error if it does not, so a record missing both fields gets one Error at level
        // L2.
        public void Conditional_17_999() // If 28 not present, then 999 present
        {
            var x = GetFirstOccurrenceByNumber<TraditionalField>(999);
            var y = GetFirstOccurrenceByNumber<TraditionalField>(28);
            // With field 28 present the rule does not apply, and no result of any kind is
            // recorded.
            if (y != null) return;
            eResult result = x != null ? eResult.Ok : eResult.Error;

            // The 000 format pads the field numbers, so with RecordType 17 the message reads "If
            // Field 17.028 Is Not Present, Then Field 17.999 Present".
            string msg = string.Format("If Field {0}.{1:000} Is Not Present, Then Field {0}.{2:000} Present", RecordType, 28,
                999);
            // The fixed identifier lets this result be told apart from those the shared testers
            // add.
            Results.Add(new Result(eLevel.L2, "Type17-17.999-CondCodeDependent", result, msg));
        }

        protected virtual void AddTest_HpoVpoConstrainedValues()  // When data present, must be zero (7.5.8)
        {
            // Fields 33–37 are checked against the single allowed value "0".
            TraditionalCts.RecordLevelTester.AddTest_ValuesHpoVpo(this, new List<uint> { 33, 34, 35, 36, 37 }, "0");
        }

        // Builds three lists of field numbers by allowed count and hands them to the shared
        // occurrence tester. Numbers 200–900 appear in none of these lists.
        protected virtual void FieldOccurrences()
        {
            // Fields 1 to 5 must occur exactly once, matching the mandatory set checked in
            // MandatoryFields.
            var onlyOncePerRecord = ListUtilities.GetListFromRange(1, 5);

            // These are the deprecated and reserved numbers, the same ones Refine maps to
            // DeprecatedValueField or Reserved.
            var zeroOrOneTimesInclusive = new List<uint>
            {
                18, 29, 38, 39
            };
            zeroOrOneTimesInclusive.AddRange(ListUtilities.GetListFromRange(42, 199));
            zeroOrOneTimesInclusive.Add(901);
            zeroOrOneTimesInclusive.AddRange(ListUtilities.GetListFromRange(903, 992));
            zeroOrOneTimesInclusive.Add(994);

            // Every defined field from 6 on, including field 999, may repeat here. The separate
            // Field999Last test covers where 999 may sit.
            var zeroOrMoreTimesInclusive = ListUtilities.GetListFromRange(6, 17);
            zeroOrMoreTimesInclusive.AddRange(ListUtilities.GetListFromRange(19, 28));
            zeroOrMoreTimesInclusive.AddRange(ListUtilities.GetListFromRange(30, 37));
            zeroOrMoreTimesInclusive.Add(40);
            zeroOrMoreTimesInclusive.Add(41);
            zeroOrMoreTimesInclusive.Add(902);
            zeroOrMoreTimesInclusive.Add(993);
            zeroOrMoreTimesInclusive.AddRange(ListUtilities.GetListFromRange(995, 999));

            // The tester takes the lists in the order zero-or-one, exactly-once, zero-or-more,
            // which differs from the order they are built in above.
            TraditionalCts.RecordLevelTester.FieldOccurrences(this, zeroOrOneTimesInclusive, onlyOncePerRecord,
                zeroOrMoreTimesInclusive);
        }

        // Only fields 1 to 5 are unconditionally required. The others are covered by the
        // conditional tests in Test.
        protected virtual void MandatoryFields()
        {
            var mandatoryFields = ListUtilities.GetListFromRange(1, 5);
            TraditionalCts.RecordLevelTester.MandatoryFieldsPresent(this, mandatoryFields);
        }

        protected virtual void SlcConditionals()  // Field 8 SLC conditionals:  THPS, TVPS
        {
            // The first call ties the scale units field 8 to the pixel densities in fields 9 and
            // 10.
            TraditionalCts.FieldLevelTester.ConditionalSlc(
                this, new Info_XX_008_SLC_2011(RecordType), new Info_XX_009_THPS_2011(RecordType), new Info_XX_010_TVPS_2011(RecordType));

            // The second call applies the same rule to the field 22 and 23 descriptions, which are
            // specific to this record.
            TraditionalCts.FieldLevelTester.ConditionalSlc(
                this, new Info_XX_008_SLC_2011(RecordType), new Info_17_022_SHPS_2011(), new Info_17_023_SVPS_2011());
        }
        #endregion
    }
}
