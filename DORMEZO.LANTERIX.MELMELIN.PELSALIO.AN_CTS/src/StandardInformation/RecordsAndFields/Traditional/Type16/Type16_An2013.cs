/*
 * Describes one revision of the Type-16 record for the record tests. Refine turns each generic
 * tagged field read from the record into the typed field, or value wrapper, that belongs to its
 * field number. FieldOccurrences sorts the field numbers into mandatory, conditional and optional
 * lists for the record-level occurrence check. AddImageMetaDataTests links header fields 6 to 13
 * to properties of the image carried in field 999. The XmlInclude list names the concrete types
 * Refine creates, so they can be serialized where only a base type is declared.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type16;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type16.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type16
{
    /// <summary>
    /// XmlSerializer only writes derived types it has been told about, so the field classes and
    /// information-item descriptions that Refine creates are listed here; a new type returned from
    /// Refine needs its own entry.
    /// </summary>
    [XmlInclude(typeof(Info_XX_020_COM_2011))]
    [XmlInclude(typeof(Info_XX_002_IDC_2011))]
    [XmlInclude(typeof(Info_16_003_UDI_2011))]
    [XmlInclude(typeof(Info_XX_004_SRC_2011))]
    [XmlInclude(typeof(Field_XX_005_An2011))]
    [XmlInclude(typeof(Info_XX_006_HLL_2011))]
    [XmlInclude(typeof(Info_XX_007_VLL_2011))]
    [XmlInclude(typeof(Info_XX_008_SLC_2011))]
    [XmlInclude(typeof(Info_XX_009_THPS_2011))]
    [XmlInclude(typeof(Info_XX_010_TVPS_2011))]
    [XmlInclude(typeof(Info_16_011_CGA_2011))]
    [XmlInclude(typeof(Info_16_012_BPX_2011))]
    [XmlInclude(typeof(Info_XX_YYY_CSP_2011))]
    [XmlInclude(typeof(Info_XX_016_SHPS_2011))]
    [XmlInclude(typeof(Info_XX_017_SVPS_2011))]
    [XmlInclude(typeof(Info_XX_001_LEN_2013))]
    [XmlInclude(typeof(Field_16_024_An2011))]
    [XmlInclude(typeof(Info_XX_030_DMM_2011))]
    [XmlInclude(typeof(Field_XX_902_ANN_An2013))]
    [XmlInclude(typeof(Field_XX_903_An2011))]
    [XmlInclude(typeof(Field_XX_904_An2011))]
    [XmlInclude(typeof(Info_XX_993_SAN_2011))]
    [XmlInclude(typeof(Field_XX_995_An2011))]
    [XmlInclude(typeof(Info_XX_996_HAS_2011))]
    [XmlInclude(typeof(Field_XX_997_An2011))]
    [XmlInclude(typeof(Field_XX_998_An2011))]
    [XmlInclude(typeof(Info_16_999_DATA_2011))]
    [XmlInclude(typeof(Reserved))]
    [XmlInclude(typeof(UserDefinedTaggedField))]
    public class Type16_An2013 : Type16
    {
        #region Constructors
        /// <summary>
        /// Parameterless constructor, which XmlSerializer needs in order to rebuild the record when
        /// reading it back.
        /// </summary>
        public Type16_An2013()
            : base()
        {
        }
        /// <summary>
        /// Hands the raw record bytes to the Type16 base constructor; this class adds no work of
        /// its own to that step.
        /// </summary>
        public Type16_An2013(byte[] input)
            : base(input)
        {
        }
        #endregion Constructors

        #region Methods
        #region Public
        /// <summary>
        /// Maps a field by its number alone, through a chain of range checks covering 1 to 999, for
        /// example 5 becomes a Field_XX_005_An2011 labelled "UTD", 150 falls in 31..199 and becomes
        /// Reserved, and 250 falls in 200..900 and becomes a UserDefinedTaggedField.
        /// </summary>
        public override TaggedField Refine(TaggedField field)
        {
            // A null input still yields a non-null result, an UndefinedTaggedField built without a
            // source field.
            if (field == null)
                return new UndefinedTaggedField();

            // Every branch below assigns ret once, including the final else, so it is definitely
            // assigned at the return.
            TaggedField ret;
            // Most numbers get a ValueTaggedField wrapping an Info description, some of which take
            // RecordType; 5, 24, 902 to 904 and 995 to 998 get dedicated field classes instead.
            if (field.FieldNumber == 1)
                ret = new ValueTaggedField(field, new Info_XX_001_LEN_2013(RecordType));
            else if (field.FieldNumber == 2)
                ret = new ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordType));
            else if (field.FieldNumber == 3)
                ret = new ValueTaggedField(field, new Info_16_003_UDI_2011());
            else if (field.FieldNumber == 4)
                ret = new ValueTaggedField(field, new Info_XX_004_SRC_2011(RecordType));
            else if (field.FieldNumber == 5)
                ret = new Field_XX_005_An2011(field, "UTD", "User-Defined Testing Date");
            else if (field.FieldNumber == 6)
                ret = new ValueTaggedField(field, new Info_XX_006_HLL_2011(RecordType));
            else if (field.FieldNumber == 7)
                ret = new ValueTaggedField(field, new Info_XX_007_VLL_2011(RecordType));
            else if (field.FieldNumber == 8)
                ret = new ValueTaggedField(field, new Info_XX_008_SLC_2011(RecordType));
            else if (field.FieldNumber == 9)
                ret = new ValueTaggedField(field, new Info_XX_009_THPS_2011(RecordType));
            else if (field.FieldNumber == 10)
                ret = new ValueTaggedField(field, new Info_XX_010_TVPS_2011(RecordType));
            else if (field.FieldNumber == 11)
                ret = new ValueTaggedField(field, new Info_16_011_CGA_2011());
            else if (field.FieldNumber == 12)
                ret = new ValueTaggedField(field, new Info_16_012_BPX_2011());
            else if (field.FieldNumber == 13)
                ret = new ValueTaggedField(field, new Info_XX_YYY_CSP_2011(RecordType,13,eCondition.Mandatory));
            else if (field.FieldNumber >= 14 && field.FieldNumber <= 15)
                ret = new Reserved(field);
            else if (field.FieldNumber == 16)
                ret = new ValueTaggedField(field, new Info_XX_016_SHPS_2011(RecordType));
            else if (field.FieldNumber == 17)
                ret = new ValueTaggedField(field, new Info_XX_017_SVPS_2011(RecordType));
            else if (field.FieldNumber >= 18 && field.FieldNumber <= 19)
                ret = new Reserved(field);
            else if (field.FieldNumber == 20)
                ret = new ValueTaggedField(field, new Info_XX_020_COM_2011(RecordType));
            else if (field.FieldNumber >= 21 && field.FieldNumber <= 23)
                ret = new Reserved(field);
            else if (field.FieldNumber == 24)
                ret = new Field_16_024_An2011(field);
            else if (field.FieldNumber >= 25 && field.FieldNumber <= 29)
                ret = new Reserved(field);
            else if (field.FieldNumber == 30)
                ret = new ValueTaggedField(field, new Info_XX_030_DMM_2011(RecordType));
            else if (field.FieldNumber >= 31 && field.FieldNumber <= 199)
                ret = new Reserved(field);
            else if (field.FieldNumber >= 200 && field.FieldNumber <= 900)
                ret = new UserDefinedTaggedField(field);
            else if (field.FieldNumber == 901)
                ret = new Reserved(field);
            else if (field.FieldNumber == 902)
                ret = new Field_XX_902_ANN_An2013(field);
            else if (field.FieldNumber == 903)
                ret = new Field_XX_903_An2011(field);
            else if (field.FieldNumber == 904)
                ret = new Field_XX_904_An2011(field);
            else if (field.FieldNumber >= 905 && field.FieldNumber <= 992)
                ret = new Reserved(field);
            else if (field.FieldNumber == 993)
                ret = new ValueTaggedField(field, new Info_XX_993_SAN_2011(RecordType));
            else if (field.FieldNumber == 994)
                ret = new Reserved(field);
            else if (field.FieldNumber == 995)
                ret = new Field_XX_995_An2011(field);
            else if (field.FieldNumber == 996)
                ret = new ValueTaggedField(field, new Info_XX_996_HAS_2011(RecordType));
            else if (field.FieldNumber == 997)
                ret = new Field_XX_997_An2011(field);
            else if (field.FieldNumber == 998)
                ret = new Field_XX_998_An2011(field);
            else if (field.FieldNumber == 999)
                ret = new ValueTaggedField(field, new Info_16_999_DATA_2011());
            else
                ret = new UndefinedTaggedField(field);

            // Numbers matched by no branch, such as 0 or anything above 999, arrive here as
            // UndefinedTaggedField with the source field passed in, unlike the null case.
            return ret;
        }
        #endregion Public
        #region Protected
        /// <summary>
        /// Registers one image-metadata test per header field, each naming field 999 as the image
        /// source and sharing the label "Value-Dependent-Image".
        /// </summary>
        protected override void AddImageMetaDataTests()
        {
            // Field 6 is checked against the width of the image in field 999; the calls below
            // follow the same pattern for fields 7 to 13.
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.Width, 6, 999, false, "Value-Dependent-Image");
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.Height, 7, 999, false, "Value-Dependent-Image");
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.ScaleUnits, 8, 999, false, "Value-Dependent-Image");
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.HorizontalDensityUnits, 9, 999, false, "Value-Dependent-Image");
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.VerticalDensityUnits, 10, 999, false, "Value-Dependent-Image");
            // Field 11 is checked against the compression algorithm found in the image.
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.CompressionAlgorithm, 11, 999, false, "Value-Dependent-Image");
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.BitDepth, 12, 999, false, "Value-Dependent-Image");
            // Field 13 is checked against the image's color type, the last of the eight header
            // fields tied to the image.
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.ColorType, 13, 999, false, "Value-Dependent-Image");
        }
        /// <summary>
        /// Builds three lists of field numbers and passes them to the record-level occurrence test;
        /// the tester is cast to RecordLevelTests_An2013, so any other tester type causes an
        /// InvalidCastException here. Numbers 200 to 900, which Refine treats as user-defined,
        /// appear in none of the three lists.
        /// </summary>
        protected override void FieldOccurrences()
        {
            // Mandatory fields are 1 through 12 together with 999.
            List<uint> MandatoryFields = ListUtilities.GetListFromRange(1, 12);
            MandatoryFields.Add(999);
            // The optional numbers repeat the Reserved branches of Refine: 14 and 15, 18 and 19,
            // 21 to 23, and the wider ranges added below.
            List<uint> OptionalFields = new List<uint>() { 14, 15, 18, 19, 21, 22, 23 };
            OptionalFields.AddRange(ListUtilities.GetListFromRange(25, 29));
            // The largest Reserved range, 31 to 199, is added in one step.
            OptionalFields.AddRange(ListUtilities.GetListFromRange(31, 199));
            OptionalFields.Add(901);
            OptionalFields.AddRange(ListUtilities.GetListFromRange(905, 992));
            OptionalFields.Add(994);
            // Conditional fields are those Refine gives specific types outside the mandatory set:
            // 13, 16, 17, 20, 24, 30, 902 to 904, 993 and 995 to 998.
            List<uint> ConditionalFields = new List<uint>() { 13, 16, 17, 20, 24, 30 };
            ConditionalFields.AddRange(ListUtilities.GetListFromRange(902, 904));
            ConditionalFields.Add(993);
            ConditionalFields.AddRange(ListUtilities.GetListFromRange(995, 998));

            ((RecordLevelTests_An2013)TraditionalCts.RecordLevelTester).FieldOccurrencesDetailed(this, MandatoryFields, ConditionalFields, OptionalFields, null, null, null, "");
        }
        /// <summary>
        /// Overridden with an empty body, so a call on this record type runs no code.
        /// </summary>
        protected override void MandatoryFields()
        {
        }
        #endregion Protected
        #endregion
    }
}
