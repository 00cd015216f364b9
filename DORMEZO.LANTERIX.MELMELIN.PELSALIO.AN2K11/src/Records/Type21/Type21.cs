/*
 * Turns the bytes of a type 21 tagged record into typed field objects and validates them. The byte
 * constructor stores the data, Parse reads fields with the tagged field parser and passes each to
 * GetSpecializedField, and Test runs field checks before record-level ones. The number mapping
 * differs from type 18: user-defined fields start at 100, and 994, 996 and 999 have their own
 * classes. Test reports fields 995 and 997 as present and checks where field 999 sits.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type21
{
    using Fields;
    using Common.Fields;
    using System.Xml.Serialization;

    /// <summary>
    /// Every class GetSpecializedField can create is named here so XmlSerializer can write the
    /// Fields collection. Keep this list in step with the mapping.
    /// </summary>
    [XmlInclude(typeof(Field_21_001))]
    [XmlInclude(typeof(Field_21_996))]
    [XmlInclude(typeof(Field_21_998))]
    [XmlInclude(typeof(Field_21_999))]
    [XmlInclude(typeof(Reserved))]
    [XmlInclude(typeof(UserDefined))]
    [XmlInclude(typeof(Field_21_993))]
    [XmlInclude(typeof(Field_21_994))]
    [XmlInclude(typeof(Field_21_002))]
    [XmlInclude(typeof(Field_21_004))]
    [XmlInclude(typeof(Field_21_005))]
    [XmlInclude(typeof(Field_21_015))]
    [XmlInclude(typeof(Field_21_016))]
    [XmlInclude(typeof(Field_21_019))]
    [XmlInclude(typeof(Field_21_020))]
    [XmlInclude(typeof(Field_21_021))]
    [XmlInclude(typeof(Field_21_902))]
    public class Type21 : Record
    {
        /// <summary>
        /// Each parsed field's RecordType is compared with this value, and the constructor assigns
        /// it to RecordType.
        /// </summary>
        public const int RecordTypeNumber = 21;

        public Type21()
        {
            Description = "Associated context";
            RecordType = RecordTypeNumber;
        }

        /// <summary>
        /// This stores the bytes only; Parse must be called to fill Fields.
        /// </summary>
        public Type21(byte[] input)
            : this()
        {
            Data = input;
        }

        public override void Parse()
        {
            // Fields are added in parser order, and the list is not cleared, so repeated calls add
            // more fields.
            var p = new Traditional.TaggedFieldParser(Data);
            while (p.CanParse())
                Fields.Add(GetSpecializedField(p.GetField()));
        }

        /// <summary>
        /// Numbers 1, 2, 4, 5, 15, 16, 19–21, 902, 993, 994, 996, 998 and 999 map to their own
        /// classes. Numbers 3, 6–14, 17–18, 22–99, 901, 903–992, 995 and 997 become Reserved, and
        /// 100–900 become UserDefined. Anything outside 1–999 leaves output null.
        /// </summary>
        private static Field GetSpecializedField(Field field)
        {
            // If the field itself is an invalid format, return without messing with it.
            if (field is InvalidFormat)
                return field;

            //Instantiate the field of the correct type to story the results.
            Field output = null;

            // Example: field 150 becomes UserDefined here, while type 18 treats the same number as
            // Reserved because its user-defined range starts at 200. Field 3 is Reserved even
            // though it sits between two specialized numbers.
            if (field.FieldNumber == 1)
                output = new Field_21_001(field);
            else if (field.FieldNumber == 2)
                output = new Field_21_002(field);
            else if(field.FieldNumber ==3)
            output = new Reserved(field);
            else if(field.FieldNumber ==4)
            output = new Field_21_004(field);
            else if(field.FieldNumber ==5)
            output = new Field_21_005(field);
            else if (field.FieldNumber >= 6 && field.FieldNumber <= 14)
            output = new Reserved(field);
            else if (field.FieldNumber == 15)
                output = new Field_21_015(field);
            else if (field.FieldNumber == 16)
                output = new Field_21_016(field);
            else if (field.FieldNumber >= 17 && field.FieldNumber <= 18)
            output = new Reserved(field);
            else if (field.FieldNumber == 19)
                output = new Field_21_019(field);
            else if (field.FieldNumber == 20)
                output = new Field_21_020(field);
            else if (field.FieldNumber == 21)
                output = new Field_21_021(field);
            else if (field.FieldNumber >= 22 && field.FieldNumber <= 99)
            output = new Reserved(field);
            else if (field.FieldNumber >= 100 && field.FieldNumber <= 900)
            output = new UserDefined(field);
            else if (field.FieldNumber == 901)
            output = new Reserved(field);
            else if (field.FieldNumber == 902)
                output = new Field_21_902(field);
            else if(field.FieldNumber >= 903 && field.FieldNumber <= 992)
            output = new Reserved(field);
            else if (field.FieldNumber == 993)
                output = new Field_21_993(field);
            else if (field.FieldNumber == 994)
                output = new Field_21_994(field);
            else if(field.FieldNumber == 995)
            output = new Reserved(field);
            else if (field.FieldNumber == 996)
                output = new Field_21_996(field);
            else if(field.FieldNumber == 997)
            output = new Reserved(field);
            else if (field.FieldNumber == 998)
                output = new Field_21_998(field);
            else if (field.FieldNumber == 999)
                output = new Field_21_999(field);


            // If the field number is corrrect by the record type isn't correct, return an invalid field.
            var recordTypeIsOk = (field.RecordType == RecordTypeNumber);
            // A field whose RecordType is not 21 is never returned as a specialized class, even if
            // its number is known.
            if (output != null && recordTypeIsOk)
                return output;

            //If we got here, it's invalid. Let's say why.
            var invalid = new InvalidFormat(field);

            // Both flags can be set on one InvalidFormat when the record type and the number are
            // both wrong.
            if (!recordTypeIsOk)
                invalid.InvalidTypes.Add(eInvalidType.RecordTypeUndefined);

            // This is reached only when the number matched no branch, such as 0 or 1000.
            if (output == null)
                invalid.InvalidTypes.Add(eInvalidType.FieldNumberUndefined);

            return invalid;
        }

        /// <summary>
        /// This must follow Parse. Base checks run first, then each field's own, then the
        /// record-level results.
        /// </summary>
        public override void Test()
        {
            base.Test();

            foreach (Field field in Fields)
            {
                field.Test();
            }

            var recordHeaderEqLength = Common.Tests.RecordLevelTests.TaggedRecordHeaderEqLength(this);
            Results.Add(recordHeaderEqLength);
            
            // The position 1 and 2 checks depend on the order in which Parse added fields.
            var field001First = Common.Tests.RecordLevelTests.Field001First(GetFieldByPosition(1));
            Results.Add(field001First);
            
            var field002Exists = Common.Tests.RecordLevelTests.Field002Exists(this);
            Results.Add(field002Exists);
            
            var field002Second = Common.Tests.RecordLevelTests.Field002Second(GetFieldByPosition(2));
            Results.Add(field002Second);

            // Fields 995 and 997 are parsed as Reserved by the mapping. These checks are what flag
            // them if they are present.
            var common995absent = Common.Tests.RecordLevelTests.CommonFieldNotPresent(Fields, 995, "xx.995-RecordTypes");
            Results.Add(common995absent);
            var common997absent = Common.Tests.RecordLevelTests.CommonFieldNotPresent(Fields, 997, "xx.997-RecordTypes");
            Results.Add(common997absent);

            // This check is given the whole record rather than a single position, because it has
            // to know which field comes last.
            Common.Tests.FieldLevelTests.Field999Last(this);
        }
    }
}
