/*
 * Models the Type-16 tagged record (a user-defined variable-resolution testing image) and runs its
 * conformance checks. Refine turns each raw tagged field into a typed field chosen by field
 * number: a ValueTaggedField paired with an Info description, a dedicated field class, Reserved,
 * UserDefinedTaggedField, or UndefinedTaggedField. Test runs the base checks and then a fixed
 * sequence of record-level and field-level assertions through the TraditionalCts testers. The
 * mandatory, occurrence, image-metadata and SLC steps sit in protected virtual methods, so a
 * subclass can replace any of them. The field-number layout in Refine is repeated by hand in
 * FieldOccurrences and MandatoryFields, so the three must be edited together.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type16;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type16.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type16
{
    // These XmlInclude attributes register the field and description types that XmlSerializer has
    // to recognize as derived types when it writes or reads this record; a derived type missing
    // from the list is not known to the serializer through this class.
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type16.Fields.Field_16_024_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields.Field_XX_005_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.UserDefinedTaggedField))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields.Field_XX_995_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields.Field_XX_998_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_004_SRC_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_009_THPS_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_030_DMM_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type16.Info_16_012_BPX_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_016_SHPS_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_YYY_CSP_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type16.Info_16_003_UDI_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_007_VLL_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_010_TVPS_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_020_COM_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_001_LEN_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields.Field_XX_902_ANN_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields.Field_XX_904_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields.Field_XX_997_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_006_HLL_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type16.Info_16_011_CGA_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields.Field_XX_903_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_002_IDC_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Reserved))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_008_SLC_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type16.Info_16_999_DATA_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_017_SVPS_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_993_SAN_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_996_HAS_2011))]
    public class Type16 : TaggedRecord
    {
        #region Constructors
        // The default constructor fixes the record identity that every later step relies on,
        // because Refine and Test build their common descriptions from this.RecordType.
        public Type16()
            : base()
        {
            base.Description = "User-defined variable-resolution testing image";
            // The chained assignment first stores 16 in RecordTypeNumber and then copies that same
            // value into base.RecordType, so the two cannot disagree.
            base.RecordType = RecordTypeNumber = 16;
        }

        // This constructor chains to this() first, so Description and RecordType are already set
        // before the raw bytes are assigned to Data.
        public Type16(byte[] input)
			: this()
		{
            base.Data = input;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Refines a Raw Field into a Type-Specific Field
        /// </summary>
        /// <param name="field"> Field to be Refined</param>
        /// <returns>Refined, Type-Specific Field</returns>
        public override TaggedField Refine(TaggedField field)
        {
            // A null field does not throw; it yields a fresh UndefinedTaggedField with no source
            // field.
            if (field == null) { return new UndefinedTaggedField(); }
            
            TaggedField f;
            // The branches cover disjoint numbers and ranges, so each field number reaches exactly
            // one of them; for example, 250 falls in 200–900 and becomes a UserDefinedTaggedField,
            // while 0 or 1000 matches nothing and reaches the final else.
            if (field.FieldNumber == 1)
            {
                // Common XX descriptions are built with this.RecordType, while the
                // Type-16-specific Info_16_ descriptions such as fields 3, 11, 12 and 999 take no
                // argument.
                f = new ValueTaggedField(field, new Info_XX_001_LEN_2011(this.RecordType));
            }
            else if (field.FieldNumber == 2)
            {
                f = new ValueTaggedField(field, new Info_XX_002_IDC_2011(this.RecordType));
            }
            else if (field.FieldNumber == 3)
            {
                f = new ValueTaggedField(field, new Info_16_003_UDI_2011());
            }
            else if (field.FieldNumber == 4)
            {
                f = new ValueTaggedField(field, new Info_XX_004_SRC_2011(this.RecordType));
            }
            else if (field.FieldNumber == 5)
            {
                // Field 5 has no Info description; the shared date field class is given the "UTD"
                // mnemonic and its label directly.
                f = new Field_XX_005_An2011(field, "UTD", "User-Defined Testing Date");
            }
            else if (field.FieldNumber == 6)
            {
                f = new ValueTaggedField(field, new Info_XX_006_HLL_2011(this.RecordType));
            }
            else if (field.FieldNumber == 7)
            {
                f = new ValueTaggedField(field, new Info_XX_007_VLL_2011(this.RecordType));
            }
            else if (field.FieldNumber == 8)
            {
                f = new ValueTaggedField(field, new Info_XX_008_SLC_2011(this.RecordType));
            }
            else if (field.FieldNumber == 9)
            {
                f = new ValueTaggedField(field, new Info_XX_009_THPS_2011(this.RecordType));
            }
            else if (field.FieldNumber == 10)
            {
                f = new ValueTaggedField(field, new Info_XX_010_TVPS_2011(this.RecordType));
            }
            else if (field.FieldNumber == 11)
            {
                f = new ValueTaggedField(field, new Info_16_011_CGA_2011());
            }
            else if (field.FieldNumber == 12)
            {
                f = new ValueTaggedField(field, new Info_16_012_BPX_2011());
            }
            else if (field.FieldNumber == 13)
            {
                // The generic CSP description is parameterized here with field number 13 and
                // eCondition.Mandatory.
                f = new ValueTaggedField(field, new Info_XX_YYY_CSP_2011(this.RecordType, 13, eCondition.Mandatory));
            }
            else if (field.FieldNumber >= 14 && field.FieldNumber <= 15)
            {
                // Reserved numbers are wrapped as Reserved here, and FieldOccurrences lists the
                // same numbers as prohibited.
                f = new Reserved(field);
            }
            else if (field.FieldNumber == 16)
            {
                f = new ValueTaggedField(field, new Info_XX_016_SHPS_2011(this.RecordType));
            }
            else if (field.FieldNumber == 17)
            {
                f = new ValueTaggedField(field, new Info_XX_017_SVPS_2011(this.RecordType));
            }
            else if (field.FieldNumber >= 18 && field.FieldNumber <= 19)
            {
                f = new Reserved(field);
            }
            else if (field.FieldNumber == 20)
            {
                f = new ValueTaggedField(field, new Info_XX_020_COM_2011(this.RecordType));
            }
            else if (field.FieldNumber >= 21 && field.FieldNumber <= 23)
            {
                f = new Reserved(field);
            }
            else if (field.FieldNumber == 24)
            {
                // Field 24 uses its own Type-16 field class instead of a ValueTaggedField with a
                // description.
                f = new Field_16_024_An2011(field);
            }
            else if (field.FieldNumber >= 25 && field.FieldNumber <= 29)
            {
                f = new Reserved(field);
            }
            else if (field.FieldNumber == 30)
            {
                f = new ValueTaggedField(field, new Info_XX_030_DMM_2011(this.RecordType));
            }
            else if (field.FieldNumber >= 31 && field.FieldNumber <= 199)
            {
                f = new Reserved(field);
            }
            else if (field.FieldNumber >= 200 && field.FieldNumber <= 900)
            {
                // Numbers 200 through 900 are user-defined; none of them appears in the three
                // lists built in FieldOccurrences.
                f = new UserDefinedTaggedField(field);
            }
            else if (field.FieldNumber == 901)
            {
                f = new Reserved(field);
            }
            else if (field.FieldNumber == 902)
            {
                f = new Field_XX_902_ANN_An2011(field);
            }
            else if (field.FieldNumber == 903)
            {
                f = new Field_XX_903_An2011(field);
            }
            else if (field.FieldNumber == 904)
            {
                f = new Field_XX_904_An2011(field);
            }
            else if (field.FieldNumber >= 905 && field.FieldNumber <= 992)
            {
                f = new Reserved(field);
            }
            else if (field.FieldNumber == 993)
            {
                f = new ValueTaggedField(field, new Info_XX_993_SAN_2011(this.RecordType));
            }
            else if (field.FieldNumber == 994)
            {
                f = new Reserved(field);
            }
            else if (field.FieldNumber == 995)
            {
                f = new Field_XX_995_An2011(field);
            }
            else if (field.FieldNumber == 996)
            {
                f = new ValueTaggedField(field, new Info_XX_996_HAS_2011(this.RecordType));
            }
            else if (field.FieldNumber == 997)
            {
                f = new Field_XX_997_An2011(field);
            }
            else if (field.FieldNumber == 998)
            {
                f = new Field_XX_998_An2011(field);
            }
            else if (field.FieldNumber == 999)
            {
                // Field 999 carries the image data that the metadata, length, format and hash
                // checks in Test read.
                f = new ValueTaggedField(field, new Info_16_999_DATA_2011());
            }
            else
            {
                // Any number outside all ranges above, such as 0 or anything over 999, keeps the
                // raw field wrapped as undefined.
                f = new UndefinedTaggedField(field);
            }

            return f;
        }

        /// <summary>
        /// Performs Type-16-Specific Conformance Test Assertions.
        /// </summary>
        public override void Test()
        {
            // Base checks run first. The record-specific assertions follow in a fixed order, and
            // SLC conditionals are added last.
            base.Test();
            MandatoryFields();
            FieldOccurrences();
            // Compares the value in field 1 with the actual length of the tagged record.
            TraditionalCts.RecordLevelTester.AddTestTaggedRecordHeaderEqLength(this, "Field001EqualsRecordLength");
            // Requires field 999 to be the final field of the record.
            TraditionalCts.FieldLevelTester.Field999Last(this);
            // The numbers are field numbers as mapped in Refine: 11 (CGA compression), 6 and 7
            // (HLL and VLL line lengths), and 999 (image data).
            TraditionalCts.FieldLevelTester.ImageDataUncompressedLength(this, 11, 6, 7, 999);
            TraditionalCts.FieldLevelTester.ImageFormatValid(this, 999);
            AddImageMetaDataTests();
            TraditionalCts.RecordLevelTester.AddTestTransResLteScanRes(this, true);
            TraditionalCts.RecordLevelTester.AddTestTransResMigration(this, null, "", true);
            // The SHPS and SVPS descriptions for fields 16 and 17 are passed together with the
            // limit 500 to the scan-resolution range test.
            TraditionalCts.RecordLevelTester.AddTestScanResRange(this, new Info_XX_016_SHPS_2011(RecordType), new Info_XX_017_SVPS_2011(RecordType), 500);
            // This dependency test is built with the common CGA description for this.RecordType,
            // not with the Info_16_011_CGA_2011 instance that Refine assigns to field 11.
            TraditionalCts.RecordLevelTester.CgaValueDependent_FrictionRidgeNoType13(this, new Info_XX_011_CGA_2011(this.RecordType));
            // The hash test is tied to the Type-16 image-data description of field 999.
            TraditionalCts.RecordLevelTester.AddTestIsHashOfData(this, new Info_16_999_DATA_2011());
            SlcConditionals();
        }

        // Each call pairs one image feature with the field that states it, so each field is
        // checked against the image in field 999: Width with 6 (HLL), Height with 7 (VLL),
        // ScaleUnits with 8 (SLC), the two density units with 9 and 10, CompressionAlgorithm with
        // 11, BitDepth with 12 and ColorType with 13.
        protected virtual void AddImageMetaDataTests()
        {
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.Width, 6, 999);
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.Height, 7, 999);
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.ScaleUnits, 8, 999);
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.HorizontalDensityUnits, 9, 999);
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.VerticalDensityUnits, 10, 999);
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.CompressionAlgorithm, 11, 999);
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.BitDepth, 12, 999);
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.ColorType, 13, 999);
        }

        // Builds three separate lists that mirror the Refine branches. Mandatory holds 1–12 plus
        // 999. Prohibited holds every number that Refine wraps as Reserved. Optional holds the
        // remaining defined numbers 13, 16, 17, 20, 24, 30, 902–904, 993 and 995–998.
        protected virtual void FieldOccurrences()
        {
            // This mandatory list duplicates the one in MandatoryFields, so a change to either
            // list has to be copied to the other.
            List<UInt32> mandatoryFields = ListUtilities.GetListFromRange(1, 12);
            mandatoryFields.Add(999);
            // The explicit numbers 14, 15, 18, 19 and 21–23 match the short Reserved ranges in
            // Refine, and the longer ranges are appended below.
            List<UInt32> prohibitedFields = new List<UInt32>() { 14, 15, 18, 19, 21, 22, 23 };
            prohibitedFields.AddRange(ListUtilities.GetListFromRange(25, 29));
            prohibitedFields.AddRange(ListUtilities.GetListFromRange(31, 199));
            prohibitedFields.Add(901);
            prohibitedFields.AddRange(ListUtilities.GetListFromRange(905, 992));
            prohibitedFields.Add(994);
            List<UInt32> optionalFields = new List<UInt32>() { 13, 16, 17, 20, 24, 30 };
            optionalFields.AddRange(ListUtilities.GetListFromRange(902, 904));
            optionalFields.Add(993);
            optionalFields.AddRange(ListUtilities.GetListFromRange(995, 998));

            // The three lists are handed to the shared occurrence tester in the order prohibited,
            // mandatory, optional, together with an empty final string argument.
            TraditionalCts.RecordLevelTester.FieldOccurrences(this,
                prohibitedFields,
                mandatoryFields,
                optionalFields,
                "");
        }

        // Checks that fields 1 through 12 and field 999 are present. This is the same mandatory
        // set that FieldOccurrences uses.
        protected virtual void MandatoryFields()
        {
            List<UInt32> mandatoryFields = ListUtilities.GetListFromRange(1, 12);
            mandatoryFields.Add(999);
            TraditionalCts.RecordLevelTester.MandatoryFieldsPresent(this, mandatoryFields);
        }

        // SLC is checked twice against different resolution pairs: first the transmitting pixel
        // scales in fields 9 and 10, then the scanning pixel scales in fields 16 and 17.
        protected virtual void SlcConditionals()
        {
            TraditionalCts.FieldLevelTester.ConditionalSlc(this, new Info_XX_008_SLC_2011(RecordType), new Info_XX_009_THPS_2011(RecordType), new Info_XX_010_TVPS_2011(RecordType));
            TraditionalCts.FieldLevelTester.ConditionalSlc(this, new Info_XX_008_SLC_2011(RecordType), new Info_XX_016_SHPS_2011(RecordType), new Info_XX_017_SVPS_2011(RecordType));
        }
        #endregion
    }
}
