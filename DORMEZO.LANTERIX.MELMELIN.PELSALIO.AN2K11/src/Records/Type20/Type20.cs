/*
 * Turns a raw tagged record into typed fields and then validates them. The byte-array constructor
 * only stores the input in Data. Parse reads it with TaggedFieldParser and passes each generic
 * Field through GetSpecializedField, which picks a subclass by field number and checks the record
 * type, then appends the result to Fields in read order. Test works on whatever Parse left in
 * Fields, so Parse must run first. Test runs each field's own checks, then the record-level checks
 * on order, presence and image metadata.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type20.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type20
{
    /// <summary>
    /// Class Type20
    /// </summary>
    [XmlInclude(typeof(Reserved))]
    [XmlInclude(typeof(Field_20_010))]
    [XmlInclude(typeof(Field_20_013))]
    [XmlInclude(typeof(Field_20_014))]
    [XmlInclude(typeof(Field_20_015))]
    [XmlInclude(typeof(Field_20_016))]
    [XmlInclude(typeof(Field_20_017))]
    [XmlInclude(typeof(Field_20_018))]
    [XmlInclude(typeof(Field_20_019))]
    [XmlInclude(typeof(Field_20_020))]
    [XmlInclude(typeof(Field_20_021))]
    [XmlInclude(typeof(Field_20_902))]
    [XmlInclude(typeof(Field_20_903))]
    [XmlInclude(typeof(Field_20_904))]
    [XmlInclude(typeof(Field_20_009))]
    [XmlInclude(typeof(Field_20_994))]
    [XmlInclude(typeof(Field_20_995))]
    [XmlInclude(typeof(Field_20_996))]
    [XmlInclude(typeof(Field_20_998))]
    [XmlInclude(typeof(Field_20_999))]
    [XmlInclude(typeof(UserDefined))]
    [XmlInclude(typeof(Field_20_011))]
    [XmlInclude(typeof(Field_20_012))]
    [XmlInclude(typeof(Field_20_001))]
    [XmlInclude(typeof(Field_20_993))]
    [XmlInclude(typeof(Field_20_002))]
    [XmlInclude(typeof(Field_20_003))]
    [XmlInclude(typeof(Field_20_004))]
    [XmlInclude(typeof(Field_20_005))]
    [XmlInclude(typeof(Field_20_006))]
    [XmlInclude(typeof(Field_20_007))]
    [XmlInclude(typeof(Field_20_008))]
    public class Type20
        : Record
    {
        /// <summary>
        /// Gets or sets the record type number.
        /// </summary>
        /// <value>The record type number.</value>
        public const int RecordTypeNumber = 20;

        /// <summary>
        /// Initializes a new instance of the <see cref="Type20"/> class.
        /// </summary>
        public Type20()
            : base()
        {
            // These defaults live in the parameterless constructor so that the byte-array
            // constructor, which chains to it, gets the same Description and RecordType.
            this.Description = "Source representation";
            this.RecordType = Type20.RecordTypeNumber;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Type20"/> class.
        /// </summary>
        /// <param name="input">The input.</param>
        public Type20(byte[] input)
            :
            this()
        {
            // Only stores the bytes; nothing is split into fields until Parse is called.
            this.Data = input;
        }

        /// <summary>
        /// Parses this instance.
        /// </summary>
        public override void Parse()
        {
            // The parser is built over whatever is in Data at call time, so Data must be set
            // before Parse runs.
            TaggedFieldParser data = new TaggedFieldParser(Data);
            // Reads fields until the parser reports it can go no further; empty input simply adds
            // nothing.
            while (data.CanParse())
            {
                // Fields are appended in the order they are read, and the position checks in Test
                // (GetFieldByPosition(1) and (2)) depend on that order.
                Fields.Add(GetSpecializedField(data.GetField()));
            }
        }

        /// <summary>
        /// Maps a parsed field to its Type 20 class by FieldNumber and checks that its RecordType
        /// is 20. For example, number 50 becomes Reserved and 150 becomes UserDefined. Number 0 or
        /// 1000 matches no branch, so newField stays null and an InvalidFormat is returned.
        /// </summary>
        private static Field GetSpecializedField(Field field)
        {
            // Did not parse correctly so we're done
            if (field is InvalidFormat)
            {
                // A field the parser already marked InvalidFormat is returned unchanged, and its
                // record type is not checked.
                return field;
            }

            // newField to return
            Field newField = null;
            // True if the Record Types match, false otherwise
            bool recType;

            // Exact numbers 1 to 21, 902 to 904, 993 to 996, 998 and 999 each get their own class.
            // The ranges 22 to 99, 901, 905 to 992 and 997 map to Reserved, and 100 to 900 maps to
            // UserDefined.
            if (field.FieldNumber == 1)
            {
                newField = new Field_20_001(field);
            }
            else if (field.FieldNumber == 2)
            {
                newField = new Field_20_002(field);
            }
            else if (field.FieldNumber == 3)
            {
                newField = new Field_20_003(field);
            }
            else if (field.FieldNumber == 4)
            {
                newField = new Field_20_004(field);
            }
            else if (field.FieldNumber == 5)
            {
                newField = new Field_20_005(field);
            }
            else if (field.FieldNumber == 6)
            {
                newField = new Field_20_006(field);
            }
            else if (field.FieldNumber == 7)
            {
                newField = new Field_20_007(field);
            }
            else if (field.FieldNumber == 8)
            {
                newField = new Field_20_008(field);
            }
            else if (field.FieldNumber == 9)
            {
                newField = new Field_20_009(field);
            }
            else if (field.FieldNumber == 10)
            {
                newField = new Field_20_010(field);
            }
            else if (field.FieldNumber == 11)
            {
                newField = new Field_20_011(field);
            }
            else if (field.FieldNumber == 12)
            {
                newField = new Field_20_012(field);
            }
            else if (field.FieldNumber == 13)
            {
                newField = new Field_20_013(field);
            }
            else if (field.FieldNumber == 14)
            {
                newField = new Field_20_014(field);
            }
            else if (field.FieldNumber == 15)
            {
                newField = new Field_20_015(field);
            }
            else if (field.FieldNumber == 16)
            {
                newField = new Field_20_016(field);
            }
            else if (field.FieldNumber == 17)
            {
                newField = new Field_20_017(field);
            }
            else if (field.FieldNumber == 18)
            {
                newField = new Field_20_018(field);
            }
            else if (field.FieldNumber == 19)
            {
                newField = new Field_20_019(field);
            }
            else if (field.FieldNumber == 20)
            {
                newField = new Field_20_020(field);
            }
            else if (field.FieldNumber == 21)
            {
                newField = new Field_20_021(field);
            }
            else if (field.FieldNumber >= 22 && field.FieldNumber <= 99)
            {
                newField = new Reserved(field);
            }
            else if (field.FieldNumber >= 100 && field.FieldNumber <= 900)
            {
                newField = new UserDefined(field);
            }
            else if (field.FieldNumber == 901)
            {
                newField = new Reserved(field);
            }
            else if (field.FieldNumber == 902)
            {
                newField = new Field_20_902(field);
            }
            else if (field.FieldNumber == 903)
            {
                newField = new Field_20_903(field);
            }
            else if (field.FieldNumber == 904)
            {
                newField = new Field_20_904(field);
            }
            else if (field.FieldNumber >= 905 && field.FieldNumber <= 992)
            {
                newField = new Reserved(field);
            }
            else if (field.FieldNumber == 993)
            {
                newField = new Field_20_993(field);
            }
            else if (field.FieldNumber == 994)
            {
                newField = new Field_20_994(field);
            }
            else if (field.FieldNumber == 995)
            {
                newField = new Field_20_995(field);
            }
            else if (field.FieldNumber == 996)
            {
                newField = new Field_20_996(field);
            }
            else if (field.FieldNumber == 997)
            {
                newField = new Reserved(field);
            }
            else if (field.FieldNumber == 998)
            {
                newField = new Field_20_998(field);
            }
            else if (field.FieldNumber == 999)
            {
                newField = new Field_20_999(field);
            }

            // Test Record Types
            recType = field.RecordType == RecordTypeNumber;

            // if newField is null or not the proper record type, return invalid field format
            if (newField == null || !recType)
            {
                // The original field is wrapped rather than discarded, and both reasons can be
                // recorded at once. A field numbered 999 with RecordType 19 gets only
                // RecordTypeUndefined. A field numbered 1000 with RecordType 19 gets both reasons.
                InvalidFormat invalid = new InvalidFormat(field);
                if (!recType)
                {
                    invalid.InvalidTypes.Add(eInvalidType.RecordTypeUndefined);
                }
                if (newField == null)
                {
                    invalid.InvalidTypes.Add(eInvalidType.FieldNumberUndefined);
                }
                // An InvalidFormat still goes into Fields, so Test later calls Test on it like any
                // other field.
                return invalid;
            }
            // else return the new field
            else
            {
                // Returned only when the number mapped to a class and the record type equals
                // RecordTypeNumber.
                return newField;
            }
        }

        /// <summary>
        /// Validates this Record.
        /// </summary>
        public override void Test()
        {
            // Base checks run first, then every field validates itself, before the record-wide
            // checks that read those same fields.
            base.Test();
            // Validate fields first
            foreach (Field field in Fields)
            {
                // Each field, including Reserved, UserDefined and InvalidFormat entries, runs its
                // own Test and collects its own Results.
                field.Test();
            }
            // Test Type20.001 is 20 -- done in Parse

            // Record header is consistent with record length
            Results.Add(RecordLevelTests.TaggedRecordHeaderEqLength(this));

            // Type20.001 is the first field
            Results.Add(RecordLevelTests.Field001First(GetFieldByPosition(1)));

            // Type20.002 exists
            Results.Add(RecordLevelTests.Field002Exists(this));

            // Type20.002 is second
            Results.Add(RecordLevelTests.Field002Second(GetFieldByPosition(2)));

            // 997 is passed as a field number with its label. GetSpecializedField maps that number
            // to Reserved instead of rejecting it.
            Results.Add(RecordLevelTests.CommonFieldNotPresent(this.Fields, 997, "xx.997-RecordTypes"));

            // Type20.999 is last
            FieldLevelTests.Field999Last(this);

            // Field numbers 8, 9 and 10 are passed together with a label string. The second call
            // reuses 8 with 17 and 18 under its own label.
            FieldLevelTests.ConditionalSlc(this, 8, 9, 10, "[xx.008 to xx.010]-Conditional");
            FieldLevelTests.ConditionalSlc(this, 8, 17, 18, "[20.008, 20.017, 20.018]-Conditional");

            // Field 6 is paired with field 999 for the width feature, and the next call pairs
            // field 7 with 999 for height. The false flag is passed the same way in both calls.
            FieldLevelTests.MatchesImageMetadata(this, eImageFeature.Width, 6, 999, false);
            FieldLevelTests.MatchesImageMetadata(this, eImageFeature.Height, 7, 999, false);

            // Field 11 is passed together with fields 6, 7 and 999. In Field_20_011, field 11 is
            // the one checked against Table15.
            FieldLevelTests.ImageDataUncompressedLength(this, 11, 6, 7, 999, false);
        }
    }
}
