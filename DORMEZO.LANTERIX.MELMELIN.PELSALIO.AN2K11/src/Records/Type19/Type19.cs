using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type19.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type19
{
    /// <summary>
    /// XmlSerializer handles only the field classes listed here.
    /// </summary>
    [XmlInclude(typeof(Field_19_001))]
    [XmlInclude(typeof(Field_19_002))]
    [XmlInclude(typeof(Field_19_003))]
    [XmlInclude(typeof(Field_19_004))]
    [XmlInclude(typeof(Field_19_005))]
    [XmlInclude(typeof(Field_19_006))]
    [XmlInclude(typeof(Field_19_008))]
    [XmlInclude(typeof(Field_19_009))]
    [XmlInclude(typeof(Field_19_011))]
    [XmlInclude(typeof(Field_19_012))]
    [XmlInclude(typeof(Field_19_013))]
    [XmlInclude(typeof(Field_19_016))]
    [XmlInclude(typeof(Field_19_017))]
    [XmlInclude(typeof(Field_19_019))]
    [XmlInclude(typeof(Field_19_020))]
    [XmlInclude(typeof(Field_19_024))]
    [XmlInclude(typeof(Field_19_030))]
    [XmlInclude(typeof(Field_19_903))]
    [XmlInclude(typeof(Field_19_904))]
    [XmlInclude(typeof(Field_19_993))]
    [XmlInclude(typeof(Field_19_995))]
    [XmlInclude(typeof(Field_19_997))]
    [XmlInclude(typeof(Field_19_998))]
    [XmlInclude(typeof(Field_19_999))]
    [XmlInclude(typeof(Reserved))]
    [XmlInclude(typeof(UserDefined))]
    [XmlInclude(typeof(InvalidFormat))]
    public class Type19 : Record
    {
        public const int RecordTypeNumber = 19;

        public Type19()
        {
            Description = "Variable-resolution plantar image";
            RecordType = RecordTypeNumber;
        }

        public Type19(byte[] input)
            : this()
        {
            Data = input;
        }

        public override void Parse()
        {
            var p = new TaggedFieldParser(Data);
            while (p.CanParse())
                Fields.Add(GetSpecializedField(p.GetField()));
        }

        /// <summary>
        /// Maps a parsed field to its class by number. A field of another record type, or a number
        /// outside 1 to 999, becomes InvalidFormat.
        /// </summary>
        private static Field GetSpecializedField(Field field)
        {
            if (field is InvalidFormat)
                return field;

            Field output = null;

            if (field.FieldNumber == 1)
                output = new Field_19_001(field);
            else if (field.FieldNumber == 2)
                output = new Field_19_002(field);
            else if (field.FieldNumber == 3)
                output = new Field_19_003(field);
            else if (field.FieldNumber == 4)
                output = new Field_19_004(field);
            else if (field.FieldNumber == 5)
                output = new Field_19_005(field);
            else if (field.FieldNumber == 6)
                output = new Field_19_006(field);
            else if (field.FieldNumber == 7)
                output = new Reserved(field);
            else if (field.FieldNumber == 8)
                output = new Field_19_008(field);
            else if (field.FieldNumber == 9)
                output = new Field_19_009(field);
            else if (field.FieldNumber == 10)
                output = new Reserved(field);
            else if (field.FieldNumber == 11)
                output = new Field_19_011(field);
            else if (field.FieldNumber == 12)
                output = new Field_19_012(field);
            else if (field.FieldNumber == 13)
                output = new Field_19_013(field);
            else if (field.FieldNumber >= 14 && field.FieldNumber <= 15)
                output = new Reserved(field);
            else if (field.FieldNumber == 16)
                output = new Field_19_016(field);
            else if (field.FieldNumber == 17)
                output = new Field_19_017(field);
            else if (field.FieldNumber == 18)
                output = new Reserved(field);
            else if (field.FieldNumber == 19)
                output = new Field_19_019(field);
            else if (field.FieldNumber == 20)
                output = new Field_19_020(field);
            else if (field.FieldNumber >= 21 && field.FieldNumber <= 23)
                output = new Reserved(field);
            else if (field.FieldNumber == 24)
                output = new Field_19_024(field);
            else if (field.FieldNumber >= 25 && field.FieldNumber <= 29)
                output = new Reserved(field);
            else if (field.FieldNumber == 30)
                output = new Field_19_030(field);
            else if (field.FieldNumber >= 31 && field.FieldNumber <= 199)
                output = new Reserved(field);
            else if (field.FieldNumber >= 200 && field.FieldNumber <= 900)
                output = new UserDefined(field);
            else if (field.FieldNumber >= 901 && field.FieldNumber <= 902)
                output = new Reserved(field);
            else if (field.FieldNumber == 903)
                output = new Field_19_903(field);
            else if (field.FieldNumber == 904)
                output = new Field_19_904(field);
            else if (field.FieldNumber >= 905 && field.FieldNumber <= 992)
                output = new Reserved(field);
            else if (field.FieldNumber == 993)
                output = new Field_19_993(field);
            else if (field.FieldNumber == 994)
                output = new Reserved(field);
            else if (field.FieldNumber == 995)
                output = new Field_19_995(field);
            else if (field.FieldNumber == 996)
                output = new Reserved(field);
            else if (field.FieldNumber == 997)
                output = new Field_19_997(field);
            else if (field.FieldNumber == 998)
                output = new Field_19_998(field);
            else if (field.FieldNumber == 999)
                output = new Field_19_999(field);

            var recordTypeIsOk = field.RecordType == RecordTypeNumber;
            if (output != null && recordTypeIsOk)
                return output;

            var invalid = new InvalidFormat(field);
            if (!recordTypeIsOk)
                invalid.InvalidTypes.Add(eInvalidType.RecordTypeUndefined);
            if (output == null)
                invalid.InvalidTypes.Add(eInvalidType.FieldNumberUndefined);
            return invalid;
        }

        public override void Test()
        {
            base.Test();

            foreach (Field field in Fields)
            {
                field.Test();
            }

            RecordLevelTests.MandatoryFieldsPresent(this, new List<uint> { 1, 2, 4, 6, 8, 9, 999 });
            Results.Add(RecordLevelTests.TaggedRecordHeaderEqLength(this));
            Results.Add(RecordLevelTests.Field001First(GetFieldByPosition(1)));
            Results.Add(RecordLevelTests.Field002Exists(this));
            Results.Add(RecordLevelTests.Field002Second(GetFieldByPosition(2)));
            FieldLevelTests.ImageFormatValid(this, 999);
            FieldLevelTests.Field999Last(this);
        }
    }
}
