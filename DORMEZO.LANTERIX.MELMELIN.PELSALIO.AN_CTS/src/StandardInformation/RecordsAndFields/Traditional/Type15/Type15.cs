using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type15.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type15;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type15
{
    /// <summary>
    /// XmlSerializer can only write the derived field types held in this record if they are listed
    /// here; serializing an unlisted subclass throws InvalidOperationException, so add a type here
    /// whenever Refine starts returning it.
    /// </summary>
    [XmlInclude(typeof(Info_XX_007_VLL_2011))]
    [XmlInclude(typeof(Info_15_003_IMP_2011))]
    [XmlInclude(typeof(Info_XX_004_SRC_2011))]
    [XmlInclude(typeof(Field_XX_005_An2011))]
    [XmlInclude(typeof(Info_XX_006_HLL_2011))]
    [XmlInclude(typeof(Info_XX_001_LEN_2011))]
    [XmlInclude(typeof(Info_XX_008_SLC_2011))]
    [XmlInclude(typeof(Info_XX_009_THPS_2011))]
    [XmlInclude(typeof(Info_XX_010_TVPS_2011))]
    [XmlInclude(typeof(Info_XX_011_CGA_2011))]
    [XmlInclude(typeof(Info_XX_012_BPX_2011))]
    [XmlInclude(typeof(Info_15_013_FGP_2011))]
    [XmlInclude(typeof(Info_XX_016_SHPS_2011))]
    [XmlInclude(typeof(Info_XX_017_SVPS_2011))]
    [XmlInclude(typeof(Field_15_018_An2011))]
    [XmlInclude(typeof(Info_XX_020_COM_2011))]
    [XmlInclude(typeof(Field_15_024_An2011))]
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
    [XmlInclude(typeof(UserDefinedTaggedField))]
    [XmlInclude(typeof(InvalidFormat))]
    [XmlInclude(typeof(Info_XX_002_IDC_2011))]
    public class Type15 : TaggedRecord
    {
        /// <summary>
        /// Passed to the field 999 description both in Refine and in the hash and image tests, so
        /// the same label appears in every image-data result.
        /// </summary>
        protected string ShortDesc = "Palmprint Image";

        public Type15()
        {
            Description = "Variable-resolution palmprint image";
            RecordType = RecordTypeNumber = 15;
        }

        /// <summary>
        /// Chaining to this() sets RecordType to 15 before Data is assigned, because Refine builds
        /// its descriptions from RecordType.
        /// </summary>
        public Type15(byte[] input) : this()
        {
            Data = input;
        }

        /// <summary>
        /// Maps one parsed field to its typed definition. Field numbers outside every branch (0 and
        /// anything above 999) leave ret null and come back as InvalidFormat with
        /// FieldNumberUndefined.
        /// </summary>
        public override TaggedField Refine(TaggedField field)
        {
            // A field that has already failed parsing is returned as is, so earlier error flags
            // are kept and no typed field is built from bad content.
            if (field is InvalidFormat)
                return field;

            TaggedField ret = null;

            /*  1        LEN       Record Length */
            if (field.FieldNumber == 1)
                ret = new ValueTaggedField(field, new Info_XX_001_LEN_2011(RecordType));

            /* 2          IDC  */
            else if (field.FieldNumber == 2)
                ret = new ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordType));

            /* 3          IMP       Impression Type  */
            else if (field.FieldNumber == 3)
                ret = new ValueTaggedField(field, new Info_15_003_IMP_2011());

            /* 4          SRC  */
            else if (field.FieldNumber == 4)
                ret = new ValueTaggedField(field, new Info_XX_004_SRC_2011(RecordType));

            /* 5          PCD       Palmprint Capture Date  */
            else if (field.FieldNumber == 5)
                ret = new Field_XX_005_An2011(field, "PCD", "Palmprint Capture Date");
            
            /* 6          HLL       Horizontal Line Length  */
            else if (field.FieldNumber == 6)
                ret = new ValueTaggedField(field, new Info_XX_006_HLL_2011(RecordType));

            /* 7          VLL       Vertical Line Length  */
            else if (field.FieldNumber == 7)
                ret = new ValueTaggedField(field, new Info_XX_007_VLL_2011(RecordType));
                

            /* 8          SLC       Scale Units  */
            else if (field.FieldNumber == 8)
                ret = new ValueTaggedField(field, new Info_XX_008_SLC_2011(RecordType));

            /* 9          THPS      Transmitted Horizontal Pixel Scale  */
            else if (field.FieldNumber == 9)
                ret = new ValueTaggedField(field, new Info_XX_009_THPS_2011(RecordType));

            /* 10          TVPS      Transmitted Vertical Pixel Scale  */
            else if (field.FieldNumber == 10)
                ret = new ValueTaggedField(field, new Info_XX_010_TVPS_2011(RecordType));

            /* 11          CGA       Compression Algorithm */
            else if (field.FieldNumber == 11)
                ret = new ValueTaggedField(field, new Info_XX_011_CGA_2011(RecordType));

            /* 12          BPX       Bits per Pixel */
            else if (field.FieldNumber == 12)
                ret = new ValueTaggedField(field, new Info_XX_012_BPX_2011(RecordType));

            /* 13          FGP */
            else if (field.FieldNumber == 13)
                ret = new ValueTaggedField(field, new Info_15_013_FGP_2011());

            /* 14-15       Reserved */
            else if (field.FieldNumber == 14 || field.FieldNumber == 15)
                ret = new Reserved(field);
            
            /* 16          SHPS      Scanning Horizontal Pixel Scale  */
            else if (field.FieldNumber == 16)
                ret = new ValueTaggedField(field, new Info_XX_016_SHPS_2011(RecordType));

            /* 17          SVPS      Scanning Vertical Pixel Scale  */
            else if (field.FieldNumber == 17)
                ret = new ValueTaggedField(field, new Info_XX_017_SVPS_2011(RecordType));

            /* 18 */
            else if (field.FieldNumber == 18)
                ret = new Field_15_018_An2011(field);

            /* 19          Reserved */
            else if (field.FieldNumber == 19)
                ret = new Reserved(field);


            /* 20          COM */
            else if (field.FieldNumber == 20)
                ret = new ValueTaggedField(field, new Info_XX_020_COM_2011(RecordType));

            /* 21-23       Reserved */
            else if (field.FieldNumber >= 21 && field.FieldNumber <= 23)
                ret = new Reserved(field);

            /* 24 */
            else if (field.FieldNumber == 24)
                ret = new Field_15_024_An2011(field);
                
            /* 25-29       Reserved */
            else if (field.FieldNumber >= 25 && field.FieldNumber <= 29)
                ret = new Reserved(field);

            /* 30          DMM */
            else if (field.FieldNumber == 30)
                ret = new ValueTaggedField(field, new Info_XX_030_DMM_2011(RecordType));


            /* 31-199      Reserved */
            else if (field.FieldNumber >= 31 && field.FieldNumber <= 199)
                ret = new Reserved(field);


            /* 200-900     User-defined fields */
            else if (field.FieldNumber >= 200 && field.FieldNumber <= 900)
                ret = new UserDefinedTaggedField(field);

            /* 901         Reserved */
            else if (field.FieldNumber == 901)
                ret = new Reserved(field);


            /* 902         ANN       Annotation */
            else if (field.FieldNumber == 902)
                ret = new Field_XX_902_ANN_An2011(field);

            /* 903 */
            else if (field.FieldNumber == 903)
                ret = new Field_XX_903_An2011(field);

            /* 904 */
            else if (field.FieldNumber == 904)
                ret = new Field_XX_904_An2011(field);

            /* 905-992     Reserved */
            else if (field.FieldNumber >= 905 && field.FieldNumber <= 992)
                ret = new Reserved(field);


            /* 993         SAN */
            else if (field.FieldNumber == 993)
                ret = new ValueTaggedField(field, new Info_XX_993_SAN_2011(RecordType));

            /* 994         Reserved  */
            else if (field.FieldNumber == 994)
                ret = new Reserved(field);

            /* 995 */
            else if (field.FieldNumber == 995)
                ret = new Field_XX_995_An2011(field);

            /* 996         HAS */
            else if (field.FieldNumber == 996)
                ret = new ValueTaggedField(field, new Info_XX_996_HAS_2011(RecordType));

            /* 997 */
            else if (field.FieldNumber == 997)
                ret = new Field_XX_997_An2011(field);

            /* 998 */
            else if (field.FieldNumber == 998)
                ret = new Field_XX_998_An2011(field);

            /* 999         DATA      Image Data  */
            else if (field.FieldNumber == 999)
                ret = new ValueTaggedField(field, new Info_XX_999_DATA_2011(RecordType, ShortDesc));

            // The record type is checked after the lookup, so a field whose number is defined is
            // still rejected when it carries another record type.
            bool foundRt = field.RecordType == RecordTypeNumber;
            if (ret != null && foundRt)
                return ret;
            else
            {
                // Both flags can be set on the same field when the number is undefined and the
                // record type does not match.
                InvalidFormat invField = new InvalidFormat(field);
                if (!foundRt)
                    invField.InvalidTypes.Add(eInvalidType.RecordTypeUndefined);

                if (ret == null)
                    invField.InvalidTypes.Add(eInvalidType.FieldNumberUndefined);
                return invField;
            }
        }
        public override void Test()
        {
            // Runs the base record tests first; the tests below only add to Results.
            base.Test();

            MandatoryFields();
            FieldOccurrences();

            // Structural tests: field 1 must hold the record length and field 999 must come last
            // (the base record tests that fields 1 and 2 come first and second).
            RecordLevelTester.AddTestTaggedRecordHeaderEqLength(this, "Field001EqualsRecordLength");
            FieldLevelTester.Field999Last(this);

            SlcConditionals();

            AddImageMetaDataTests();

            // The arguments are field numbers: 11 (CGA), 6 (HLL), 7 (VLL) and 999 (image data).
            FieldLevelTester.ImageDataUncompressedLength(this, 11, 6, 7, 999);
            FieldLevelTester.ImageFormatValid(this, 999);

            RecordLevelTester.AddTestTransResLteScanRes(this, false);
            RecordLevelTester.AddTestTransResMigration(this, null, "", false);
            RecordLevelTester.AddTestScanResRange(this, new Info_XX_016_SHPS_2011(RecordType), 
                                                 new Info_XX_017_SVPS_2011(RecordType), 500, null, "", false);
            RecordLevelTester.CgaValueDependent_FrictionRidgeNoType13(this, new Info_XX_011_CGA_2011(RecordType));
            RecordLevelTester.AddTestIsHashOfData(this, new Info_XX_999_DATA_2011(RecordType, ShortDesc));
            RecordLevelTester.AddTest_Values_XX_021(this);


            // These descriptions are built without a record type only to read FieldNumber and
            // Mnemonic. Each of fields 6 to 12 is tested as conditional on field 999 being
            // present.
            ValueDescriptions[] conditionalFields = new ValueDescriptions[] 
            {
                new Info_XX_006_HLL_2011(),
                new Info_XX_007_VLL_2011(),
                new Info_XX_008_SLC_2011(),
                new Info_XX_009_THPS_2011(),
                new Info_XX_010_TVPS_2011(),
                new Info_XX_011_CGA_2011(),
                new Info_XX_012_BPX_2011()
            };
            Info_XX_999_DATA_2011 data = new Info_XX_999_DATA_2011();
            foreach (ValueDescriptions item in conditionalFields)
                RecordLevelTester.AddTestConditionalFieldPresent(this, item.FieldNumber, item.Mnemonic, data.FieldNumber, data.Mnemonic, true, false);

            TestConditionalAbc();
        }

        /// <summary>
        /// THPS/TVPS and SHPS/SVPS are each checked as a pair against the SLC scale-unit value.
        /// Subclasses can override this to change or drop the pairs.
        /// </summary>
        protected virtual void SlcConditionals()
        {
            FieldLevelTester.ConditionalSlc(this, new Info_XX_008_SLC_2011(RecordType), new Info_XX_009_THPS_2011(RecordType), new Info_XX_010_TVPS_2011(RecordType));
            FieldLevelTester.ConditionalSlc(this, new Info_XX_008_SLC_2011(RecordType), new Info_XX_016_SHPS_2011(RecordType), new Info_XX_017_SVPS_2011(RecordType));
        }

        /// <summary>
        /// Ties the image data in field 999 to the field 18 description; subclasses can override
        /// this.
        /// </summary>
        protected virtual void TestConditionalAbc()
        {
            RecordLevelTester.AddTestsImageCondCodeDependent(this,
                                                         new Info_XX_999_DATA_2011(RecordType, ShortDesc), new Info_XX_018_ABC_2011(RecordType));

        }

        /// <summary>
        /// Fields 1 to 5 and field 13 must be present. The same list is used as the once-only list
        /// in FieldOccurrences, so both must change together.
        /// </summary>
        protected virtual void MandatoryFields()
        {
            List<uint> mandatoryFieldNos = ListUtilities.GetListFromRange((uint)1, 5);
            mandatoryFieldNos.Add(13);

            RecordLevelTester.MandatoryFieldsPresent(this, mandatoryFieldNos, "");
        }

        /// <summary>
        /// Every field number Refine accepts should fall into exactly one of the three lists.
        /// Numbers in no list, such as the user-defined range 200 to 900, are not checked for
        /// occurrence count here.
        /// </summary>
        protected virtual void FieldOccurrences()
        {
            List<uint> optionalFieldNos = ListUtilities.GetListFromRange((uint)1, 5);
            optionalFieldNos.Add(13);

            // These ranges match the Reserved branches in Refine. Keep them in step when the field
            // map changes.
            List<uint> noOccurrences = new List<uint> { 14, 15, 19 };
            noOccurrences.AddRange(ListUtilities.GetListFromRange((uint)21, 23));
            noOccurrences.AddRange(ListUtilities.GetListFromRange((uint)25, 29));
            noOccurrences.AddRange(ListUtilities.GetListFromRange((uint)31, 199));
            noOccurrences.Add(901);
            noOccurrences.AddRange(ListUtilities.GetListFromRange((uint)905, 992));
            noOccurrences.Add(994);

            // Fields 6 to 12, 16 to 18, 20, 24, 30, 902 to 904, 993 and 995 to 999 go in this
            // list.
            List<uint> multipleOccurrences = ListUtilities.GetListFromRange((uint)6, 12);
            multipleOccurrences.AddRange(ListUtilities.GetListFromRange((uint)16, 18));
            multipleOccurrences.Add(20);
            multipleOccurrences.Add(24);
            multipleOccurrences.Add(30);
            multipleOccurrences.AddRange(ListUtilities.GetListFromRange((uint)902, 904));
            multipleOccurrences.Add(993);
            multipleOccurrences.AddRange(ListUtilities.GetListFromRange((uint)995, 999));

            RecordLevelTester.FieldOccurrences(this, noOccurrences, optionalFieldNos, multipleOccurrences, "");

        }

        /// <summary>
        /// Each call compares one image feature with the field whose number is given, using the
        /// image in field 999. Subclasses can override this to change the pairings.
        /// </summary>
        protected virtual void AddImageMetaDataTests()
        {
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.Width, 6, 999);
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.Height, 7, 999);   
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.ScaleUnits, 8, 999);
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.HorizontalDensityUnits, 9, 999);    //Tag 009
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.VerticalDensityUnits, 10, 999);   //Tag 010
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.CompressionAlgorithm, 11, 999);
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.BitDepth, 12, 999);
        }

    }
}
