/*
 * Maps each parsed field of this record to the field class or value description that knows its
 * content, and states how often each field number may occur. Refine handles one field at a time.
 * It passes InvalidFormat fields through, picks a wrapper by field number, and returns that
 * wrapper only when the field's record type is 18. In every other case it returns an InvalidFormat
 * that lists each reason. Every number from 1 to 999 maps to some wrapper: a specific field class,
 * a ValueTaggedField with a description, Reserved, or UserDefinedTaggedField. FieldOccurrences
 * builds three lists of field numbers and hands them to the record-level tester. FieldsNotPresent
 * and MandatoryFields have empty bodies, so they add no checks. The XmlInclude list registers
 * every type Refine can produce, so XmlSerializer can handle them through the TaggedField base
 * type.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18
{
    #region

    using System.Xml.Serialization;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18;

    #endregion

    /// <summary>
    /// Class Type18_An2013.
    /// </summary>
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields.Reserved))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields.Field_18_017_DMD_An2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields.InvalidFormat))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_002_IDC_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields.Field_18_003_DLS_An2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_004_SRC_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_005_NAL_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields.Field_18_006_SDI_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_007_COPR_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_008_VRS_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields.Field_18_009_PED_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields.Field_18_010_STY_An2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields.Field_18_011_STI_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_012_SCM_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields.Field_18_013_SCD_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields.Field_18_014_PSD_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields.Field_18_015_DPD_An2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields.Field_18_016_STR_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_001_LEN_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields.Field_18_018_UDP_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields.Field_18_019_EPD_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_020_DGD_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields.Field_18_021_GAP_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_022_COM_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields.Field_18_023_EPL_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields.Field_XX_902_ANN_An2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_992_T2C_2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_993_SAN_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields.Field_XX_995_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields.Field_XX_998_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields.UserDefinedTaggedField))]
    public class Type18_An2013 : Type18
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Type18_An2013" /> class.
        /// </summary>
        public Type18_An2013()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Type18_An2013" /> class.
        /// </summary>
        public Type18_An2013(byte[] input) : base(input)
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Refines the specified field.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <returns>TaggedField.</returns>
        public override TaggedField Refine(TaggedField field)
        {
            // An already invalid field is returned unchanged. It is never wrapped a second time,
            // and its existing InvalidTypes are kept.
            if (field is InvalidFormat)
            {
                return field;
            }

            // This stays null when no branch below matches, for example field number 0 or 1000. A
            // null here later marks the field number as undefined.
            TaggedField correctTypeField = null;
            if (field.FieldNumber == 1)
            {
                // The length description gets this record's RecordType property. The descriptions
                // for fields 2 and 4 are given the literal 18 instead.
                correctTypeField = new ValueTaggedField(field, new Info_XX_001_LEN_2011(this.RecordType));
            }
            else if (field.FieldNumber == 2)
            {
                correctTypeField = new ValueTaggedField(field, new Info_XX_002_IDC_2011(18));
            }
            else if (field.FieldNumber == 3)
            {
                // Fields 3, 10, 15 and 17 use classes with An2013 in their names, while the other
                // field classes chosen here carry 2011. Each constructor takes the raw field and
                // refines its subfields itself.
                correctTypeField = new Field_18_003_DLS_An2013(field);
            }
            else if (field.FieldNumber == 4)
            {
                correctTypeField = new ValueTaggedField(field, new Info_XX_004_SRC_2011(18));
            }
            else if (field.FieldNumber == 5)
            {
                // ValueTaggedField pairs the whole field with one value description. It is used
                // where no dedicated field class is chosen.
                correctTypeField = new ValueTaggedField(field, new Info_18_005_NAL_2011());
            }
            else if (field.FieldNumber == 6)
            {
                correctTypeField = new Field_18_006_SDI_An2011(field);
            }
            else if (field.FieldNumber == 7)
            {
                correctTypeField = new ValueTaggedField(field, new Info_18_007_COPR_2011());
            }
            else if (field.FieldNumber == 8)
            {
                correctTypeField = new ValueTaggedField(field, new Info_18_008_VRS_2011());
            }
            else if (field.FieldNumber == 9)
            {
                correctTypeField = new Field_18_009_PED_An2011(field);
            }
            else if (field.FieldNumber == 10)
            {
                correctTypeField = new Field_18_010_STY_An2013(field);
            }
            else if (field.FieldNumber == 11)
            {
                correctTypeField = new Field_18_011_STI_An2011(field);
            }
            else if (field.FieldNumber == 12)
            {
                correctTypeField = new ValueTaggedField(field, new Info_18_012_SCM_2011());
            }
            else if (field.FieldNumber == 13)
            {
                correctTypeField = new Field_18_013_SCD_An2011(field);
            }
            else if (field.FieldNumber == 14)
            {
                correctTypeField = new Field_18_014_PSD_An2011(field);
            }
            else if (field.FieldNumber == 15)
            {
                correctTypeField = new Field_18_015_DPD_An2013(field);
            }
            else if (field.FieldNumber == 16)
            {
                correctTypeField = new Field_18_016_STR_An2011(field);
            }
            else if (field.FieldNumber == 17)
            {
                correctTypeField = new Field_18_017_DMD_An2013(field);
            }
            else if (field.FieldNumber == 18)
            {
                // Field 18 is the only one in 1 to 23 whose class name lacks the An prefix.
                correctTypeField = new Field_18_018_UDP_2011(field);
            }
            else if (field.FieldNumber == 19)
            {
                correctTypeField = new Field_18_019_EPD_An2011(field);
            }
            else if (field.FieldNumber == 20)
            {
                correctTypeField = new ValueTaggedField(field, new Info_18_020_DGD_2011());
            }
            else if (field.FieldNumber == 21)
            {
                correctTypeField = new Field_18_021_GAP_An2011(field);
            }
            else if (field.FieldNumber == 22)
            {
                correctTypeField = new ValueTaggedField(field, new Info_18_022_COM_2011());
            }
            else if (field.FieldNumber == 23)
            {
                // Field 23 is the last specific number in the low block. From here on, numbers are
                // matched by range until the 900s.
                correctTypeField = new Field_18_023_EPL_An2011(field);
            }
            else if ((field.FieldNumber >= 24) && (field.FieldNumber <= 199))
            {
                // Numbers 24 to 199 become Reserved. FieldOccurrences lists the same range as
                // allowed zero times.
                correctTypeField = new Reserved(field);
            }
            else if ((field.FieldNumber >= 200) && (field.FieldNumber <= 900))
            {
                // Every number from 200 to 900, for example 250, becomes a user-defined field.
                // FieldOccurrences puts none of them in its three lists.
                correctTypeField = new UserDefinedTaggedField(field);
            }
            else if (field.FieldNumber == 901)
            {
                // 901 sits between the user-defined range and 902, and is treated as reserved.
                correctTypeField = new Reserved(field);
            }
            else if (field.FieldNumber == 902)
            {
                correctTypeField = new Field_XX_902_ANN_An2013(field);
            }
            else if ((field.FieldNumber >= 903) && (field.FieldNumber <= 991))
            {
                // In the 900s only 902, 992, 993, 995 and 998 get real wrappers. The numbers 901,
                // 903 to 991, 994, 996, 997 and 999 all become Reserved.
                correctTypeField = new Reserved(field);
            }
            else if (field.FieldNumber == 992)
            {
                // Like fields 2 and 4, the descriptions for 992 and 993 are built with the literal
                // record type 18.
                correctTypeField = new ValueTaggedField(field, new Info_XX_992_T2C_2013(18));
            }
            else if (field.FieldNumber == 993)
            {
                correctTypeField = new ValueTaggedField(field, new Info_XX_993_SAN_2011(18));
            }
            else if (field.FieldNumber == 994)
            {
                correctTypeField = new Reserved(field);
            }
            else if (field.FieldNumber == 995)
            {
                correctTypeField = new Field_XX_995_An2011(field);
            }
            else if ((field.FieldNumber >= 996) && (field.FieldNumber <= 997))
            {
                correctTypeField = new Reserved(field);
            }
            else if (field.FieldNumber == 998)
            {
                correctTypeField = new Field_XX_998_An2011(field);
            }
            else if (field.FieldNumber == 999)
            {
                correctTypeField = new Reserved(field);
            }

            // Both conditions must hold. A field whose number maps to a wrapper is still rejected
            // if it came from another record type.
            if (correctTypeField != null &&
                field.RecordType == 18)
            {
                return correctTypeField;
            }
            
            // The InvalidFormat collects every reason that applies. For example, field 1000 from a
            // record of type 17 gets both RecordTypeUndefined and FieldNumberUndefined, while
            // field 5 from type 17 gets only RecordTypeUndefined.
            var invalidField = new InvalidFormat(field);
            if (field.RecordType != 18)
            {
                invalidField.InvalidTypes.Add(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations.eInvalidType.RecordTypeUndefined);
            }
            if (correctTypeField == null)
            {
                invalidField.InvalidTypes.Add(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations.eInvalidType.FieldNumberUndefined);
            }
            return invalidField;
        }

        /// <summary>
        /// Fields the not present.
        /// </summary>
        protected override void FieldsNotPresent()
        {
        }

        /// <summary>
        /// Mandatories the fields.
        /// </summary>
        protected override void MandatoryFields()
        {
        }

        /// <summary>
        /// Field Occurrences.
        /// </summary>
        protected override void FieldOccurrences()
        {
            // Fields that must occur exactly once are 1 to 6, 10, 11 and 13 to 15. The ranges here
            // and below meet end to end, for example 1 to 6 here and 7 to 9 below, as long as
            // GetListFromRange includes both bounds.
            var oneOccurrence = Library.ListUtilities.GetListFromRange(1, 6);
            oneOccurrence.Add(10);
            oneOccurrence.Add(11);
            oneOccurrence.AddRange(Library.ListUtilities.GetListFromRange(13, 15));
            
            // Fields that may occur zero times or once are 7 to 9, 12, 16 to 23, and the five 900s
            // numbers that Refine gives real wrappers.
            var zeroOrOneOccurrences = Library.ListUtilities.GetListFromRange(7, 9);
            zeroOrOneOccurrences.Add(12);
            zeroOrOneOccurrences.AddRange(Library.ListUtilities.GetListFromRange(16, 23));
            zeroOrOneOccurrences.Add(902);
            zeroOrOneOccurrences.Add(992);
            zeroOrOneOccurrences.Add(993);
            zeroOrOneOccurrences.Add(995);
            zeroOrOneOccurrences.Add(998);

            // This list matches the numbers Refine turns into Reserved: 24 to 199, 901, 903 to
            // 991, 994, 996, 997 and 999.
            var zeroOccurrences = Library.ListUtilities.GetListFromRange(24, 199);
            zeroOccurrences.Add(901);
            zeroOccurrences.AddRange(Library.ListUtilities.GetListFromRange(903, 991));
            zeroOccurrences.Add(994);
            zeroOccurrences.Add(996);
            zeroOccurrences.Add(997);
            // The tester is cast to RecordLevelTests_An2013 before the call. If RecordLevelTester
            // holds any other type, the cast throws InvalidCastException. Field numbers 200 to 900
            // appear in none of the three lists passed to it.
            zeroOccurrences.Add(999);

            ((Tests.Traditional.RecordLevelTests_An2013)TraditionalCts.RecordLevelTester).FieldOccurrencesDetailed(this, oneOccurrence, zeroOrOneOccurrences, zeroOccurrences, null, null, null, "");
        }
        #endregion
    }
}
