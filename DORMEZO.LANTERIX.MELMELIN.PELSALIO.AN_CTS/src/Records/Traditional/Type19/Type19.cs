/*
 * Turns the raw tagged fields of a record into typed field objects and runs the conformance tests
 * for record type 19. Refine picks a field class or value description from each field's number. It
 * returns an InvalidFormat when the number has no mapping or the field claims another record type.
 * Test appends its results in a fixed order: base checks first, then mandatory and occurrence
 * counts, header placement, image metadata, conditional and resolution rules. Most groups sit in
 * protected virtual hooks, so a subclass can replace one group without touching the rest. The
 * XmlInclude list names the concrete field types Refine can produce, so XmlSerializer can write
 * and read them through their base types.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type19;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19
{
    /// <summary>
    ///     Type-19 Plantar Record
    /// </summary>
    [XmlInclude(typeof(Info_XX_006_HLL_2011))]
    [XmlInclude(typeof(InvalidFormat))]
    [XmlInclude(typeof(Info_XX_001_LEN_2011))]
    [XmlInclude(typeof(Info_XX_002_IDC_2011))]
    [XmlInclude(typeof(Info_19_003_IMP_2011))]
    [XmlInclude(typeof(Info_XX_004_SRC_2011))]
    [XmlInclude(typeof(Field_XX_005_An2011))]
    [XmlInclude(typeof(Info_XX_020_COM_2011))]
    [XmlInclude(typeof(Info_XX_007_VLL_2011))]
    [XmlInclude(typeof(Info_XX_008_SLC_2011))]
    [XmlInclude(typeof(Info_XX_009_THPS_2011))]
    [XmlInclude(typeof(Info_XX_010_TVPS_2011))]
    [XmlInclude(typeof(Info_XX_011_CGA_2011))]
    [XmlInclude(typeof(Info_XX_012_BPX_2011))]
    [XmlInclude(typeof(Info_19_013_FGP_2011))]
    [XmlInclude(typeof(Info_XX_016_SHPS_2011))]
    [XmlInclude(typeof(Info_XX_017_SVPS_2011))]
    [XmlInclude(typeof(Field_19_018_An2011))]
    [XmlInclude(typeof(Field_19_019_An2011))]
    [XmlInclude(typeof(Info_XX_993_SAN_2011))]
    [XmlInclude(typeof(Field_19_024_An2011))]
    [XmlInclude(typeof(Info_XX_030_DMM_2011))]
    [XmlInclude(typeof(Field_XX_902_ANN_An2011))]
    [XmlInclude(typeof(Field_XX_903_An2011))]
    [XmlInclude(typeof(Field_XX_904_An2011))]
    [XmlInclude(typeof(Field_XX_997_An2011))]
    [XmlInclude(typeof(Field_XX_995_An2011))]
    [XmlInclude(typeof(Info_XX_996_HAS_2011))]
    [XmlInclude(typeof(Info_XX_999_DATA_2011))]
    [XmlInclude(typeof(UserDefinedTaggedField))]
    [XmlInclude(typeof(Field_XX_998_An2011))]
    [XmlInclude(typeof(Reserved))]
    public class Type19 : TaggedRecord
    {
        // Hides the base constant with the value 19. Refine compares each field's record type
        // against it, and the HPO/VPO test receives it as its only record type.
        public new const int RecordTypeNumber = 19;
        // Given as the second argument to every Info_XX_999_DATA_2011 built with a record type in
        // this class: field 999 in Refine, the hash test and the ABC test.
        protected string ShortDesc = "Plantar Image Data";

        // Sets RecordType here, because the Info description constructors in Refine and Test read
        // it.
        public Type19()
        {
            Description = "Variable-resolution plantar image";
            RecordType = RecordTypeNumber;
        }

        // Chains to the parameterless constructor first, so Description and RecordType are set
        // before the raw bytes are stored in Data.
        public Type19(byte[] input) : this()
        {
            Data = input;
        }

        // Maps a field number onto a typed field by walking the chain: 1 to 13, 16 to 20, 24, 30,
        // 902 to 904, 993 and 995 to 999 get specific classes. The gaps become Reserved and 200 to
        // 900 become UserDefinedTaggedField. For example, 14 gives Reserved and 250 gives
        // UserDefinedTaggedField. A number outside every branch, such as 0 or 1000, leaves
        // discrete null and ends up as InvalidFormat.
        public override TaggedField Refine(TaggedField field)
        {
            if (field is InvalidFormat)
            {
                // A field that is already InvalidFormat comes back unchanged, so refining it again
                // does not wrap it a second time or add its flags twice.
                return field; // No further worK.
            }

            TaggedField discrete = null;

            if (field.FieldNumber == 1)
            {
                discrete = new ValueTaggedField(field, new Info_XX_001_LEN_2011(RecordType));
            }
            else if (field.FieldNumber == 2)
            {
                discrete = new ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordType));
            }
            else if (field.FieldNumber == 3)
            {
                // The IMP and FGP descriptions are specific to type 19 and take no record type,
                // unlike the shared XX descriptions around them.
                discrete = new ValueTaggedField(field, new Info_19_003_IMP_2011());
            }
            else if (field.FieldNumber == 4)
            {
                discrete = new ValueTaggedField(field, new Info_XX_004_SRC_2011(RecordType));
            }
            else if (field.FieldNumber == 5)
            {
                // Field 5 gets its mnemonic and full name passed straight to the shared date field
                // class, not through a value description.
                discrete = new Field_XX_005_An2011(field, "PCD", "Plantar Capture Date");
            }
            else if (field.FieldNumber == 6)
            {
                discrete = new ValueTaggedField(field, new Info_XX_006_HLL_2011(RecordType));
            }
            else if (field.FieldNumber == 7)
            {
                discrete = new ValueTaggedField(field, new Info_XX_007_VLL_2011(RecordType));
            }
            else if (field.FieldNumber == 8)
            {
                discrete = new ValueTaggedField(field, new Info_XX_008_SLC_2011(RecordType));
            }
            else if (field.FieldNumber == 9)
            {
                discrete = new ValueTaggedField(field, new Info_XX_009_THPS_2011(RecordType));
            }
            else if (field.FieldNumber == 10)
            {
                discrete = new ValueTaggedField(field, new Info_XX_010_TVPS_2011(RecordType));
            }
            else if (field.FieldNumber == 11)
            {
                discrete = new ValueTaggedField(field, new Info_XX_011_CGA_2011(RecordType));
            }
            else if (field.FieldNumber == 12)
            {
                discrete = new ValueTaggedField(field, new Info_XX_012_BPX_2011(RecordType));
            }
            else if (field.FieldNumber == 13)
            {
                discrete = new ValueTaggedField(field, new Info_19_013_FGP_2011());
            }
            else if (field.FieldNumber >= 14 && field.FieldNumber <= 15)
            {
                // Reserved is still a non-null result, so it passes the check below; the
                // occurrence test later expects zero of these fields.
                discrete = new Reserved(field);
            }
            else if (field.FieldNumber == 16)
            {
                discrete = new ValueTaggedField(field, new Info_XX_016_SHPS_2011(RecordType));
            }
            else if (field.FieldNumber == 17)
            {
                discrete = new ValueTaggedField(field, new Info_XX_017_SVPS_2011(RecordType));
            }
            else if (field.FieldNumber == 18)
            {
                discrete = new Field_19_018_An2011(field);
            }
            else if (field.FieldNumber == 19)
            {
                discrete = new Field_19_019_An2011(field);
            }
            else if (field.FieldNumber == 20)
            {
                discrete = new ValueTaggedField(field, new Info_XX_020_COM_2011(RecordType));
            }
            else if (field.FieldNumber >= 21 && field.FieldNumber <= 23)
            {
                discrete = new Reserved(field);
            }
            else if (field.FieldNumber == 24)
            {
                discrete = new Field_19_024_An2011(field);
            }
            else if (field.FieldNumber >= 25 && field.FieldNumber <= 29)
            {
                discrete = new Reserved(field);
            }
            else if (field.FieldNumber == 30)
            {
                discrete = new ValueTaggedField(field, new Info_XX_030_DMM_2011(RecordType));
            }
            else if (field.FieldNumber >= 31 && field.FieldNumber <= 199)
            {
                discrete = new Reserved(field);
            }
            else if (field.FieldNumber >= 200 && field.FieldNumber <= 900)
            {
                // Numbers 200 to 900 are accepted as user-defined fields, and FieldOccurrences
                // puts no count limit on them.
                discrete = new UserDefinedTaggedField(field);
            }
            else if (field.FieldNumber == 901)
            {
                discrete = new Reserved(field);
            }
            else if (field.FieldNumber == 902)
            {
                discrete = new Field_XX_902_ANN_An2011(field);
            }
            else if (field.FieldNumber == 903)
            {
                discrete = new Field_XX_903_An2011(field);
            }
            else if (field.FieldNumber == 904)
            {
                discrete = new Field_XX_904_An2011(field);
            }
            else if (field.FieldNumber >= 905 && field.FieldNumber <= 992)
            {
                discrete = new Reserved(field);
            }
            else if (field.FieldNumber == 993)
            {
                discrete = new ValueTaggedField(field, new Info_XX_993_SAN_2011(RecordType));
            }
            else if (field.FieldNumber == 994)
            {
                discrete = new Reserved(field);
            }
            else if (field.FieldNumber == 995)
            {
                discrete = new Field_XX_995_An2011(field);
            }
            else if (field.FieldNumber == 996)
            {
                discrete = new ValueTaggedField(field, new Info_XX_996_HAS_2011(RecordType));
            }
            else if (field.FieldNumber == 997)
            {
                discrete = new Field_XX_997_An2011(field);
            }
            else if (field.FieldNumber == 998)
            {
                discrete = new Field_XX_998_An2011(field);
            }
            else if (field.FieldNumber == 999)
            {
                // Field 999 is the only description here that also receives ShortDesc.
                discrete = new ValueTaggedField(field, new Info_XX_999_DATA_2011(RecordType, ShortDesc));
            }


            // The record type is checked after the number has been mapped, so a known field number
            // that arrives tagged with another record type is still rejected.
            bool isType19Record = field.RecordType == RecordTypeNumber;
            if (discrete != null && isType19Record)
            {
                return discrete;
            }

            // Both flags can be set on the same field. For example, a field with record type 14
            // and number 1000 gets RecordTypeUndefined and FieldNumberUndefined.
            var ifield = new InvalidFormat(field);

            if (!isType19Record)
            {
                ifield.InvalidTypes.Add(eInvalidType.RecordTypeUndefined);
            }

            if (discrete == null)
            {
                ifield.InvalidTypes.Add(eInvalidType.FieldNumberUndefined);
            }
            return ifield;
        }

        // Runs base.Test before anything else, then adds this record's checks; each call appends
        // to Results, so changing the order changes the order of the reported results.
        public override void Test()
        {
            base.Test();

            MandatoryFields();
            FieldOccurrences();

            // These lines check header placement: field 1 matches the record length and comes
            // first, field 2 exists and comes second, and field 999 comes last.
            RecordLevelTester.AddTestTaggedRecordHeaderEqLength(this,"Field001EqualsRecordLength");
            Results.Add(RecordLevelTester.Field001First(RecordType, GetFieldByPosition(1)));
            RecordLevelTester.Field002Exists(this);
            Results.Add(RecordLevelTester.Field002Second(RecordType, GetFieldByPosition(2)));
            FieldLevelTester.Field999Last(this);

            // Runs the scale-unit checks through a virtual hook, so a subclass can change which
            // pixel-scale fields depend on SLC.
            SlcConditionals();

            // 4.3.17 Variable-Resolution Decompressed Image Metadata Matches Image Contents
            AddImageMetaDataTests();

            // The arguments are the field numbers for compression (11), width (6), height (7) and
            // image data (999), used to check the uncompressed data length.
            FieldLevelTester.ImageDataUncompressedLength(this, 11, 6, 7, 999);

            // Checks that the image data in field 999 has a valid format.
            FieldLevelTester.ImageFormatValid(this, 999);


            // 4.3.22 Image Multi-Region ABC (IDC=131) Constraints
            TestConditionalAbc();

            RecordLevelTester.AddTestTransResLteScanRes(this, false);
            RecordLevelTester.AddTestTransResMigration(this, null, "", false);
            // The scan-resolution range test uses the SHPS and SVPS descriptions of this record
            // type, with 500 passed as the value the test compares against.
            RecordLevelTester.AddTestScanResRange(this, new Info_XX_016_SHPS_2011(RecordType),
                new Info_XX_017_SVPS_2011(RecordType), 500, null, "", false);
            RecordLevelTester.CgaValueDependent_FrictionRidgeNoType13(this, new Info_XX_011_CGA_2011(RecordType), null, false);
            RecordLevelTester.AddTestIsHashOfData(this, new Info_XX_999_DATA_2011(RecordType, ShortDesc));
            RecordLevelTester.AddTest_Values_XX_021(this);

            AddTest_HpoVpoConstrainedValues();

            // These descriptions are built without a record type, because only their FieldNumber
            // and Mnemonic are read below.
            ValueDescriptions[] imageFields =
            {
                new Info_XX_006_HLL_2011(), new Info_XX_007_VLL_2011(), new Info_XX_008_SLC_2011(),
                new Info_XX_009_THPS_2011(), new Info_XX_010_TVPS_2011(), new Info_XX_011_CGA_2011(),
                new Info_XX_012_BPX_2011()
            };
            var dataField = new Info_XX_999_DATA_2011();
            // Adds one conditional-presence test for each of the seven image fields 6 to 12, each
            // tied to data field 999 with the same two flags.
            foreach (ValueDescriptions imageField in imageFields)
            {
                RecordLevelTester.AddTestConditionalFieldPresent(this, imageField.FieldNumber, imageField.Mnemonic,
                    dataField.FieldNumber, dataField.Mnemonic, true, false);
            }
        }

        // Checks SLC twice: once against the transmitted pixel scales (fields 9 and 10) and once
        // against the scanned pixel scales (fields 16 and 17).
        protected virtual void SlcConditionals()
        {
            FieldLevelTester.ConditionalSlc(this, new Info_XX_008_SLC_2011(RecordType),
                new Info_XX_009_THPS_2011(RecordType), new Info_XX_010_TVPS_2011(RecordType));

            FieldLevelTester.ConditionalSlc(this, new Info_XX_008_SLC_2011(RecordType),
                new Info_XX_016_SHPS_2011(RecordType), new Info_XX_017_SVPS_2011(RecordType));
        }

        protected virtual void TestConditionalAbc()
        {
            // Ties the field 18 ABC description to the field 999 image data of this record type.
            RecordLevelTester.AddTestsImageCondCodeDependent(this, new Info_XX_999_DATA_2011(RecordType, ShortDesc),
                new Info_XX_018_ABC_2011(RecordType));
        }

        // The mandatory set is the range 1 to 5 plus field 13. It matches the exactly-once list in
        // FieldOccurrences, so a change to one list should be made in the other too.
        protected virtual void MandatoryFields()
        {
            List<uint> mandatoryFieldsFromSubstring1 = ListUtilities.GetListFromRange(1, 5);
            mandatoryFieldsFromSubstring1.Add(13);

            RecordLevelTester.MandatoryFieldsPresent(this, mandatoryFieldsFromSubstring1, "");
        }

        // Builds three lists, for zero, exactly one and at most one occurrence. The zero list
        // repeats the Reserved ranges of Refine, so a number newly mapped there must move out of
        // it. Numbers 200 to 900 appear in no list and keep unconstrained counts.
        protected virtual void FieldOccurrences()
        {
            List<uint> fieldsWith1Occurence_X = ListUtilities.GetListFromRange(1, 5); // Mandatory Fields
            fieldsWith1Occurence_X.Add(13);

            List<uint> fieldsWith0Occurrences_X = new List<uint> {14, 15, 21, 22, 23};
            fieldsWith0Occurrences_X.AddRange(ListUtilities.GetListFromRange(25, 29));
            fieldsWith0Occurrences_X.AddRange(ListUtilities.GetListFromRange(31, 199));
            fieldsWith0Occurrences_X.Add(901);
            fieldsWith0Occurrences_X.AddRange(ListUtilities.GetListFromRange(905, 992));
            fieldsWith0Occurrences_X.Add(994);

            // Optional Fields
            var fieldsWithUpTo1Occurence_X = ListUtilities.GetListFromRange(6, 12);
            fieldsWithUpTo1Occurence_X.AddRange(ListUtilities.GetListFromRange(16, 20));
            fieldsWithUpTo1Occurence_X.Add(24);
            fieldsWithUpTo1Occurence_X.Add(30);
            fieldsWithUpTo1Occurence_X.AddRange(ListUtilities.GetListFromRange(902, 904));
            fieldsWithUpTo1Occurence_X.Add(993);
            fieldsWithUpTo1Occurence_X.AddRange(ListUtilities.GetListFromRange(995, 999));

            RecordLevelTester.FieldOccurrences(this,
                fieldsWith0Occurrences_X,
                fieldsWith1Occurence_X,
                fieldsWithUpTo1Occurence_X,
                "");
        }

        // Compares each image field from 6 to 12 with the matching property of the image in field
        // 999, in order: width, height, scale units, horizontal scale, vertical scale, compression
        // and bit depth.
        protected virtual void AddImageMetaDataTests()
        {
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.Width, 6, 999, false, "Matches Image Metadata");
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.Height, 7, 999, false, "Matches Image Metadata");
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.ScaleUnits, 8, 999, false, "Matches Image Metadata");
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.HorizontalPixelScale, 9, 999, false, "Matches Image Metadata");
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.VerticalPixelScale, 10, 999, false, "Matches Image Metadata");
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.CompressionAlgorithm, 11, 999, false, "Matches Image Metadata");
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.BitDepth, 12, 999, false, "Matches Image Metadata");
        }

        // Runs the HPO/VPO value test for record type 19 only, with "0" as the given value.
        protected virtual void AddTest_HpoVpoConstrainedValues()
        {
            RecordLevelTester.AddTest_ValuesHpoVpo(this, new List<uint> { RecordTypeNumber }, "0");
        }
    }
}
