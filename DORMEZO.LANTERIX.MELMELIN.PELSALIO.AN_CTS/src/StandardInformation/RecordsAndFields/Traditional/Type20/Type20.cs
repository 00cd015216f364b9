/*
 * Builds a record of type 20 from tagged fields and runs the checks that need only this one
 * record. Refine is called with each raw tagged field and picks a typed wrapper by field number.
 * It either attaches a value description, uses a dedicated field class, or falls back to a
 * reserved, user-defined or undefined placeholder. Test runs the base checks and then a fixed
 * series of record-level and field-level checks. Several steps of that series are virtual methods,
 * so a derived record can replace one rule without rewriting the series.
 */
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type20;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type20.Fields;



namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type20
{
    // These attributes register the field and value-description classes with XmlSerializer, so
    // objects held through a base-typed reference can be written and read back as their concrete
    // type.
    [XmlInclude(typeof(Field_20_005_An2011))]
    [XmlInclude(typeof(Field_20_014_An2011))]
    [XmlInclude(typeof(Field_20_015_An2011))]
    [XmlInclude(typeof(Field_20_016_An2011))]
    [XmlInclude(typeof(Field_20_019_An2011))]
    [XmlInclude(typeof(Field_XX_995_An2011))]
    [XmlInclude(typeof(UserDefinedTaggedField))]
    [XmlInclude(typeof(Info_XX_001_LEN_2011))]
    [XmlInclude(typeof(Info_XX_002_IDC_2011))]
    [XmlInclude(typeof(Info_20_003_CAR_2011))]
    [XmlInclude(typeof(Info_XX_004_SRC_2011))]
    [XmlInclude(typeof(Info_XX_006_HLL_2011))]
    [XmlInclude(typeof(Info_XX_007_VLL_2011))]
    [XmlInclude(typeof(Info_XX_008_SLC_2011))]
    [XmlInclude(typeof(Info_XX_009_THPS_2011))]
    [XmlInclude(typeof(Info_XX_010_TVPS_2011))]
    [XmlInclude(typeof(Info_XX_011_CGA_2011))]
    [XmlInclude(typeof(Info_XX_012_BPX_2011))]
    [XmlInclude(typeof(Info_XX_YYY_CSP_2011))]
    [XmlInclude(typeof(Info_20_017_SHPS_2011))]
    [XmlInclude(typeof(Info_20_018_SVPS_2011))]
    [XmlInclude(typeof(Info_XX_020_COM_2011))]
    [XmlInclude(typeof(Info_20_021_SRN_2011))]
    [XmlInclude(typeof(Field_XX_902_ANN_An2011))]
    [XmlInclude(typeof(Field_XX_903_An2011))]
    [XmlInclude(typeof(Field_XX_904_An2011))]
    [XmlInclude(typeof(Info_XX_993_SAN_2011))]
    [XmlInclude(typeof(Info_20_994_EFR_2011))]
    [XmlInclude(typeof(Info_XX_996_HAS_2011))]
    [XmlInclude(typeof(Field_XX_998_An2011))]
    [XmlInclude(typeof(Info_XX_999_DATA_2011))]
    [XmlInclude(typeof(Reserved))]
    public class Type20:TaggedRecord
    {
        // Passed to the field 999 description both in Refine and in Test, so the refined field and
        // the tests build that description the same way.
        private const string ShortDesc = "Source Representation Data";
        
        // XmlSerializer needs this parameterless constructor to create the record before filling
        // it during deserialization.
        public Type20()
        {
            Description = "Source representation";
            // Both type properties are set to 20 here, before any field is refined, because Refine
            // passes RecordType into the shared descriptions.
            RecordType = RecordTypeNumber = 20;
        }

        // Chaining to this() makes the description and record type be set before Data is assigned.
        public Type20(byte[] input) : this()
        {
            Data = input;
        }

        // Maps a generic tagged field to its typed form with a chain of number comparisons. For
        // example, 5 gets its dedicated field class, 50 becomes Reserved, 250 becomes user-defined
        // and 1000 falls through to undefined.
        public override TaggedField Refine(TaggedField field)
        {
            // A null field still yields an object, an undefined field with no source field, so
            // callers get no null back.
            if (field == null) return new UndefinedTaggedField();

            TaggedField retVal;

            if ((field).FieldNumber == 1)
            {
                // Descriptions named with XX take the record type because they are shared across
                // record types; those named with 20 take no argument.
                retVal = new ValueTaggedField(field, new Info_XX_001_LEN_2011(RecordType));
            }
            else if ((field).FieldNumber == 2)
            {
                retVal = new ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordType));
            }
            else if ((field).FieldNumber == 3)
            {
                retVal = new ValueTaggedField(field, new Info_20_003_CAR_2011());
            }
            else if ((field).FieldNumber == 4)
            {
                retVal = new ValueTaggedField(field, new Info_XX_004_SRC_2011(RecordType));
            }
            else if ((field).FieldNumber == 5)
            {
                retVal = new Field_20_005_An2011(field);
            }
            else if ((field).FieldNumber == 6)
            {
                retVal = new ValueTaggedField(field, new Info_XX_006_HLL_2011(RecordType));
            }
            else if ((field).FieldNumber == 7)
            {
                retVal = new ValueTaggedField(field, new Info_XX_007_VLL_2011(RecordType));
            }
            else if ((field).FieldNumber == 8)
            {
                retVal = new ValueTaggedField(field, new Info_XX_008_SLC_2011(RecordType));
            }
            else if ((field).FieldNumber == 9)
            {
                retVal = new ValueTaggedField(field, new Info_XX_009_THPS_2011(RecordType));
            }
            else if ((field).FieldNumber == 10)
            {
                retVal = new ValueTaggedField(field, new Info_XX_010_TVPS_2011(RecordType));
            }
            else if ((field).FieldNumber == 11)
            {
                retVal = new ValueTaggedField(field, new Info_XX_011_CGA_2011(RecordType));
            }
            else if ((field).FieldNumber == 12)
            {
                retVal = new ValueTaggedField(field, new Info_XX_012_BPX_2011(RecordType));
            }
            else if ((field).FieldNumber == 13)
            {
                // Field 13 uses a generic description, so its field number and Mandatory condition
                // are passed in explicitly rather than built into the class.
                retVal = new ValueTaggedField(field, new Info_XX_YYY_CSP_2011(RecordType, 13, eCondition.Mandatory));
            }
            else if ((field).FieldNumber == 14)
            {
                retVal = new Field_20_014_An2011(field);
            }
            else if ((field).FieldNumber == 15)
            {
                retVal = new Field_20_015_An2011(field);
            }
            else if ((field).FieldNumber == 16)
            {
                retVal = new Field_20_016_An2011(field);
            }
            else if ((field).FieldNumber == 17)
            {
                retVal = new ValueTaggedField(field, new Info_20_017_SHPS_2011());
            }
            else if ((field).FieldNumber == 18)
            {
                retVal = new ValueTaggedField(field, new Info_20_018_SVPS_2011());
            }
            else if ((field).FieldNumber == 19)
            {
                retVal = new Field_20_019_An2011(field);
            }
            else if ((field).FieldNumber == 20)
            {
                retVal = new ValueTaggedField(field, new Info_XX_020_COM_2011(RecordType));
            }
            else if ((field).FieldNumber == 21)
            {
                retVal = new ValueTaggedField(field, new Info_20_021_SRN_2011());
            }
            else if ((field).FieldNumber >= 22 && (field).FieldNumber <= 99)
            {
                // Numbers 22 to 99 have no meaning in this record and are kept only as reserved
                // fields; FieldOccurrences lists the same range as disallowed.
                retVal = new Reserved( field);
            }
            else if ((field).FieldNumber >= 100 && (field).FieldNumber <= 900)
            {
                // Any number from 100 to 900 inclusive is kept as a user-defined field with no
                // further interpretation.
                retVal = new UserDefinedTaggedField(field);
            }
            else if ((field).FieldNumber == 901)
            {
                retVal = new Reserved(field);
            }
            else if ((field).FieldNumber == 902)
            {
                retVal = new Field_XX_902_ANN_An2011(field);
            }
            else if ((field).FieldNumber == 903)
            {
                retVal = new Field_XX_903_An2011(field);
            }
            else if ((field).FieldNumber == 904)
            {
                retVal = new Field_XX_904_An2011(field);
            }            
            else if ((field).FieldNumber >= 905 && (field).FieldNumber <= 992)
            {
                // Numbers 905 to 992 sit between the annotation-style fields and 993, and are
                // treated like 901 and 997.
                retVal = new Reserved(field);
            }
            else if ((field).FieldNumber == 993)
            {
                retVal = new ValueTaggedField(field, new Info_XX_993_SAN_2011(RecordType));
            }
            else if ((field).FieldNumber == 994)
            {
                retVal = new ValueTaggedField(field, new Info_20_994_EFR_2011());
            }
            else if ((field).FieldNumber == 995)
            {
                retVal = new Field_XX_995_An2011(field);
            }
            else if ((field).FieldNumber == 996)
            {
                retVal = new ValueTaggedField(field, new Info_XX_996_HAS_2011(RecordType));
            }
            else if ((field).FieldNumber == 997)
            {
                retVal = new Reserved(field);
            }
            else if ((field).FieldNumber == 998)
            {
                retVal = new Field_XX_998_An2011(field);
            }
            else if ((field).FieldNumber == 999)
            {
                retVal = new ValueTaggedField(field, new Info_XX_999_DATA_2011(RecordType, ShortDesc));
            }
            else
            {
                // Reached for 0 and for every number above 999, which match none of the ranges
                // above.
                retVal = new UndefinedTaggedField(field);
            }
            return retVal;
        }

        /// <summary>
        /// Generate all tests that can be performed on a record using only CTS, not requiring any comparison to other records.
        /// Test results are stored in the Results within this record.
        /// </summary>
        public override void Test()
        {
            // Base checks run first, then each step below adds its own tests to this record.
            base.Test();

            MandatoryFields();

            FieldOccurrences();

            // Compares the value in field 001 with the actual record length.
            RecordLevelTester.AddTestTaggedRecordHeaderEqLength(this, "Field001EqualsRecordLength");

            // Requires field 999, when present, to be the last field of the record.
            FieldLevelTester.Field999Last(this);
            AddImageMetaDataTests();
            AddTest_HpoVpoConstrainedValues();
            // Compares the 009/010 values with the 017/018 values taken from the same record; the
            // last argument is the same true flag used by the calls below.
            RecordLevelTester.AddTestTransResLteScanRes(this, new Info_XX_009_THPS_2011(RecordType), new Info_XX_010_TVPS_2011(RecordType), new Info_20_017_SHPS_2011(), new Info_20_018_SVPS_2011(), true);
            RecordLevelTester.AddTestTransResMigration(this, null, string.Empty, true);
            // The 017/018 pair is checked against a range, with 500 passed as the range value.
            RecordLevelTester.AddTestScanResRange(this, new Info_20_017_SHPS_2011(), new Info_20_018_SVPS_2011(), 500, null, string.Empty, true);
            RecordLevelTester.CgaValueDependent_FrictionRidgeNoType13(this, new Info_XX_011_CGA_2011(RecordType), null, true);
            // Ties field 996 to the contents described by the 999 data description.
            RecordLevelTester.AddTestIsHashOfData(this, new Info_XX_999_DATA_2011(RecordType, ShortDesc));
            SlcConditionals();
            
            // Fields 6 through 13 are each paired with field 999 below. Only FieldNumber and
            // Mnemonic are read from these descriptions, which is why most are built here without
            // the record type.
            ValueDescriptions[] valueDescriptions = new ValueDescriptions[]{new Info_XX_006_HLL_2011(),
                                                                            new Info_XX_007_VLL_2011(),
                                                                            new Info_XX_008_SLC_2011(),
                                                                            new Info_XX_009_THPS_2011(),
                                                                            new Info_XX_010_TVPS_2011(),
                                                                            new Info_XX_011_CGA_2011(),
                                                                            new Info_XX_012_BPX_2011(),
                                                                            new Info_XX_YYY_CSP_2011(RecordType, 13, eCondition.Mandatory)
            };
            // Fields 17 and 18 get the same pairing with 999, but they are passed false instead of
            // true as the first flag.
            ValueDescriptions[] valueDescriptions1 = new ValueDescriptions[]{new Info_20_017_SHPS_2011(),
                                                                             new Info_20_018_SVPS_2011()
            };
            
            Info_XX_999_DATA_2011 dataInfo = new Info_XX_999_DATA_2011(RecordType, ShortDesc);

            foreach (ValueDescriptions valueDescription in valueDescriptions.ToList())
            {
                ValueDescriptions info1 = valueDescription;
                // Each iteration adds one conditional-presence test linking this field to field
                // 999.
                RecordLevelTester.AddTestConditionalFieldPresent(this, info1.FieldNumber, info1.Mnemonic, dataInfo.FieldNumber, dataInfo.Mnemonic, true, false);
            }

            foreach (ValueDescriptions v in valueDescriptions1.ToList())
            {
                ValueDescriptions info1 = v;
                RecordLevelTester.AddTestConditionalFieldPresent(this, info1.FieldNumber, info1.Mnemonic, dataInfo.FieldNumber, dataInfo.Mnemonic, false, false);
            }

            // Runs after the presence tests, adding the rule that ties field 19 to values in field
            // 14.
            AddTest_20_019_TIX_Dependent();

            // Added last: field 999 and field 994 are tested as an exclusive pair.
            AddTest_20_999_or_994();
        }

        // Each call compares one header field (6 through 13) with the matching feature read from
        // the image in field 999. All use the same "Matches Image Metadata" label.
        protected virtual void AddImageMetaDataTests()
        {
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.Width, 6, 999, false, "Matches Image Metadata");
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.Height, 7, 999, false, "Matches Image Metadata");
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.ScaleUnits, 8, 999, false, "Matches Image Metadata");
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.HorizontalDensityUnits, 9, 999, false, "Matches Image Metadata");
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.VerticalDensityUnits, 10, 999, false, "Matches Image Metadata");
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.CompressionAlgorithm, 11, 999, false, "Matches Image Metadata");
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.BitDepth, 12, 999, false, "Matches Image Metadata");
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.ColorType, 13, 999, false, "Matches Image Metadata");
            // Checks the length of the data in 999 against what fields 11, 6 and 7 imply for
            // uncompressed data.
            FieldLevelTester.ImageDataUncompressedLength(this, 11, 6, 7, 999);
        }

        // Reads the first information item of the first occurrence of field 14. If that value is
        // in one of the listed ranges, field 19 (TIX) must be present. For example, a value of "8"
        // requires field 19, while "11" lies between the two ranges and does not.
        protected virtual void AddTest_20_019_TIX_Dependent()
        {
            Info_20_014_AQT_2011 info1 = new Info_20_014_AQT_2011();
            TaggedField field = this.GetFirstOccurrenceByNumber<TaggedField>(14);
            List<IHasValueDescription> sourceItems = SubFieldUtilities.GetInformationItemsAt<IHasValueDescription>(field, 0);
            // The two ranges are built as strings because MemberOf compares the item's text, not a
            // number.
            List<string> intersetedValues = ListUtilities.GetStringListFromRange(7, 10);
            intersetedValues.AddRange(ListUtilities.GetStringListFromRange(12, 29));
            MemberOf test = new MemberOf( intersetedValues, false);

            
            RecordLevelTester.AddTestCondValueConstraintThenFieldPresent(this,sourceItems, info1, test, 19, "TIX", false, false, true);
        }
        // Exactly one of field 999 and field 994 must be present; having both or neither fails
        // this test.
        protected virtual void AddTest_20_999_or_994()
        {
            Info_20_994_EFR_2011 info1 = new Info_20_994_EFR_2011();
            Info_XX_999_DATA_2011 dataInfo = new Info_XX_999_DATA_2011(RecordType, ShortDesc);
            RecordLevelTester.AddTestConditionalFieldPresentXor(this, dataInfo.FieldNumber, dataInfo.Mnemonic, info1.FieldNumber, info1.Mnemonic);
        }

        // Applies the HPO/VPO value constraint to field 16 with the value "0".
        protected virtual void AddTest_HpoVpoConstrainedValues()
        {
            RecordLevelTester.AddTest_ValuesHpoVpo(this, new List<uint>{16}, "0");
        }

        // Sorts field numbers into three groups: required fields, fields that must not appear, and
        // fields allowed at most once. The disallowed group matches the numbers that Refine turns
        // into Reserved, so the two must be changed together.
        protected virtual void FieldOccurrences()
        {
            // Fields 1 to 4, 14, 15 and 21 make up the same list that MandatoryFields requires.
            List<uint> allowedFields = ListUtilities.GetListFromRange(1, 4);
            allowedFields.Add(14);
            allowedFields.Add(15);
            allowedFields.Add(21);
            List<uint> disallowedFields = ListUtilities.GetListFromRange(22, 99);
            disallowedFields.Add(901);
            disallowedFields.AddRange(ListUtilities.GetListFromRange(905, 992));
            disallowedFields.Add(997);
            // Every other defined field from 5 to 20, 902 to 904 and 993 to 999 may occur zero or
            // one time; numbers 100 to 900 appear in no list.
            List<uint> zeroOrOneFields = ListUtilities.GetListFromRange(5, 13);
            zeroOrOneFields.AddRange(ListUtilities.GetListFromRange(16, 20));
            zeroOrOneFields.AddRange(ListUtilities.GetListFromRange(902, 904));
            zeroOrOneFields.AddRange(ListUtilities.GetListFromRange(993, 996));
            zeroOrOneFields.Add(998);
            zeroOrOneFields.Add(999);
            RecordLevelTester.FieldOccurrences(this, disallowedFields, allowedFields, zeroOrOneFields, string.Empty);
        }

        protected virtual void FieldsNotPresent()
        {
            Results.Add(RecordLevelTester.CommonFieldNotPresent(TaggedFields, 997, string.Format("Type{0}-Field997NotPresent", RecordType)));
        }

        // Must stay in step with the allowed list in FieldOccurrences, which names the same
        // fields.
        protected virtual void MandatoryFields()
        {
            List<uint> mandatoryFields = ListUtilities.GetListFromRange(1, 4);
            mandatoryFields.Add(14);
            mandatoryFields.Add(15);
            mandatoryFields.Add(21);

            RecordLevelTester.MandatoryFieldsPresent(this, mandatoryFields, string.Empty);
        }

        // The same scale-unit rule for field 008 is checked twice: once against the 009/010 pair
        // and once against the 017/018 pair.
        protected virtual void SlcConditionals()
        {
            FieldLevelTester.ConditionalSlc(this, new Info_XX_008_SLC_2011(RecordType), new Info_XX_009_THPS_2011(RecordType), new Info_XX_010_TVPS_2011(RecordType));
            FieldLevelTester.ConditionalSlc(this, new Info_XX_008_SLC_2011(RecordType), new Info_20_017_SHPS_2011(), new Info_20_018_SVPS_2011());
        }
    }
}
