/*
 * Type16 turns the raw tagged fields of a type 16 record into typed field objects and runs
 * conformance checks over the whole record. Refine picks a value description or field class for
 * each field by its number and returns an InvalidFormat, with the reasons, when the number has no
 * mapping or the field carries another record type. Test first runs the base tests and then adds
 * record-level and field-level checks through the shared testers. Those checks cover presence,
 * occurrence counts, header order, image data, image metadata, resolution, hash and scale units.
 * The protected virtual hooks let a subclass change the mandatory set, the occurrence lists, the
 * metadata checks or the scale-unit checks without rewriting Test.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type16
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type16;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type16.Fields;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type16;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    // These XmlInclude attributes list the concrete field and description types that Refine and
    // Test create, so that XmlSerializer can recognise them when a member is declared as a base
    // type.
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_017_SVPS_2011))]
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields.InvalidFormat))]
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_002_IDC_2011))]
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type16.Info_16_003_UDI_2011))]
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_004_SRC_2011))]
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields.Field_XX_005_An2011))]
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_006_HLL_2011))]
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_007_VLL_2011))]
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_008_SLC_2011))]
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_009_THPS_2011))]
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_010_TVPS_2011))]
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type16.Info_16_011_CGA_2011))]
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type16.Info_16_012_BPX_2011))]
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_YYY_CSP_2011))]
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_016_SHPS_2011))]
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_001_LEN_2011))]
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_020_COM_2011))]
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type16.Fields.Field_16_024_An2011))]
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_030_DMM_2011))]
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields.Field_XX_902_ANN_An2011))]
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields.Field_XX_903_An2011))]
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields.Field_XX_904_An2011))]
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_993_SAN_2011))]
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields.Field_XX_995_An2011))]
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_996_HAS_2011))]
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields.Field_XX_997_An2011))]
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields.Field_XX_998_An2011))]
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type16.Info_16_999_DATA_2011))]
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields.Reserved))]
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields.UserDefinedTaggedField))]
    public class Type16 : TaggedRecord
    {

        // Used both to set RecordType on construction and, in Refine, to reject fields whose own
        // RecordType differs.
        public const int RecordTypeNumber = 16;

        // Sets the description and the record type that every other constructor relies on through
        // chaining.
        public Type16()
            : base()
        {
            Description = "User-defined variable-resolution testing image";
            RecordType = RecordTypeNumber;
        }

        // Chaining to this() makes sure Description and RecordType are already set before Data is
        // assigned.
        public Type16(byte[] input)
            : this()
        {
            Data = input;
        }

        // Maps one field to its typed form by checking FieldNumber against a chain of cases, from
        // most specific to each range. For example, number 7 becomes a ValueTaggedField with the
        // vertical line length description, 150 becomes Reserved, 250 becomes
        // UserDefinedTaggedField, and 1000 or 0 matches nothing, so result stays null. A field
        // that is already an InvalidFormat comes back unchanged, so a field that was rejected
        // earlier is not wrapped again.
        public override TaggedField Refine(TaggedField field)
        {
            if (field is InvalidFormat)
                return field;

            // A null result after the chain means that no case covered the field number.
            TaggedField result = null;

            // Common descriptions (XX) take RecordType so they can be set up for this record type,
            // while the Type16-specific ones take no argument.
            if (field.FieldNumber == 1)
                result = new ValueTaggedField(field, new Info_XX_001_LEN_2011(RecordType));
            else if (field.FieldNumber == 2)
                result = new ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordType));
            else if (field.FieldNumber == 3)
                result = new ValueTaggedField(field, new Info_16_003_UDI_2011());
            else if (field.FieldNumber == 4)
                result = new ValueTaggedField(field, new Info_XX_004_SRC_2011(RecordType));
            else if (field.FieldNumber == 5)
                result = new Field_XX_005_An2011(field, "UTD", "User-Defined Testing Date");

            //Geometric Image Attributes
            else if (field.FieldNumber == 6)
                result = new ValueTaggedField(field, new Info_XX_006_HLL_2011(RecordType));
            else if (field.FieldNumber == 7)
                result = new ValueTaggedField(field, new Info_XX_007_VLL_2011(RecordType));
            else if (field.FieldNumber == 8)
                result = new ValueTaggedField(field, new Info_XX_008_SLC_2011(RecordType));
            else if (field.FieldNumber == 9)
                result = new ValueTaggedField(field, new Info_XX_009_THPS_2011(RecordType));
            else if (field.FieldNumber == 10)
                result = new ValueTaggedField(field, new Info_XX_010_TVPS_2011(RecordType));
            else if (field.FieldNumber == 11)
                result = new ValueTaggedField(field, new Info_16_011_CGA_2011());
            else if (field.FieldNumber == 12)
                result = new ValueTaggedField(field, new Info_16_012_BPX_2011());
            else if (field.FieldNumber == 13)
                result = new ValueTaggedField(field, new Info_XX_YYY_CSP_2011(RecordType, 13, eCondition.Optional));

            //Scanner Attributes 
            else if (field.FieldNumber >= 14 && field.FieldNumber <= 15)
                result = new Reserved(field);
            else if (field.FieldNumber == 16)
                result = new ValueTaggedField(field, new Info_XX_016_SHPS_2011(RecordType));
            else if (field.FieldNumber == 17)
                result = new ValueTaggedField(field, new Info_XX_017_SVPS_2011(RecordType));
            else if (field.FieldNumber >= 18 && field.FieldNumber <= 19)
                result = new Reserved(field);
            else if (field.FieldNumber == 20)
                result = new ValueTaggedField(field, new Info_XX_020_COM_2011(RecordType));
            else if (field.FieldNumber >= 21 && field.FieldNumber <= 23)
                result = new Reserved(field);
            else if (field.FieldNumber == 24)
                result = new Field_16_024_An2011(field);
            else if (field.FieldNumber >= 25 && field.FieldNumber <= 29)
                result = new Reserved(field);

            //Distortion Attributes
            else if (field.FieldNumber == 30)
                result = new ValueTaggedField(field, new Info_XX_030_DMM_2011(RecordType));

            //Reserved
            else if (field.FieldNumber >= 31 && field.FieldNumber <= 199)
                result = new Reserved(field);

            //User-defined field (200-900)
            else if (field.FieldNumber >= 200 && field.FieldNumber <= 900)
                result = new UserDefinedTaggedField(field);

            //Non-image data
            else if (field.FieldNumber == 901)
                result = new Reserved(field);
            else if (field.FieldNumber == 902)
                result = new Field_XX_902_ANN_An2011(field);
            else if (field.FieldNumber == 903)
                result = new Field_XX_903_An2011(field);
            else if (field.FieldNumber == 904)
                result = new Field_XX_904_An2011(field);

            //Reserved for Future Definition (905-992)
            else if (field.FieldNumber >= 905 && field.FieldNumber <= 992)
                result = new Reserved(field);

            //Compressed Image Data
            else if (field.FieldNumber == 993)
                result = new ValueTaggedField(field, new Info_XX_993_SAN_2011(RecordType));

            else if (field.FieldNumber == 994)
                result = new Reserved(field);
            else if (field.FieldNumber == 995)
                result = new Field_XX_995_An2011(field);

            //Source Agency assigned hashes
            else if (field.FieldNumber == 996)
                result = new ValueTaggedField(field, new Info_XX_996_HAS_2011(RecordType));
            else if (field.FieldNumber == 997)
                result = new Field_XX_997_An2011(field);
            else if (field.FieldNumber == 998)
                result = new Field_XX_998_An2011(field);
            else if (field.FieldNumber == 999)
                result = new ValueTaggedField(field, new Info_16_999_DATA_2011());

            // The record type is checked on its own, apart from the number mapping: a field
            // numbered 3 that carries record type 14 gets a non-null result here but is still
            // rejected below.
            bool isCorrectRecord = field.RecordType == RecordTypeNumber;

            // Success needs both a mapped number and a matching record type; anything else falls
            // through to InvalidFormat.
            if (result != null && isCorrectRecord)
            {//checks both FieldNumber and also tracked type;

                return result;
            }

            // The two reasons are independent, so one field can collect both. For example, field
            // 1000 carrying record type 10 gets RecordTypeUndefined and FieldNumberUndefined.
            InvalidFormat returnField = new InvalidFormat(field);

            if (!isCorrectRecord)
                returnField.InvalidTypes.Add(eInvalidType.RecordTypeUndefined);

            if (result == null)
                returnField.InvalidTypes.Add(eInvalidType.FieldNumberUndefined);


            return returnField;
        }

        // Runs the inherited checks first and then the type 16 checks. Some testers return a
        // result that is added to Results here, while others take the record and record their
        // outcome themselves.
        public override void Test()
        {
            base.Test();

            MandatoryFields();
            FieldOccurrences();
            
            // Field001First and Field002Second look up fields by position in the record, not by
            // number, so they check that fields 1 and 2 really come first and second.
            TraditionalCts.RecordLevelTester.AddTestTaggedRecordHeaderEqLength(this, "Field001EqualsRecordLength");

            //Field001First
            Results.Add(TraditionalCts.RecordLevelTester.Field001First(this.RecordType, GetFieldByPosition(1)));

            //Field002
            TraditionalCts.RecordLevelTester.Field002Exists(this);
            Results.Add(TraditionalCts.RecordLevelTester.Field002Second(this.RecordType, GetFieldByPosition(2)));

            // Checks that the image data field, 999, is the last field in the record.
            TraditionalCts.FieldLevelTester.Field999Last(this);

            // The numbers are the field numbers that Refine maps to compression algorithm (11),
            // horizontal line length (6), vertical line length (7) and image data (999). The first
            // call checks the uncompressed data length against them, and the second checks the
            // format of field 999.
            TraditionalCts.FieldLevelTester.ImageDataUncompressedLength(this, 11, 6, 7, 999, false);
            TraditionalCts.FieldLevelTester.ImageFormatValid(this, 999, false);

            AddImageMetaDataTests();

            // These three resolution checks compare transmitted and scanned pixel scales. The
            // scanned-resolution range check gets the descriptions of fields 16 and 17 along with
            // the literal 500 as passed.
            TraditionalCts.RecordLevelTester.AddTestTransResLteScanRes(this, true);
            TraditionalCts.RecordLevelTester.AddTestTransResMigration(this, null, "", true);
            TraditionalCts.RecordLevelTester.AddTestScanResRange(this, new Info_XX_016_SHPS_2011(this.RecordType), new Info_XX_017_SVPS_2011(this.RecordType), 500, null, "", true);

            // The compression check receives a common CGA description, while Refine uses the
            // Type16-specific one for field 11. The hash check is run against the description of
            // the image data field.
            TraditionalCts.RecordLevelTester.CgaValueDependent_FrictionRidgeNoType13(this, new Info_XX_011_CGA_2011(this.RecordType), null, true);
            TraditionalCts.RecordLevelTester.AddTestIsHashOfData(this, new Info_16_999_DATA_2011());

            // The scale-unit conditionals run last and go through a virtual method, so a subclass
            // can replace them.
            SlcConditionals();
        }

        // Ties the scale units field (8) to two pairs of pixel-scale fields: the transmitted
        // horizontal and vertical scales (9 and 10), then the scanned horizontal and vertical
        // scales (16 and 17).
        protected virtual void SlcConditionals()
        {
            TraditionalCts.FieldLevelTester.ConditionalSlc(this, new Info_XX_008_SLC_2011(RecordType), new Info_XX_009_THPS_2011(RecordType), new Info_XX_010_TVPS_2011(RecordType));
            TraditionalCts.FieldLevelTester.ConditionalSlc(this, new Info_XX_008_SLC_2011(RecordType), new Info_XX_016_SHPS_2011(RecordType), new Info_XX_017_SVPS_2011(RecordType));
        }

        // The mandatory set is the 1 to 12 range plus the image data field 999. Field 13, colour
        // space, is mapped as optional in Refine and is left out here.
        protected virtual void MandatoryFields()
        {
            var mand = ListUtilities.GetListFromRange(1, 12);
            mand.Add(999);

            TraditionalCts.RecordLevelTester.MandatoryFieldsPresent(this, mand, "");
        }

        // Groups the field numbers by how often they may appear, and these groups have to stay in
        // step with the cases in Refine. The user-defined range 200 to 900 is in none of the three
        // lists.
        protected virtual void FieldOccurrences()
        {
            var single = ListUtilities.GetListFromRange(1, 12);
            single.Add(999);

            // Numbers that may repeat are exactly the ones Refine maps to Reserved: 14 to 15, 18
            // to 19, 21 to 23, 25 to 29, 31 to 199, 901, 905 to 992 and 994.
            var zeroOrMore = new List<uint> { 14, 15, 18, 19, 21, 22, 23 };
            zeroOrMore.AddRange(ListUtilities.GetListFromRange(25, 29));
            zeroOrMore.AddRange(ListUtilities.GetListFromRange(31, 199));
            zeroOrMore.Add(901);
            zeroOrMore.AddRange(ListUtilities.GetListFromRange(905, 992));
            zeroOrMore.Add(994);

            // Fields allowed at most once are the optional singletons from Refine. The 995 to 998
            // range also takes in 996, the hash field.
            var zeroOrOne = new List<uint> { 13, 16, 17, 20, 24, 30 };
            zeroOrOne.AddRange(ListUtilities.GetListFromRange(902, 904));
            zeroOrOne.Add(993);
            zeroOrOne.AddRange(ListUtilities.GetListFromRange(995, 998));

            TraditionalCts.RecordLevelTester.FieldOccurrences(this, zeroOrMore, single, zeroOrOne, "");
        }

        // Each call pairs an image feature with the field number that Refine gives it (6 to 13)
        // and compares that field against the metadata of the image in field 999. Colour space
        // (13) is included even though it is an optional field.
        protected virtual void AddImageMetaDataTests()
        {
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.ImageWidth, 6, 999, false, "Matches Image Metadata");
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.ImageHeight, 7, 999, false, "Matches Image Metadata");
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.ScaleUnits, 8, 999, false, "Matches Image Metadata");
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.HorizontalPixelScale, 9, 999, false, "Matches Image Metadata");
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.VerticalPixelScale, 10, 999, false, "Matches Image Metadata");
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.CompressionAlgorithmID, 11, 999, false, "Matches Image Metadata");
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.NumberOfBitsPerPixel, 12, 999, false, "Matches Image Metadata");
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.ColorSpace, 13, 999, false, "Matches Image Metadata");
        }
    }
}
