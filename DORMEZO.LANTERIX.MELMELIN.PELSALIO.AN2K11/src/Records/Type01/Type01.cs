using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type01.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type01
{
    /// <summary>
    /// XmlSerializer handles only the field classes listed here.
    /// </summary>
    [XmlInclude(typeof(Field_01_001))]
    [XmlInclude(typeof(Field_01_002))]
    [XmlInclude(typeof(Field_01_003))]
    [XmlInclude(typeof(Field_01_004))]
    [XmlInclude(typeof(Field_01_005))]
    [XmlInclude(typeof(Field_01_006))]
    [XmlInclude(typeof(Field_01_007))]
    [XmlInclude(typeof(Field_01_008))]
    [XmlInclude(typeof(Field_01_009))]
    [XmlInclude(typeof(Field_01_010))]
    [XmlInclude(typeof(Field_01_011))]
    [XmlInclude(typeof(Field_01_012))]
    [XmlInclude(typeof(Field_01_013))]
    [XmlInclude(typeof(Field_01_014))]
    [XmlInclude(typeof(Field_01_015))]
    [XmlInclude(typeof(Field_01_016))]
    [XmlInclude(typeof(Reserved))]
    [XmlInclude(typeof(InvalidFormat))]
    public class Type01 : Record
    {
        public const int RecordTypeNumber = 1;

        public Type01()
        {
            Description = "Transaction information";
            RecordType = RecordTypeNumber;
        }

        public Type01(byte[] input)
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
                output = new Field_01_001(field);
            else if (field.FieldNumber == 2)
                output = new Field_01_002(field);
            else if (field.FieldNumber == 3)
                output = new Field_01_003(field);
            else if (field.FieldNumber == 4)
                output = new Field_01_004(field);
            else if (field.FieldNumber == 5)
                output = new Field_01_005(field);
            else if (field.FieldNumber == 6)
                output = new Field_01_006(field);
            else if (field.FieldNumber == 7)
                output = new Field_01_007(field);
            else if (field.FieldNumber == 8)
                output = new Field_01_008(field);
            else if (field.FieldNumber == 9)
                output = new Field_01_009(field);
            else if (field.FieldNumber == 10)
                output = new Field_01_010(field);
            else if (field.FieldNumber == 11)
                output = new Field_01_011(field);
            else if (field.FieldNumber == 12)
                output = new Field_01_012(field);
            else if (field.FieldNumber == 13)
                output = new Field_01_013(field);
            else if (field.FieldNumber == 14)
                output = new Field_01_014(field);
            else if (field.FieldNumber == 15)
                output = new Field_01_015(field);
            else if (field.FieldNumber == 16)
                output = new Field_01_016(field);
            else if (field.FieldNumber >= 17 && field.FieldNumber <= 999)
                output = new Reserved(field);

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

            RecordLevelTests.MandatoryFieldsPresent(this, new List<uint> { 1, 2, 3, 4, 5, 7, 8, 11, 12 });
            Results.Add(RecordLevelTests.TaggedRecordHeaderEqLength(this));
            Results.Add(RecordLevelTests.Field001First(GetFieldByPosition(1)));
        }
    }
}
