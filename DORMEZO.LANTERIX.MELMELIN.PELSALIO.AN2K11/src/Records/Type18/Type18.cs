/*
 * Turns the raw bytes of a type 18 tagged record into typed field objects and runs the record's
 * checks. The byte constructor stores the data. Parse walks it with the tagged field parser and
 * sends each field through GetSpecializedField, which picks a class by field number or wraps the
 * field as InvalidFormat. Test must follow Parse: it runs each stored field's own checks, then
 * adds record-level results about header length, the order of fields 1 and 2, and the absence of
 * fields 997 and 999.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type18.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type18
{
    using System.Xml.Serialization;

    /// <summary>
    /// XmlSerializer needs each derived Field type named here to serialize the Fields collection.
    /// Every class the mapping below can create is listed, so a new field class added there needs a
    /// matching attribute.
    /// </summary>
    [XmlInclude(typeof(Field_18_009))]
    [XmlInclude(typeof(Field_18_010))]
    [XmlInclude(typeof(Field_18_016))]
    [XmlInclude(typeof(UserDefined))]
    [XmlInclude(typeof(Field_18_002))]
    [XmlInclude(typeof(Field_18_003))]
    [XmlInclude(typeof(Field_18_004))]
    [XmlInclude(typeof(Field_18_005))]
    [XmlInclude(typeof(Field_18_006))]
    [XmlInclude(typeof(Field_18_007))]
    [XmlInclude(typeof(Field_18_008))]
    [XmlInclude(typeof(Field_18_011))]
    [XmlInclude(typeof(Field_18_012))]
    [XmlInclude(typeof(Field_18_013))]
    [XmlInclude(typeof(Field_18_014))]
    [XmlInclude(typeof(Field_18_015))]
    [XmlInclude(typeof(Field_18_001))]
    [XmlInclude(typeof(Field_18_017))]
    [XmlInclude(typeof(Field_18_018))]
    [XmlInclude(typeof(Field_18_019))]
    [XmlInclude(typeof(Field_18_020))]
    [XmlInclude(typeof(Field_18_021))]
    [XmlInclude(typeof(Field_18_022))]
    [XmlInclude(typeof(Field_18_023))]
    [XmlInclude(typeof(Field_18_902))]
    [XmlInclude(typeof(Field_18_993))]
    [XmlInclude(typeof(Field_18_995))]
    [XmlInclude(typeof(Field_18_998))]
    [XmlInclude(typeof(Reserved))]
    public class Type18 : Record
    {
        /// <summary>
        /// Each parsed field's RecordType is compared with this value in GetSpecializedField. The
        /// constructor also assigns it to RecordType.
        /// </summary>
        public const int RecordTypeNumber = 18;

        public Type18()
        {
            Description = "DNA data";
            RecordType = RecordTypeNumber;
        }

        /// <summary>
        /// This only stores the bytes; nothing is parsed until Parse is called.
        /// </summary>
        public Type18(byte[] input)
            : this()
        {
            Data = input;
        }

        public override void Parse()
        {
            // Fields are added in the order the parser yields them. The list is not cleared first,
            // so a second call adds another set.
            var p = new Traditional.TaggedFieldParser(Data);
            while (p.CanParse())
                Fields.Add(GetSpecializedField(p.GetField()));
        }

        /// <summary>
        /// Maps a generic field to its specialized class. Numbers 1–23, 902, 993, 995 and 998 get
        /// their own classes. Numbers 24–199, 901, 903–992, 994, 996–997 and 999 become Reserved,
        /// and 200–900 become UserDefined. Any number outside 1–999 leaves output null.
        /// </summary>
        private static Field GetSpecializedField(Field field)
        {
            // If the field itself is an invalid format, return without messing with it.
            if (field is InvalidFormat)
                return field;

            //Instantiate the field of the correct type to story the results.
            Field output = null;

            // Example: field 350 with RecordType 18 becomes UserDefined and is returned. Field 350
            // with RecordType 17 is built as UserDefined but then replaced by an InvalidFormat
            // flagged RecordTypeUndefined. Field 1200 with RecordType 17 gets both flags.
            if (field.FieldNumber == 1)
                output = new Field_18_001(field);
            else if (field.FieldNumber == 2)
                output = new Field_18_002(field);
            else if (field.FieldNumber == 3)
                output = new Field_18_003(field);
            else if (field.FieldNumber == 4)
                output = new Field_18_004(field);
            else if (field.FieldNumber == 5)
                output = new Field_18_005(field);
            else if (field.FieldNumber == 6)
                output = new Field_18_006(field);
            else if (field.FieldNumber == 7)
                output = new Field_18_007(field);
            else if (field.FieldNumber == 8)
                output = new Field_18_008(field);
            else if (field.FieldNumber == 9)
                output = new Field_18_009(field);
            else if (field.FieldNumber == 10)
                output = new Field_18_010(field);
            else if (field.FieldNumber == 11)
                output = new Field_18_011(field);
            else if (field.FieldNumber == 12)
                output = new Field_18_012(field);
            else if (field.FieldNumber == 13)
                output = new Field_18_013(field);
            else if (field.FieldNumber == 14)
                output = new Field_18_014(field);
            else if (field.FieldNumber == 15)
                output = new Field_18_015(field);
            else if (field.FieldNumber == 16)
                output = new Field_18_016(field);
            else if (field.FieldNumber == 17)
                output = new Field_18_017(field);
            else if (field.FieldNumber == 18)
                output = new Field_18_018(field);
            else if (field.FieldNumber == 19)
                output = new Field_18_019(field);
            else if (field.FieldNumber == 20)
                output = new Field_18_020(field);
            else if (field.FieldNumber == 21)
                output = new Field_18_021(field);
            else if (field.FieldNumber == 22)
                output = new Field_18_022(field);
            else if (field.FieldNumber == 23)
                output = new Field_18_023(field);
            else if (field.FieldNumber >= 24 && field.FieldNumber <= 199)
                output = new Reserved(field);
            else if (field.FieldNumber >= 200 && field.FieldNumber <= 900)
                output = new UserDefined(field);
            else if (field.FieldNumber == 901)
                output = new Reserved(field);
            else if (field.FieldNumber == 902)
                output = new Field_18_902(field);
            else if (field.FieldNumber >= 903 && field.FieldNumber <= 992)
                output = new Reserved(field);
            else if (field.FieldNumber == 993)
                output = new Field_18_993(field);
            else if (field.FieldNumber == 994)
                output = new Reserved(field);
            else if (field.FieldNumber == 995)
                output = new Field_18_995(field);
            else if (field.FieldNumber >=996 && field.FieldNumber <= 997)
                output = new Reserved(field);
            else if (field.FieldNumber == 998)
                output = new Field_18_998(field);
            else if (field.FieldNumber == 999)
                output = new Reserved(field);

            // If the field number is corrrect by the record type isn't correct, return an invalid field.
            var recordTypeIsOk = (field.RecordType == RecordTypeNumber);
            // Both conditions are needed: a known number alone is not enough, so a field from
            // another record type never leaves here as a specialized class.
            if (output != null && recordTypeIsOk)
                return output;

            //If we got here, it's invalid. Let's say why.
            var invalid = new InvalidFormat(field);

            // The two checks are independent, so one InvalidFormat can carry both reasons.
            if (!recordTypeIsOk)
                invalid.InvalidTypes.Add(eInvalidType.RecordTypeUndefined);

            if (output == null)
                invalid.InvalidTypes.Add(eInvalidType.FieldNumberUndefined);

            return invalid;
        }

        /// <summary>
        /// This works on the Fields list that Parse fills, so it has to run after Parse.
        /// </summary>
        public override void Test()
        {
            base.Test();

            foreach (Field field in Fields)
            {
                // Each field stores its own results. Only record-level outcomes are added to this
                // record's Results below.
                field.Test();
            }

            var recordHeaderEqLength = Common.Tests.RecordLevelTests.TaggedRecordHeaderEqLength(this);
            Results.Add(recordHeaderEqLength);
            
            // The position 1 and 2 checks look at whatever field sits at that position, so the
            // order in which Parse added fields matters here.
            var field001First = Common.Tests.RecordLevelTests.Field001First(GetFieldByPosition(1));
            Results.Add(field001First);
            
            var field002Exists = Common.Tests.RecordLevelTests.Field002Exists(this);
            Results.Add(field002Exists);
            
            var field002Second = Common.Tests.RecordLevelTests.Field002Second(GetFieldByPosition(2));
            Results.Add(field002Second);

            // Fields 997 and 999 are still parsed as Reserved by the mapping. These checks are
            // what report that they are present.
            var common997absent = Common.Tests.RecordLevelTests.CommonFieldNotPresent(Fields, 997, "xx.997-RecordTypes");
            Results.Add(common997absent);
            var common999absent = Common.Tests.RecordLevelTests.CommonFieldNotPresent(Fields, 999, "xx.999-RecordTypes");
            Results.Add(common999absent);
        }
    }
}
