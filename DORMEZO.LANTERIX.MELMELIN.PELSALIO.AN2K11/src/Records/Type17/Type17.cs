using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17
{
    /// <summary>
    /// XmlSerializer handles only the field classes listed here.
    /// </summary>
    [XmlInclude(typeof(Field_17_002))]
    [XmlInclude(typeof(Field_17_003))]
    [XmlInclude(typeof(Field_17_004))]
    [XmlInclude(typeof(Field_17_005))]
    [XmlInclude(typeof(Field_17_006))]
    [XmlInclude(typeof(Field_17_007))]
    [XmlInclude(typeof(Field_17_008))]
    [XmlInclude(typeof(Field_17_009))]
    [XmlInclude(typeof(Field_17_010))]
    [XmlInclude(typeof(Field_17_011))]
    [XmlInclude(typeof(Field_17_013))]
    [XmlInclude(typeof(Field_17_014))]
    [XmlInclude(typeof(Field_17_015))]
    [XmlInclude(typeof(Field_17_016))]
    [XmlInclude(typeof(Field_17_017))]
    [XmlInclude(typeof(Field_17_019))]
    [XmlInclude(typeof(Field_17_020))]
    [XmlInclude(typeof(Field_17_021))]
    [XmlInclude(typeof(Field_17_022))]
    [XmlInclude(typeof(Field_17_024))]
    [XmlInclude(typeof(Field_17_025))]
    [XmlInclude(typeof(Field_17_026))]
    [XmlInclude(typeof(Field_17_027))]
    [XmlInclude(typeof(Field_17_028))]
    [XmlInclude(typeof(Field_17_030))]
    [XmlInclude(typeof(Field_17_031))]
    [XmlInclude(typeof(Field_17_032))]
    [XmlInclude(typeof(Field_17_035))]
    [XmlInclude(typeof(Field_17_036))]
    [XmlInclude(typeof(Field_17_037))]
    [XmlInclude(typeof(Field_17_041))]
    [XmlInclude(typeof(Field_17_902))]
    [XmlInclude(typeof(Field_17_993))]
    [XmlInclude(typeof(Field_17_996))]
    [XmlInclude(typeof(Field_17_997))]
    [XmlInclude(typeof(Field_17_998))]
    [XmlInclude(typeof(Field_17_999))]
    [XmlInclude(typeof(Field_XX_001))]
    [XmlInclude(typeof(Reserved))]
    [XmlInclude(typeof(UserDefined))]
    [XmlInclude(typeof(InvalidFormat))]
    public class Type17 : Record
    {
        public const int RecordTypeNumber = 17;

        public Type17()
        {
            Description = "Iris image";
            RecordType = RecordTypeNumber;
        }

        public Type17(byte[] input)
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
                output = new Field_XX_001(field);
            else if (field.FieldNumber == 2)
                output = new Field_17_002(field);
            else if (field.FieldNumber == 3)
                output = new Field_17_003(field);
            else if (field.FieldNumber == 4)
                output = new Field_17_004(field);
            else if (field.FieldNumber == 5)
                output = new Field_17_005(field);
            else if (field.FieldNumber == 6)
                output = new Field_17_006(field);
            else if (field.FieldNumber == 7)
                output = new Field_17_007(field);
            else if (field.FieldNumber == 8)
                output = new Field_17_008(field);
            else if (field.FieldNumber == 9)
                output = new Field_17_009(field);
            else if (field.FieldNumber == 10)
                output = new Field_17_010(field);
            else if (field.FieldNumber == 11)
                output = new Field_17_011(field);
            else if (field.FieldNumber == 12)
                output = new Reserved(field);
            else if (field.FieldNumber == 13)
                output = new Field_17_013(field);
            else if (field.FieldNumber == 14)
                output = new Field_17_014(field);
            else if (field.FieldNumber == 15)
                output = new Field_17_015(field);
            else if (field.FieldNumber == 16)
                output = new Field_17_016(field);
            else if (field.FieldNumber == 17)
                output = new Field_17_017(field);
            else if (field.FieldNumber == 18)
                output = new Reserved(field);
            else if (field.FieldNumber == 19)
                output = new Field_17_019(field);
            else if (field.FieldNumber == 20)
                output = new Field_17_020(field);
            else if (field.FieldNumber == 21)
                output = new Field_17_021(field);
            else if (field.FieldNumber == 22)
                output = new Field_17_022(field);
            else if (field.FieldNumber == 23)
                output = new Reserved(field);
            else if (field.FieldNumber == 24)
                output = new Field_17_024(field);
            else if (field.FieldNumber == 25)
                output = new Field_17_025(field);
            else if (field.FieldNumber == 26)
                output = new Field_17_026(field);
            else if (field.FieldNumber == 27)
                output = new Field_17_027(field);
            else if (field.FieldNumber == 28)
                output = new Field_17_028(field);
            else if (field.FieldNumber == 29)
                output = new Reserved(field);
            else if (field.FieldNumber == 30)
                output = new Field_17_030(field);
            else if (field.FieldNumber == 31)
                output = new Field_17_031(field);
            else if (field.FieldNumber == 32)
                output = new Field_17_032(field);
            else if (field.FieldNumber >= 33 && field.FieldNumber <= 34)
                output = new Reserved(field);
            else if (field.FieldNumber == 35)
                output = new Field_17_035(field);
            else if (field.FieldNumber == 36)
                output = new Field_17_036(field);
            else if (field.FieldNumber == 37)
                output = new Field_17_037(field);
            else if (field.FieldNumber >= 38 && field.FieldNumber <= 40)
                output = new Reserved(field);
            else if (field.FieldNumber == 41)
                output = new Field_17_041(field);
            else if (field.FieldNumber >= 42 && field.FieldNumber <= 199)
                output = new Reserved(field);
            else if (field.FieldNumber >= 200 && field.FieldNumber <= 900)
                output = new UserDefined(field);
            else if (field.FieldNumber == 901)
                output = new Reserved(field);
            else if (field.FieldNumber == 902)
                output = new Field_17_902(field);
            else if (field.FieldNumber >= 903 && field.FieldNumber <= 992)
                output = new Reserved(field);
            else if (field.FieldNumber == 993)
                output = new Field_17_993(field);
            else if (field.FieldNumber >= 994 && field.FieldNumber <= 995)
                output = new Reserved(field);
            else if (field.FieldNumber == 996)
                output = new Field_17_996(field);
            else if (field.FieldNumber == 997)
                output = new Field_17_997(field);
            else if (field.FieldNumber == 998)
                output = new Field_17_998(field);
            else if (field.FieldNumber == 999)
                output = new Field_17_999(field);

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

            RecordLevelTests.MandatoryFieldsPresent(this, new List<uint> { 1, 2, 3, 4, 5, 999 });
            Results.Add(RecordLevelTests.TaggedRecordHeaderEqLength(this));
            Results.Add(RecordLevelTests.Field001First(GetFieldByPosition(1)));
            Results.Add(RecordLevelTests.Field002Exists(this));
            Results.Add(RecordLevelTests.Field002Second(GetFieldByPosition(2)));
            FieldLevelTests.ImageFormatValid(this, 999);
            FieldLevelTests.Field999Last(this);
        }
    }
}
