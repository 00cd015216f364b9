using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type19;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type19.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type19
{
    /// <summary>
    /// Plantar image data
    /// </summary>
    [XmlInclude(typeof(UserDefinedTaggedField))]
    [XmlInclude(typeof(Info_XX_001_LEN_2011))]
    [XmlInclude(typeof(Info_XX_002_IDC_2011))]
    [XmlInclude(typeof(Info_19_003_IMP_2011))]
    [XmlInclude(typeof(Info_XX_004_SRC_2011))]
    [XmlInclude(typeof(Field_XX_005_An2011))]
    [XmlInclude(typeof(Info_XX_006_HLL_2011))]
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
    [XmlInclude(typeof(Info_XX_020_COM_2011))]
    [XmlInclude(typeof(Field_19_024_An2011))]
    [XmlInclude(typeof(Info_XX_030_DMM_2011))]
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
    public class Type19 : TaggedRecord
    {
        /// <summary>
        /// The short description of type-19 records
        /// </summary>
        protected string ShortDesc;

        /// <summary>
        /// Constructor setting the record type
        /// </summary>
        public Type19()
        {
            ShortDesc = "Plantar Image Data";
            Description = "Variable-resolution plantar image";
            // RecordType is passed to most field descriptions in Refine and the tests, so it must
            // be set here, before any field is refined. Both RecordType and RecordTypeNumber hold
            // 19.
            RecordType = RecordTypeNumber = 19;
        }

        /// <summary>
        /// Type-19 record constructor.
        /// </summary>
        /// <param name="input">The byte[] of the record</param>
        public Type19(byte[] input)
            : this()
        {
            // Chaining to this() sets ShortDesc, Description and RecordType before the raw bytes
            // are stored, so the record is typed before any parsing uses it.
            Data = input;
        }

        /// <summary>
        /// Refines the passed traditional field into either a mandatory, error, conditional, user-defined, or other field
        /// </summary>
        /// <param name="field">The generic traditional field to be refined</param>
        /// <returns>The refined field, or an UndefinedTaggedField if an error ocurred</returns>
        public override TaggedField Refine(TaggedField field)
        {
            // A null field does not throw. It yields an empty UndefinedTaggedField, so callers
            // always get a non-null result.
            if (field == null) return new UndefinedTaggedField();

            // Every field number from 1 to 999 falls into exactly one branch below. The exact
            // matches and the reserved and user-defined ranges do not overlap, so the order of the
            // branches does not change the result.
            TaggedField output;
            // Numbers 14–15, 21–23, 25–29, 31–199, 901, 905–992 and 994 become Reserved. Numbers
            // 200–900 become user-defined. Anything outside 1–999, such as 0 or 1000, becomes an
            // UndefinedTaggedField wrapping the input.
            if (field.FieldNumber == 1)
                output = new ValueTaggedField(field, new Info_XX_001_LEN_2011(RecordType));
            else if (field.FieldNumber == 2)
                output = new ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordType));
            else if (field.FieldNumber == 3)
                output = new ValueTaggedField(field, new Info_19_003_IMP_2011());
            else if (field.FieldNumber == 4)
                output = new ValueTaggedField(field, new Info_XX_004_SRC_2011(RecordType));
            else if (field.FieldNumber == 5)
                output = new Field_XX_005_An2011(field, "PCD", "Plantar Capture Date");
            else if (field.FieldNumber == 6)
                output = new ValueTaggedField(field, new Info_XX_006_HLL_2011(RecordType));
            else if (field.FieldNumber == 7)
                output = new ValueTaggedField(field, new Info_XX_007_VLL_2011(RecordType));
            else if (field.FieldNumber == 8)
                output = new ValueTaggedField(field, new Info_XX_008_SLC_2011(RecordType));
            else if (field.FieldNumber == 9)
                output = new ValueTaggedField(field, new Info_XX_009_THPS_2011(RecordType));
            else if (field.FieldNumber == 10)
                output = new ValueTaggedField(field, new Info_XX_010_TVPS_2011(RecordType));
            else if (field.FieldNumber == 11)
                output = new ValueTaggedField(field, new Info_XX_011_CGA_2011(RecordType));
            else if (field.FieldNumber == 12)
                output = new ValueTaggedField(field, new Info_XX_012_BPX_2011(RecordType));
            else if (field.FieldNumber == 13)
                output = new ValueTaggedField(field, new Info_19_013_FGP_2011());
            else if (field.FieldNumber >= 14 && field.FieldNumber <= 15)
                output = new Reserved(field);
            else if (field.FieldNumber == 16)
                output = new ValueTaggedField(field, new Info_XX_016_SHPS_2011(RecordType));
            else if (field.FieldNumber == 17)
                output = new ValueTaggedField(field, new Info_XX_017_SVPS_2011(RecordType));
            else if (field.FieldNumber == 18)
                output = new Field_19_018_An2011(field);
            else if (field.FieldNumber == 19)
                output = new Field_19_019_An2011(field);
            else if (field.FieldNumber == 20)
                output = new ValueTaggedField(field, new Info_XX_020_COM_2011(RecordType));
            else if (field.FieldNumber >= 21 && field.FieldNumber <= 23)
                output = new Reserved(field);
            else if (field.FieldNumber == 24)
                output = new Field_19_024_An2011(field);
            else if (field.FieldNumber >= 25 && field.FieldNumber <= 29)
                output = new Reserved(field);
            else if (field.FieldNumber == 30)
                output = new ValueTaggedField(field, new Info_XX_030_DMM_2011(RecordType));
            else if (field.FieldNumber >= 31 && field.FieldNumber <= 199)
                output = new Reserved(field);
            else if (field.FieldNumber >= 200 && field.FieldNumber <= 900)
                output = new UserDefinedTaggedField(field);
            else if (field.FieldNumber == 901)
                output = new Reserved(field);
            else if (field.FieldNumber == 902)
                output = new Field_XX_902_ANN_An2011(field);
            else if (field.FieldNumber == 903)
                output = new Field_XX_903_An2011(field);
            else if (field.FieldNumber == 904)
                output = new Field_XX_904_An2011(field);
            else if (field.FieldNumber >= 905 && field.FieldNumber <= 992)
                output = new Reserved(field);
            else if (field.FieldNumber == 993)
                output = new ValueTaggedField(field, new Info_XX_993_SAN_2011(RecordType));
            else if (field.FieldNumber == 994)
                output = new Reserved(field);
            else if (field.FieldNumber == 995)
                output = new Field_XX_995_An2011(field);
            else if (field.FieldNumber == 996)
                output = new ValueTaggedField(field, new Info_XX_996_HAS_2011(RecordType));
            else if (field.FieldNumber == 997)
                output = new Field_XX_997_An2011(field);
            else if (field.FieldNumber == 998)
                output = new Field_XX_998_An2011(field);
            else if (field.FieldNumber == 999)
                output = new ValueTaggedField(field, new Info_XX_999_DATA_2011(RecordType, ShortDesc));
            else
                output = new UndefinedTaggedField(field);

            // The result is always non-null. Unknown numbers are wrapped rather than dropped, so
            // later occurrence tests can still see them.
            return output;
        }

        /// <summary>
        /// Tests the mandatory, conditional, and optional fields in the record
        /// </summary>
        public override void Test()
        {
            // The base tests run first, and the Type-19 specific tests are added after them.
            base.Test();

            // The mandatory set (1–5 and 13) is listed again in FieldOccurrences. Both lists must
            // change together, or the presence and occurrence tests will disagree.
            MandatoryFields();
            // This classifies every defined field number as mandatory, optional or conditional, so
            // the occurrence tester can apply the rule for each class.
            FieldOccurrences();
            //Field 001 must equal the length of the entire record

            TraditionalCts.RecordLevelTester.AddTestTaggedRecordHeaderEqLength(this, "Field001EqualsRecordLength");

            // Field 999 must be the last field in the record
            TraditionalCts.FieldLevelTester.Field999Last(this);

            //SLC dependencies based on SHPS and SVPS values
            SlcConditionals();

            //Conditional tests of image meta data
            AddImageMetaDataTests();
            
            // ABIS and ABIS plus - All implementers shall calculate the uncompressed length 
            // of the transmitted image per PIV-071006 and validate that the uncompressed 
            // length of the image agrees with the value reported in Field 11. 
            TraditionalCts.FieldLevelTester.ImageDataUncompressedLength(this, 11, 6, 7, 999);

            // Image data is in a valid format according to what the three digit image format is in Field 999
            TraditionalCts.FieldLevelTester.ImageFormatValid(this, 999, false);

            // Test ABC data in field 018
            TestConditionalAbc();

            // ABIS and ABIS plus - For certain encoding formats, the transmission resolution (Fields 6, 7) should also match
            //   the scanning resolution reported in the image meta-data (Fields 16, 17) to the nearest integer. 
            TraditionalCts.RecordLevelTester.AddTestTransResLteScanRes(this);

            // ABIS and ABIS plus - When compressed using specific encoding formats: 
            // (1) The Fields 6, 7 should be related to the Fields 16, 17 by powers of 2 according to LE-59464284_0404 
            TraditionalCts.RecordLevelTester.AddTestTransResMigration(this);

            // This checks if forum rule 6.1.33.5 is met.  The scan resolutions should be 500+/-1% ppi.
            TraditionalCts.RecordLevelTester.AddTestScanResRange(this, new Info_XX_016_SHPS_2011(RecordType),
                new Info_XX_017_SVPS_2011(RecordType), 500);

            // Implicit image resolution (specified by Image Code SHALL NOT be specified in field 11 CGA.
            // unless 'friction ridge' image type is specified in field 13.
            TraditionalCts.RecordLevelTester.CgaValueDependent_FrictionRidgeNoType13(this,
                new Info_XX_011_CGA_2011(RecordType));

            // ABIS and ABIS plus - Verify that Field 999 IHD is equal to the SHA-1 or SHA-256 of the data.
            TraditionalCts.RecordLevelTester.AddTestIsHashOfData(this,
                new Info_XX_999_DATA_2011(RecordType, ShortDesc));

            // Forum Rule 6.1.12.x
            TraditionalCts.RecordLevelTester.AddTest_Values_XX_021(this);

            // This is virtual, so a derived record can replace the constrained HPO/VPO values
            // without touching the rest of Test.
            AddTest_HpoVpoConstrainedValues();

            // Image description fields depend on the presence of the image data field
            var fields = new List<ValueDescriptions>
            {
                new Info_XX_006_HLL_2011(),
                new Info_XX_007_VLL_2011(),
                new Info_XX_008_SLC_2011(),
                new Info_XX_009_THPS_2011(),
                new Info_XX_010_TVPS_2011(),
                new Info_XX_011_CGA_2011(),
                new Info_XX_012_BPX_2011()
            };

            // These descriptions are built without a record type. The loop below reads only
            // FieldNumber and Mnemonic from them.
            var dependent = new Info_XX_999_DATA_2011();

            // One conditional-presence test is added for each of fields 6 to 12, each naming field
            // 999 as the field it depends on.
            foreach (var fieldDescription in fields.ToList())
            {
                // extraInfoIfTrue and extraInfoIfFalse are fixed for all seven fields, so every
                // one of them is tested with the same polarity against field 999.
                TraditionalCts.RecordLevelTester.AddTestConditionalFieldPresent(this, fieldDescription.FieldNumber,
                    fieldDescription.Mnemonic, dependent.FieldNumber, dependent.Mnemonic, true,
                    false);
            }
        }

        /// <summary>
        /// Test that the record matches the image metadata
        /// </summary>
        protected virtual void AddImageMetaDataTests()
        {
            // ABIS and ABIS plus - Test that fields 6 to 12 match the meta-data from the image
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, Library.Enumerations.eImageFeature.Width, 6,
                999, false, "Matches Image Metadata");
            // Each call pairs one record field with the matching feature read from the image in
            // field 999. Here field 7 is paired with the image height.
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, Library.Enumerations.eImageFeature.Height, 7,
                999, false, "Matches Image Metadata");
            // Field 8 (SLC) is compared with the scale units stored in the image.
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, Library.Enumerations.eImageFeature.ScaleUnits,
                8, 999, false, "Matches Image Metadata");
            // Fields 9 and 10 are compared with the pixel scales stored in the image. They are
            // tested separately, so each mismatch is reported on its own.
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, Library.Enumerations.eImageFeature.HorizontalDensityUnits,
                9, 999, false, "Matches Image Metadata");
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, Library.Enumerations.eImageFeature.VerticalDensityUnits,
                10, 999, false, "Matches Image Metadata");
            // Field 11 (CGA) is compared with the compression the image data actually uses.
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, Library.Enumerations.eImageFeature.CompressionAlgorithm,
                11, 999, false, "Matches Image Metadata");
            // Field 12 (BPX) is compared with the bits per pixel of the decoded image.
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, Library.Enumerations.eImageFeature.BitDepth,
                12, 999, false, "Matches Image Metadata");
        }

        /// <summary>
        /// Constrained HPO and VPO values
        /// </summary>
        protected virtual void AddTest_HpoVpoConstrainedValues()
        {
            // Forum Rule 6.1.23.3

            TraditionalCts.RecordLevelTester.AddTest_ValuesHpoVpo(this, new List<uint>
                {
                    19
                }, "0");
        }

        /// <summary>
        /// Test that optional and undefined field occur at most once
        /// </summary>
        protected virtual void FieldOccurrences()
        {
            // The mandatory set is fields 1 to 5 plus 13. It must match the list in
            // MandatoryFields.
            var mandatory = ListUtilities.GetListFromRange(1, 5);
            mandatory.Add(13);

            // The optional list holds exactly the numbers that Refine maps to Reserved. The
            // user-defined range 200–900 appears in none of the three lists.
            var optionalList = new List<uint> {14, 15, 21, 22, 23};
            optionalList.AddRange(ListUtilities.GetListFromRange(25, 29));
            optionalList.AddRange(ListUtilities.GetListFromRange(31, 199));
            optionalList.Add(901);
            optionalList.AddRange(ListUtilities.GetListFromRange(905, 992));
            optionalList.Add(994);

            // The conditional list covers the image description fields 6–12 and 16–20, plus 24,
            // 30, 902–904, 993 and 995–999. A number added to Refine as a defined field must also
            // be placed in one of these lists.
            var conditionalList = ListUtilities.GetListFromRange(6, 12);
            conditionalList.AddRange(ListUtilities.GetListFromRange(16, 20));
            conditionalList.Add(24);
            conditionalList.Add(30);
            conditionalList.AddRange(ListUtilities.GetListFromRange(902, 904));
            conditionalList.Add(993);
            conditionalList.AddRange(ListUtilities.GetListFromRange(995, 999));

            // Together the three lists give each field number in 1–199 and 901–999 exactly one
            // class.
            TraditionalCts.RecordLevelTester.FieldOccurrences(this, optionalList, mandatory, conditionalList);
        }

        /// <summary>
        /// Tests that all mandatory fields are present in the record
        /// </summary>
        protected virtual void MandatoryFields()
        {
            // Keep this in step with the mandatory list in FieldOccurrences.
            var mandatory = ListUtilities.GetListFromRange(1, 5);
            mandatory.Add(13);

            // Only presence is checked here. How many times each field occurs is tested in
            // FieldOccurrences.
            TraditionalCts.RecordLevelTester.MandatoryFieldsPresent(this, mandatory);
        }

        /// <summary>
        /// Tests fields 9/10 and 16/17 conditional on field 8
        /// </summary>
        protected virtual void SlcConditionals()
        {
            // The same SLC field controls two pairs: the transmitted pixel scales 9/10 here and
            // the scanned pixel scales 16/17 below. Each pair is checked separately.
            TraditionalCts.FieldLevelTester.ConditionalSlc(this, new Info_XX_008_SLC_2011(RecordType),
                new Info_XX_009_THPS_2011(RecordType), new Info_XX_010_TVPS_2011(RecordType));
            // Fields 16 and 17 follow the same SLC rule as fields 9 and 10.
            TraditionalCts.FieldLevelTester.ConditionalSlc(this, new Info_XX_008_SLC_2011(RecordType),
                new Info_XX_016_SHPS_2011(RecordType), new Info_XX_017_SVPS_2011(RecordType));
        }

        /// <summary>
        /// Tests fields dependent on CompressionAlgorithm
        /// </summary>
        protected virtual void TestConditionalAbc()
        {
            // Field 018 (ABC) is checked against the image code carried with the data in field
            // 999, so this test depends on field 999 being present and readable.
            TraditionalCts.RecordLevelTester.AddTestsImageCondCodeDependent(this, new Info_XX_999_DATA_2011(RecordType, ShortDesc), new Info_XX_018_ABC_2011(RecordType));
        }
    }
}
