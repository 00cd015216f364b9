/*
 * Models a type-16 record built from raw bytes: Parse walks them with a tagged-field parser and
 * replaces each generic field with the class for its field number, and Test validates the result.
 * Callers construct with bytes, call Parse to fill Fields in input order, then call Test.
 * GetSpecializedField is the mapping Parse uses. A field number that matches no branch, or a field
 * tagged for another record type, comes back as an InvalidFormat that lists why. Test runs the
 * base checks, then each field's own Test, then record-wide rules that rely on field order.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type16.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type16 {
    [XmlInclude(typeof(Field_16_016)), XmlInclude(typeof(Field_16_005)), XmlInclude(typeof(Field_16_007)), XmlInclude(typeof(Field_16_008)), XmlInclude(typeof(Field_16_009)), XmlInclude(typeof(Field_16_010)), XmlInclude(typeof(Field_16_011)), XmlInclude(typeof(Field_16_012)), XmlInclude(typeof(Field_16_013)), XmlInclude(typeof(Field_16_017)), XmlInclude(typeof(Field_16_020)), XmlInclude(typeof(Field_16_024)), XmlInclude(typeof(Field_16_030)), XmlInclude(typeof(Field_16_902)), XmlInclude(typeof(Field_16_903)), XmlInclude(typeof(Field_16_904)), XmlInclude(typeof(Field_16_993)), XmlInclude(typeof(Field_16_995)), XmlInclude(typeof(Field_16_996)), XmlInclude(typeof(Field_16_997)), XmlInclude(typeof(Field_16_998)), XmlInclude(typeof(Field_16_999)), XmlInclude(typeof(Reserved)), XmlInclude(typeof(UserDefined)), XmlInclude(typeof(Field_16_006)), XmlInclude(typeof(Field_16_001)), XmlInclude(typeof(Field_16_002)), XmlInclude(typeof(Field_16_003)), XmlInclude(typeof(Field_16_004))]
    public class Type16 : Record {
        /// <summary>
        /// Shared by the constructor and by GetSpecializedField, which rejects fields whose tag
        /// names another record type.
        /// </summary>
        public const Int32 RecordTypeNumber = 16;
        #region Constructors
        public Type16()
            : base() {
            Description = "User-defined variable-resolution testing image";
            RecordType = Type16.RecordTypeNumber;
        }

        /// <summary>
        /// Chains to the parameterless constructor so the description and record type are set
        /// first. It only stores the bytes, so Parse must be called to fill Fields.
        /// </summary>
        public Type16(Byte[] input)
            : this() {
            Data = input;
        }

        #endregion

        public override void Parse() {
            TaggedFieldParser tfp = new TaggedFieldParser(Data);
            // Each field is specialized as soon as it is read, so Fields keeps the input order,
            // which the position-based checks in Test depend on.
            while (tfp.CanParse()) {
                Fields.Add(GetSpecializedField(tfp.GetField()));
            }
        }

        private static Field GetSpecializedField(Field field) {

            // A field the parser already flagged is returned as is, so no record-type or
            // field-number reasons are added to it.
            if (field is InvalidFormat)
                return field;

            //determine the specialized type for tag 
            Field specialized = null;
            // Single numbers map to their own field classes, and ranges map to Reserved or
            // UserDefined. For example, 250 becomes UserDefined, 14 and 901 become Reserved, and 0
            // or 1000 match no branch, leaving specialized null.
            if (field.FieldNumber == 1)
                specialized = new Field_16_001(field);
            else if (field.FieldNumber == 2)
                specialized = new Field_16_002(field);
            else if (field.FieldNumber == 3)
                specialized = new Field_16_003(field);
            else if (field.FieldNumber == 4)
                specialized = new Field_16_004(field);
            else if (field.FieldNumber == 5)
                specialized = new Field_16_005(field);
            else if (field.FieldNumber == 6)
                specialized = new Field_16_006(field);
            else if (field.FieldNumber == 7)
                specialized = new Field_16_007(field);
            else if (field.FieldNumber == 8)
                specialized = new Field_16_008(field);
            else if (field.FieldNumber == 9)
                specialized = new Field_16_009(field);
            else if (field.FieldNumber == 10)
                specialized = new Field_16_010(field);
            else if (field.FieldNumber == 11)
                specialized = new Field_16_011(field);
            else if (field.FieldNumber == 12)
                specialized = new Field_16_012(field);
            else if (field.FieldNumber == 13)
                specialized = new Field_16_013(field);
            else if (field.FieldNumber >= 14 && field.FieldNumber <= 15)
                specialized = new Reserved(field);
            else if (field.FieldNumber == 16)
                specialized = new Field_16_016(field);
            else if (field.FieldNumber == 17)
                specialized = new Field_16_017(field);
            else if (field.FieldNumber >= 18 && field.FieldNumber <= 19)
                specialized = new Reserved(field);
            else if (field.FieldNumber == 20)
                specialized = new Field_16_020(field);
            else if (field.FieldNumber >= 21 && field.FieldNumber <= 23)
                specialized = new Reserved(field);
            else if (field.FieldNumber == 24)
                specialized = new Field_16_024(field);
            else if (field.FieldNumber >= 25 && field.FieldNumber <= 29)
                specialized = new Reserved(field);
            else if (field.FieldNumber == 30)
                specialized = new Field_16_030(field);
            else if (field.FieldNumber >= 31 && field.FieldNumber <= 199)
                specialized = new Reserved(field);
            else if (field.FieldNumber >= 200 && field.FieldNumber <= 900)
                specialized = new UserDefined(field);
            else if (field.FieldNumber == 901)
                specialized = new Reserved(field);
            else if (field.FieldNumber == 902)
                specialized = new Field_16_902(field);
            else if (field.FieldNumber == 903)
                specialized = new Field_16_903(field);
            else if (field.FieldNumber == 904)
                specialized = new Field_16_904(field);
            else if (field.FieldNumber >= 905 && field.FieldNumber <= 992)
                specialized = new Reserved(field);
            else if (field.FieldNumber == 993)
                specialized = new Field_16_993(field);
            else if (field.FieldNumber == 994)
                specialized = new Reserved(field);
            else if (field.FieldNumber == 995)
                specialized = new Field_16_995(field);
            else if (field.FieldNumber == 996)
                specialized = new Field_16_996(field);
            else if (field.FieldNumber == 997)
                specialized = new Field_16_997(field);
            else if (field.FieldNumber == 998)
                specialized = new Field_16_998(field);
            else if (field.FieldNumber == 999)
                specialized = new Field_16_999(field);
            //if it's a valid specialized-type for this record, and this tag is for this record, then return the specialized type
            bool recordMatchesRequired = field.RecordType == RecordTypeNumber;
            // A specialized field is used only when the tag's record type is 16. For a field 5
            // tagged as record 17, the Field_16_005 built above is dropped.
            if (specialized != null) {
                if (recordMatchesRequired)
                    return specialized;
            }
            //if we haven't returned yet, then return the baseField but as an InvalidFormat
            InvalidFormat invalidFormat = new InvalidFormat(field);
            // Both reasons can be added: a field 1000 tagged as record 17 gets both
            // RecordTypeUndefined and FieldNumberUndefined.
            if (!recordMatchesRequired)
                invalidFormat.InvalidTypes.Add(eInvalidType.RecordTypeUndefined);
            if (specialized == null)
                invalidFormat.InvalidTypes.Add(eInvalidType.FieldNumberUndefined);
            return invalidFormat;
        }

        public override void Test() {

            base.Test();

            //run all the underlying test() methods for the fields within this type
            foreach (Field field in Fields) {
                // Field classes run different checks here; field 16, for instance, checks only a
                // value range.
                field.Test();
            }

            //create any required tests
            Results.Add(RecordLevelTests.TaggedRecordHeaderEqLength(this));
            // The first- and second-position checks use GetFieldByPosition, so they test the order
            // in which fields were parsed, not the fields' numbers.
            Results.Add(RecordLevelTests.Field001First(GetFieldByPosition(1)));
            Results.Add(RecordLevelTests.Field002Exists(this));
            Results.Add(RecordLevelTests.Field002Second(GetFieldByPosition(2)));
            FieldLevelTests.Field999Last(this);
            //only these fields which are optional (tests are intra-record, different records have different conditions)
            //the order of fields in the record is important!
            FieldLevelTests.ConditionalSlc(this, 8, 9, 10, "[xx.008 to xx.010]-Conditional");
            // The label string names the same field numbers as the three arguments, so keep the
            // two in step when changing either.
            FieldLevelTests.ConditionalSlc(this, 8, 16, 17, "[xx.008, xx.016, xx.017]-Conditional");
            // The width and height checks each pair a field number, 6 or 7, with field 999, and
            // the length check below passes 11, 6, 7 and 999 together.
            FieldLevelTests.MatchesImageMetadata(this, eImageFeature.Width, 6, 999);
            FieldLevelTests.MatchesImageMetadata(this, eImageFeature.Height, 7, 999);
            FieldLevelTests.ImageDataUncompressedLength(this, 11, 6, 7, 999);
        }

    }

}
