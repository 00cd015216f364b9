/*
 * Represents a Type-16 record under the 2013 rules. Refine turns each raw tagged field into a
 * typed wrapper, a reserved marker, a user-defined field or an InvalidFormat, chosen by field
 * number and record type. FieldOccurrences passes lists of mandatory, optional and prohibited
 * field numbers to the 2013 record-level tester. AddImageMetaDataTests registers checks that
 * fields 6 through 13 agree with the metadata of the image carried in field 999. The XmlInclude
 * attributes let XmlSerializer handle the concrete field types these members produce.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type16
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type16.Fields;
    using Classes.Traditional.Tagged;
    using Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using StandardInformation.ValueDescriptions;
    using StandardInformation.ValueDescriptions.FieldDescriptions.Common;
    using StandardInformation.ValueDescriptions.FieldDescriptions.Type16;
    using Tests.Traditional;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
    using System.Collections.Generic;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type16;
    using System.Xml.Serialization;

    /// <summary>
    /// XmlSerializer only accepts derived types it has been told about, so the concrete field
    /// classes that Refine creates are registered here. A new type added to Refine and not
    /// registered anywhere makes serialization of a record holding it throw.
    /// </summary>
    [XmlInclude(typeof(Info_XX_004_SRC_2011))]
    [XmlInclude(typeof(Info_XX_020_COM_2011))]
    [XmlInclude(typeof(Field_16_024_An2011))]
    [XmlInclude(typeof(Info_XX_001_LEN_2013))]
    [XmlInclude(typeof(InvalidFormat))]
    [XmlInclude(typeof(Info_16_003_UDI_2011))]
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
    [XmlInclude(typeof(Info_XX_002_IDC_2011))]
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
        /// XmlSerializer needs a public parameterless constructor to rebuild the record during
        /// deserialization.
        /// </summary>
        public Type16_An2013() { }
        /// <summary>
        /// The raw record bytes go unchanged to the Type16 base constructor, which does all of the
        /// parsing.
        /// </summary>
        public Type16_An2013(byte[] input)
            : base(input)
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// The result is the input itself, a new typed wrapper around it, or a new InvalidFormat
        /// that lists why the field could not be typed.
        /// </summary>
        public override TaggedField Refine(TaggedField field)
        {
            // A field already marked invalid is returned as it is, so its recorded reasons are
            // kept and it is never wrapped again.
            if (field is InvalidFormat) { return field; }
            // This stays null only when no branch below matches. The branches cover field numbers
            // 1 through 999 without gaps, so that happens only for 0 or for numbers above 999.
            TaggedField refinedField = null;
            // Most numbers get a ValueTaggedField paired with an Info description built with
            // RecordType. Fields 3, 11, 12 and 999 use Type-16-specific descriptions that take no
            // argument. Fields 5, 24 and 902 to 998 get dedicated field classes, and field 5 is
            // given its mnemonic and name directly. The gaps between defined numbers become
            // Reserved, and 200 to 900 become UserDefinedTaggedField.
            if (field.FieldNumber == 1) { refinedField = new ValueTaggedField(field, new Info_XX_001_LEN_2013(RecordType)); }
            else if (field.FieldNumber == 2) { refinedField = new ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordType)); }
            else if (field.FieldNumber == 3) { refinedField = new ValueTaggedField(field, new Info_16_003_UDI_2011()); }
            else if (field.FieldNumber == 4) { refinedField = new ValueTaggedField(field, new Info_XX_004_SRC_2011(RecordType)); }
            else if (field.FieldNumber == 5) { refinedField = new Field_XX_005_An2011(field, "UTD", "User-Defined Testing Date"); }
            else if (field.FieldNumber == 6) { refinedField = new ValueTaggedField(field, new Info_XX_006_HLL_2011(RecordType)); }
            else if (field.FieldNumber == 7) { refinedField = new ValueTaggedField(field, new Info_XX_007_VLL_2011(RecordType)); }
            else if (field.FieldNumber == 8) { refinedField = new ValueTaggedField(field, new Info_XX_008_SLC_2011(RecordType)); }
            else if (field.FieldNumber == 9) { refinedField = new ValueTaggedField(field, new Info_XX_009_THPS_2011(RecordType)); }
            else if (field.FieldNumber == 10) { refinedField = new ValueTaggedField(field, new Info_XX_010_TVPS_2011(RecordType)); }
            else if (field.FieldNumber == 11) { refinedField = new ValueTaggedField(field, new Info_16_011_CGA_2011()); }
            else if (field.FieldNumber == 12) { refinedField = new ValueTaggedField(field, new Info_16_012_BPX_2011()); }
            else if (field.FieldNumber == 13) { refinedField = new ValueTaggedField(field, new Info_XX_YYY_CSP_2011(RecordType, 13, eCondition.Optional)); }
            else if (field.FieldNumber >= 14 && field.FieldNumber <= 15) { refinedField = new Reserved(field); }
            else if (field.FieldNumber == 16) { refinedField = new ValueTaggedField(field, new Info_XX_016_SHPS_2011(RecordType)); }
            else if (field.FieldNumber == 17) { refinedField = new ValueTaggedField(field, new Info_XX_017_SVPS_2011(RecordType)); }
            else if (field.FieldNumber >= 18 && field.FieldNumber <= 19) { refinedField = new Reserved(field); }
            else if (field.FieldNumber == 20) { refinedField = new ValueTaggedField(field, new Info_XX_020_COM_2011(RecordType)); }
            else if (field.FieldNumber >= 21 && field.FieldNumber <= 23) { refinedField = new Reserved(field); }
            else if (field.FieldNumber == 24) { refinedField = new Field_16_024_An2011(field); }
            else if (field.FieldNumber >= 25 && field.FieldNumber <= 29) { refinedField = new Reserved(field); }
            else if (field.FieldNumber == 30) { refinedField = new ValueTaggedField(field, new Info_XX_030_DMM_2011(RecordType)); }
            else if (field.FieldNumber >= 31 && field.FieldNumber <= 199) { refinedField = new Reserved(field); }
            else if (field.FieldNumber >= 200 && field.FieldNumber <= 900) { refinedField = new UserDefinedTaggedField(field); }
            else if (field.FieldNumber == 901) { refinedField = new Reserved(field); }
            else if (field.FieldNumber == 902) { refinedField = new Field_XX_902_ANN_An2013(field); }
            else if (field.FieldNumber == 903) { refinedField = new Field_XX_903_An2011(field); }
            else if (field.FieldNumber == 904) { refinedField = new Field_XX_904_An2011(field); }
            else if (field.FieldNumber >= 905 && field.FieldNumber <= 992) { refinedField = new Reserved(field); }
            else if (field.FieldNumber == 993) { refinedField = new ValueTaggedField(field, new Info_XX_993_SAN_2011(RecordType)); }
            else if (field.FieldNumber == 994) { refinedField = new Reserved(field); }
            else if (field.FieldNumber == 995) { refinedField = new Field_XX_995_An2011(field); }
            else if (field.FieldNumber == 996) { refinedField = new ValueTaggedField(field, new Info_XX_996_HAS_2011(RecordType)); }
            else if (field.FieldNumber == 997) { refinedField = new Field_XX_997_An2011(field); }
            else if (field.FieldNumber == 998) { refinedField = new Field_XX_998_An2011(field); }
            else if (field.FieldNumber == 999) { refinedField = new ValueTaggedField(field, new Info_16_999_DATA_2011()); }

            // The record type is checked only after the number mapping, so both failures can be
            // reported together. For example, 16.999 passes, 17.999 gets RecordTypeUndefined, and
            // 16.1000 gets FieldNumberUndefined.
            bool typeMatches = field.RecordType == 16;
            if (refinedField != null && typeMatches) { return refinedField; }

            // The InvalidFormat wraps the original field so that its number and content stay
            // available next to the reasons added below.
            InvalidFormat invalidField = new InvalidFormat(field);
            if (!typeMatches) { invalidField.InvalidTypes.Add(eInvalidType.RecordTypeUndefined); }
            if (refinedField == null) { invalidField.InvalidTypes.Add(eInvalidType.FieldNumberUndefined); }

            return invalidField;
        }
        /// <summary>
        /// The empty body replaces the base mandatory-field step with nothing. Mandatory numbers
        /// are supplied through FieldOccurrences instead.
        /// </summary>
        protected override void MandatoryFields() { }

        /// <summary>
        /// Overrides Base FieldOccurrences to Apply Testing Based On 2013 Standard
        /// </summary>
        protected override void FieldOccurrences()
        {
            // The field numbers returned by GetListFromRange for 1 and 12, together with 999, are
            // the fields that must all be present.
            List<uint> andMandatoryFields = ListUtilities.GetListFromRange(1, 12);
            andMandatoryFields.Add(999);
            // The prohibited numbers match the ranges that Refine maps to Reserved: 14–15, 18–19,
            // 21–23, 25–29, 31–199, 901, 905–992 and 994.
            List<uint> andProhibitedFields = new List<uint>() { 14, 15, 18, 19, 21, 22, 23 };
            andProhibitedFields.AddRange(ListUtilities.GetListFromRange(25, 29));
            andProhibitedFields.AddRange(ListUtilities.GetListFromRange(31, 199));
            andProhibitedFields.Add(901);
            andProhibitedFields.AddRange(ListUtilities.GetListFromRange(905, 992));
            andProhibitedFields.Add(994);
            // The optional numbers are the remaining defined fields that are not mandatory. The
            // user-defined range 200–900 appears in none of the three lists.
            List<uint> orListFields1 = new List<uint>() { 13, 16, 17, 20, 24, 30 };
            orListFields1.AddRange(ListUtilities.GetListFromRange(902, 904));
            orListFields1.Add(993);
            // The cast requires TraditionalCts.RecordLevelTester to be a RecordLevelTests_An2013
            // or a subclass of it. Otherwise it throws InvalidCastException before any occurrence
            // test runs.
            orListFields1.AddRange(ListUtilities.GetListFromRange(995, 998));
            ((RecordLevelTests_An2013)TraditionalCts.RecordLevelTester).FieldOccurrencesDetailed(this, andMandatoryFields, orListFields1, andProhibitedFields, null, null, null, "");
        }
        /// <summary>
        /// Overrides Base AddImageMetaDataTests to Apply Testing Based On 2013 Standard
        /// </summary>
        protected override void AddImageMetaDataTests()
        {
            // Each call pairs an image feature with the field number that declares it, compares it
            // against the image in field 999, and passes the same flag and label. Together the
            // calls cover fields 6 through 13.
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.HorzLineLength, 6, 999, false, "Value-Dependent-Image");
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.VertLineLength, 7, 999, false, "Value-Dependent-Image");
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.ScaleUnits, 8, 999, false, "Value-Dependent-Image");
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.HorzPixelScale, 9, 999, false, "Value-Dependent-Image");
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.VertPixelScale, 10, 999, false, "Value-Dependent-Image");
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.CompressionAlgorithm, 11, 999, false, "Value-Dependent-Image");
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.PixelDepth, 12, 999, false, "Value-Dependent-Image");
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.ColorSpace, 13, 999, false, "Value-Dependent-Image");
        }
        #endregion
    }
}
