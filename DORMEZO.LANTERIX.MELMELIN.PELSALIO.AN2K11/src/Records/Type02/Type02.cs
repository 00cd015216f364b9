using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type02.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type02
{
    /// <summary>
    /// XmlSerializer handles only the field classes listed here.
    /// </summary>
    [XmlInclude(typeof(Field_02_002))]
    [XmlInclude(typeof(Field_XX_001))]
    [XmlInclude(typeof(UserDefined))]
    [XmlInclude(typeof(InvalidFormat))]
    public class Type02 : Record
    {
        public const int RecordTypeNumber = 2;

        public Type02()
        {
            Description = "User-defined descriptive text";
            RecordType = RecordTypeNumber;
        }

        public Type02(byte[] input)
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
                output = new Field_02_002(field);
            else if (field.FieldNumber >= 3 && field.FieldNumber <= 999)
                output = new UserDefined(field);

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

            RecordLevelTests.MandatoryFieldsPresent(this, new List<uint> { 1, 2 });
            Results.Add(RecordLevelTests.TaggedRecordHeaderEqLength(this));
            Results.Add(RecordLevelTests.Field001First(GetFieldByPosition(1)));
            Results.Add(RecordLevelTests.Field002Exists(this));
            Results.Add(RecordLevelTests.Field002Second(GetFieldByPosition(2)));
        }
    }
}
