/*
 * Represents record type 13, built from raw bytes. Parse walks Data with a tagged-field parser and
 * turns each field into a field class chosen by its number. Test then depends on Parse having
 * filled Fields. It runs every field's own tests, then record-level rules: mandatory fields,
 * occurrence counts, header length, the positions of 001, 002 and 999, agreement of fields 6 to 12
 * with the image held in field 999, and conditional rules between fields. The XmlInclude list lets
 * XmlSerializer write and read the field subclasses this record can hold.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type13.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using System.Xml.Serialization;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type13
{
    [XmlInclude(typeof(UserDefined))]
    [XmlInclude(typeof(Field_13_011))]
    [XmlInclude(typeof(Field_13_012))]
    [XmlInclude(typeof(Field_13_001))]
    [XmlInclude(typeof(Field_13_002))]
    [XmlInclude(typeof(Field_13_003))]
    [XmlInclude(typeof(Field_13_004))]
    [XmlInclude(typeof(Field_13_005))]
    [XmlInclude(typeof(Field_13_006))]
    [XmlInclude(typeof(Field_13_007))]
    [XmlInclude(typeof(Field_13_008))]
    [XmlInclude(typeof(Field_13_009))]
    [XmlInclude(typeof(Field_13_010))]
    [XmlInclude(typeof(Field_13_013))]
    [XmlInclude(typeof(Field_13_014))]
    [XmlInclude(typeof(Field_13_015))]
    [XmlInclude(typeof(Field_13_016))]
    [XmlInclude(typeof(Field_13_017))]
    [XmlInclude(typeof(Field_13_020))]
    [XmlInclude(typeof(Field_13_024))]
    [XmlInclude(typeof(Field_13_902))]
    [XmlInclude(typeof(Field_13_903))]
    [XmlInclude(typeof(Field_13_904))]
    [XmlInclude(typeof(Field_13_993))]
    [XmlInclude(typeof(Field_13_995))]
    [XmlInclude(typeof(Field_13_996))]
    [XmlInclude(typeof(Field_13_997))]
    [XmlInclude(typeof(Field_13_998))]
    [XmlInclude(typeof(Field_13_999))]
    [XmlInclude(typeof(Reserved))]
    public class Type13 : Record
    {
        /// <summary>
        /// Sets RecordType and is also the value every parsed field's own record type must match in
        /// GetSpecializedField.
        /// </summary>
        public const int RecordTypeNumber = 13;

        public Type13()
        {
            Description = "Variable-resolution latent friction ridge image";
            RecordType = RecordTypeNumber;
        }

        /// <summary>
        /// Chains to the parameterless constructor so description and record type are set before
        /// the bytes are stored; fields are built only once Parse is called.
        /// </summary>
        public Type13(byte[] input) : this()
        {
            Data = input;
        }

        public override void Parse()
        {
            TaggedFieldParser parser = new TaggedFieldParser(Data);
            // Fields are appended in input order, so positional checks in Test see the order of
            // the file.
            while (parser.CanParse())
            {
                Fields.Add(GetSpecializedField(parser.GetField()));
            }
        }

        static Field GetSpecializedField(Field field)
        {
            // Fields the parser already marked as badly formed pass through unchanged, without
            // number mapping.
            if (field is InvalidFormat)
                return field;

            Field myField = null;
            
            // Each number from 1 to 999 maps to one class: defined numbers get their own class,
            // 200 to 900 become UserDefined, and the gaps become Reserved; e.g. 19 gives Reserved
            // and 500 gives UserDefined. Anything outside 1 to 999, such as 1000, leaves myField
            // null.
            if (field.FieldNumber == 1)
                myField = new Field_13_001(field);
            else if (field.FieldNumber == 2)
                myField = new Field_13_002(field);
            else if (field.FieldNumber == 3)
                myField = new Field_13_003(field);
            else if (field.FieldNumber == 4)
                myField = new Field_13_004(field);
            else if (field.FieldNumber == 5)
                myField = new Field_13_005(field);
            else if (field.FieldNumber == 6)
                myField = new Field_13_006(field);
            else if (field.FieldNumber == 7)
                myField = new Field_13_007(field);
            else if (field.FieldNumber == 8)
                myField = new Field_13_008(field);
            else if (field.FieldNumber == 9)
                myField = new Field_13_009(field);
            else if (field.FieldNumber == 10)
                myField = new Field_13_010(field);
            else if (field.FieldNumber == 11)
                myField = new Field_13_011(field);
            else if (field.FieldNumber == 12)
                myField = new Field_13_012(field);
            else if (field.FieldNumber == 13)
                myField = new Field_13_013(field);
            else if (field.FieldNumber == 14)
                myField = new Field_13_014(field);
            else if (field.FieldNumber == 15)
                myField = new Field_13_015(field);
            else if (field.FieldNumber == 16)
                myField = new Field_13_016(field);
            else if (field.FieldNumber == 17)
                myField = new Field_13_017(field);
            else if (field.FieldNumber >= 18 &&
                field.FieldNumber <= 19)
                myField = new Reserved(field);
            else if (field.FieldNumber == 20)
                myField = new Field_13_020(field);
            else if (field.FieldNumber >= 21 &&
                field.FieldNumber <= 23)
                myField = new Reserved(field);
            else if (field.FieldNumber == 24)
                myField = new Field_13_024(field);
            else if (field.FieldNumber >= 25 &&
                field.FieldNumber <= 199)
                myField = new Reserved(field);
            else if (field.FieldNumber >= 200 &&
                field.FieldNumber <= 900)
                myField = new UserDefined(field);
            else if (field.FieldNumber == 901)
                myField = new Reserved(field);
            else if (field.FieldNumber == 902)
                myField = new Field_13_902(field);
            else if (field.FieldNumber == 903)
                myField = new Field_13_903(field);
            else if (field.FieldNumber == 904)
                myField = new Field_13_904(field);
            else if (field.FieldNumber >= 905 &&
                field.FieldNumber <= 992)
                myField = new Reserved(field);
            else if (field.FieldNumber == 993)
                myField = new Field_13_993(field);
            else if (field.FieldNumber == 994)
                myField = new Reserved(field);
            else if (field.FieldNumber == 995)
                myField = new Field_13_995(field);
            else if (field.FieldNumber == 996)
                myField = new Field_13_996(field);
            else if (field.FieldNumber == 997)
                myField = new Field_13_997(field);
            else if (field.FieldNumber == 998)
                myField = new Field_13_998(field);
            else if (field.FieldNumber == 999)
                myField = new Field_13_999(field);

            // A known number is still rejected when the field's record type is not 13; e.g. a
            // field tagged 14.010 builds a Field_13_010 that is discarded here.
            var recordTypeIs13 = field.RecordType == RecordTypeNumber;
            if (myField != null &&
                recordTypeIs13)
                return myField;

            // Both reasons can be recorded at once; e.g. 14.1000 gets RecordTypeUndefined and
            // FieldNumberUndefined.
            InvalidFormat invalidFormat = new InvalidFormat(field);
            if (!recordTypeIs13)
                invalidFormat.InvalidTypes.Add(eInvalidType.RecordTypeUndefined);
            if (myField == null)
                invalidFormat.InvalidTypes.Add(eInvalidType.FieldNumberUndefined);
            return invalidFormat;
        }

        public override void Test()
        {
            // Field-level tests run first, then the record-level rules below.
            base.Test();
            foreach (Field field in Fields)
            {
                field.Test();
            }
            MandatoryFields();
            FieldOccurrences();
            Results.Add(RecordLevelTests.TaggedRecordHeaderEqLength(this));
            // Field 001 must be at position 1 and field 002 at position 2, following the order
            // Parse kept.
            Results.Add(RecordLevelTests.Field001First(GetFieldByPosition(1)));
            Results.Add(RecordLevelTests.Field002Exists(this));
            Results.Add(RecordLevelTests.Field002Second(GetFieldByPosition(2)));
            FieldLevelTests.ImageDataUncompressedLength(this, 11, 6, 7, 999);
            FieldLevelTests.ImageFormatValid(this, 999);
            // Each call compares one field (6 for width, 7 for height, and so on up to 12) with
            // the matching property of the image in field 999.
            FieldLevelTests.MatchesImageMetadata(this, Library.Enumerations.eImageFeature.Width, 6, 999);
            FieldLevelTests.MatchesImageMetadata(this, Library.Enumerations.eImageFeature.Height, 7, 999);
            FieldLevelTests.ImageDataUncompressedLength(this, 11, 6, 7, 999);
            FieldLevelTests.MatchesImageMetadata(this, Library.Enumerations.eImageFeature.ScaleUnits, 8, 999);
            FieldLevelTests.MatchesImageMetadata(this, Library.Enumerations.eImageFeature.HorizontalDensityUnits, 9, 999);
            FieldLevelTests.MatchesImageMetadata(this, Library.Enumerations.eImageFeature.VerticalDensityUnits, 10, 999);
            FieldLevelTests.MatchesImageMetadata(this, Library.Enumerations.eImageFeature.CompressionAlgorithm, 11, 999);
            FieldLevelTests.MatchesImageMetadata(this, Library.Enumerations.eImageFeature.BitDepth, 12, 999);
            // Applies the scale-unit rule on fields 16 and 17, which depends on the value of field
            // 8.
            Conditional_13_008();
            FieldLevelTests.ConditionalFields_14_Iff_13(this);
            FieldLevelTests.ConditionalFields_13_If_15(this);
            FieldLevelTests.Field999Last(this);
            FieldLevelTests.ConditionalSlc(this, 8, 9, 10, "[xx.008 to xx.010]-Conditional");
            FieldLevelTests.ConditionalSlc(this, 8, 16, 17, "[xx.008, xx.016, xx.017]-Conditional");
            InformationItemLevelTests.LhcRhcValue(this);
            InformationItemLevelTests.TvcBvcValue(this);
        }

        void MandatoryFields()
        {
            // Fields 1 to 13 and 999 must be present.
            List<uint> mandatory = ListUtilities.GetListFromRange(1, 13);
            mandatory.Add(999);
            RecordLevelTests.MandatoryFieldsPresent(this, mandatory);
        }

        void FieldOccurrences()
        {
            // The multiple list covers the same numbers that GetSpecializedField maps to Reserved,
            // and one and noMore together cover the defined fields. User-defined numbers 200 to
            // 900 appear in no list.
            List<uint> one = ListUtilities.GetListFromRange(1, 13);
            one.Add(999);

            List<uint> multiple = ListUtilities.GetListFromRange(18, 19);
            multiple.AddRange(ListUtilities.GetListFromRange(21, 23));
            multiple.AddRange(ListUtilities.GetListFromRange(25, 199));
            multiple.Add(901);
            multiple.AddRange(ListUtilities.GetListFromRange(905, 992));
            multiple.Add(994);

            List<uint> noMore = ListUtilities.GetListFromRange(14, 17);
            noMore.Add(20);
            noMore.Add(24);
            noMore.AddRange(ListUtilities.GetListFromRange(902, 904));
            noMore.Add(993);
            noMore.AddRange(ListUtilities.GetListFromRange(995, 998));

            RecordLevelTests.FieldOccurrences(this, multiple, one, noMore);
        }

        void Conditional_13_008()
        {
            var f008 = GetFirstOccurrenceByNumber(8);
            var f008Data = f008.GetData();
            var num008 = Ascii.ToNumber(f008Data);

            var f016 = GetFirstOccurrenceByNumber(16);
            var f016Data = f016.GetData();
            var str016 = Ascii.ToString(f016Data);

            var f017 = GetFirstOccurrenceByNumber(17);
            var f017Data = f017.GetData();
            var str017 = Ascii.ToString(f017Data);
 
            // A field counts as present only when it exists and has non-empty data.
            var f008Exists = f008 != null &&
                !f008Data.IsNullOrEmpty();

            var f016Exists = f016 != null &&
                !f016Data.IsNullOrEmpty();

            var f017Exists = f017 != null &&
                !f017Data.IsNullOrEmpty();

            if (!f008Exists)
                return;

            uint f008CompareValue;

            // Field 8 value 1 requires 16 and 17 to be at least 990; value 2 requires at least
            // 390; any other value skips the rule. E.g. 8 = 1 and 16 = 500 fails, while 16 = 1000
            // passes.
            switch (num008)
            {
                case 1:
                    f008CompareValue = 990;
                    break;
                case 2:
                    f008CompareValue = 390;
                    break;
                default:
                    return;
            }

            if (f016Exists)
            {
                var message = string.Format("13.008 Equals {0}. {1} Value {2} Greater Than Equal To {3}", num008, "13.016", str016, f008CompareValue);
                var results = FieldLevelTests.ValueGreaterThanEqual(f016, f008CompareValue).Results;
                // Wraps the comparison results in a level 2 result labelled "13.008-Conditional"
                // and stores it on field 16 itself, not on the record.
                f016.Results.Add(new Library.Classes.Result(Library.Enumerations.eLevel.L2, "13.008-Conditional", results, message));
            }

            if (f017Exists)
            {
                var message = string.Format("13.008 Equals {0}. {1} Value {2} Greater Than Equal To {3}", num008, "13.017", str017, f008CompareValue);
                var results = FieldLevelTests.ValueGreaterThanEqual(f017, f008CompareValue).Results;
                // Same rule and label for field 17, stored on field 17.
                f017.Results.Add(new Library.Classes.Result(Library.Enumerations.eLevel.L2, "13.008-Conditional", results, message));
            }
        }
    }
}
