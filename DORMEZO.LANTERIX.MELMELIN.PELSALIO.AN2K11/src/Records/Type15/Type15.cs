/*
 * Models record type 15 and validates it. Parse walks the raw bytes in Data with TaggedFieldParser
 * and turns each parsed field into a type-15 field class, a Reserved or UserDefined placeholder,
 * or an InvalidFormat that lists why it was rejected. Test has every field test itself before the
 * record adds its own checks: field order and presence, how often each number may occur,
 * conditional groups, agreement of fields 6 to 12 with the image in field 999, and the rule that
 * ties field 999 to field 18. Data must be set before Parse is called.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Traditional;
using System.Collections.Generic;
using System.Linq;
using Field_15_016 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields.Field_15_016;
using Reserved = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields.Reserved;
using UserDefined = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields.UserDefined;
using Field_15_903 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields.Field_15_903;
using Field_15_904 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields.Field_15_904;
using Field_15_002 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields.Field_15_002;
using Field_15_003 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields.Field_15_003;
using eImageFeature = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eImageFeature;
using Field_15_004 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields.Field_15_004;
using eInvalidType = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eInvalidType;
using ListUtilities = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ListUtilities;
using RecordLevelTests = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests.RecordLevelTests;
using InvalidFormat = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields.InvalidFormat;
using System.Xml.Serialization;
using Field_15_001 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields.Field_15_001;
using Field_15_005 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields.Field_15_005;
using Field_15_006 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields.Field_15_006;
using Field_15_007 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields.Field_15_007;
using Field_15_008 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields.Field_15_008;
using Field_15_009 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields.Field_15_009;
using Field_15_010 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields.Field_15_010;
using Field_15_011 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields.Field_15_011;
using Field_15_012 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields.Field_15_012;
using Field_15_013 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields.Field_15_013;
using Field_15_017 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields.Field_15_017;
using Field_15_018 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields.Field_15_018;
using Field_15_020 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields.Field_15_020;
using Field_15_024 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields.Field_15_024;
using Field_15_030 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields.Field_15_030;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using Field_15_902 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields.Field_15_902;
using Field_15_993 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields.Field_15_993;
using Field_15_996 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields.Field_15_996;
using Field_15_998 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields.Field_15_998;
using Field_15_999 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields.Field_15_999;
using Field_15_995 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields.Field_15_995;
using Field_15_997 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields.Field_15_997;
using TaggedFieldParser = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Traditional.TaggedFieldParser;
using System;
using Ascii = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Ascii;
using Utilities = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using Record = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged.Record;
using eLevel = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel;
using SubFieldUtilities = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities.SubFieldUtilities;
using FieldLevelTests = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests.FieldLevelTests;
using Field = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged.Field;
using eResult = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15
{
    /// <summary>
    /// XmlSerializer can only handle objects in Fields whose runtime types it knows. The type-15
    /// field classes that GetSpecializedField can return are named here, along with Reserved and
    /// UserDefined.
    /// </summary>
    [XmlInclude(typeof(Field_15_016))] 
    [XmlInclude(typeof(Field_15_903))] 
    [XmlInclude(typeof(Field_15_904))] 
    [XmlInclude(typeof(Field_15_999))] 
    [XmlInclude(typeof(Field_15_997))] 
    [XmlInclude(typeof(Field_15_995))] 
    [XmlInclude(typeof(Field_15_003))] 
    [XmlInclude(typeof(Field_15_004))] 
    [XmlInclude(typeof(Field_15_005))] 
    [XmlInclude(typeof(Field_15_006))] 
    [XmlInclude(typeof(Field_15_007))] 
    [XmlInclude(typeof(Field_15_008))] 
    [XmlInclude(typeof(Field_15_009))] 
    [XmlInclude(typeof(Field_15_010))] 
    [XmlInclude(typeof(Field_15_011))] 
    [XmlInclude(typeof(Field_15_012))] 
    [XmlInclude(typeof(Field_15_013))] 
    [XmlInclude(typeof(Field_15_017))] 
    [XmlInclude(typeof(Field_15_018))] 
    [XmlInclude(typeof(Field_15_020))] 
    [XmlInclude(typeof(Field_15_024))] 
    [XmlInclude(typeof(Field_15_030))] 
    [XmlInclude(typeof(Field_15_902))] 
    [XmlInclude(typeof(Field_15_993))] 
    [XmlInclude(typeof(Field_15_996))] 
    [XmlInclude(typeof(Field_15_002))] 
    [XmlInclude(typeof(Field_15_998))] 
    [XmlInclude(typeof(Field_15_001))] 
    [XmlInclude(typeof(Reserved))] 
    [XmlInclude(typeof(UserDefined))]
    public class Type15 : Record
    {
        #region Constants and Defaults
        /// <summary>
        /// Serves both as this record's RecordType and as the value a parsed field's own record
        /// type must equal in GetSpecializedField.
        /// </summary>
        public const int RecordTypeNumber = 15;
        #endregion

        public Type15()
            : base()
        {
            Description = "Variable-resolution palmprint image";
            RecordType = RecordTypeNumber;
        }

        /// <summary>
        /// Chains to the parameterless constructor, so Description and RecordType are set before
        /// the bytes are stored; nothing is parsed until Parse is called.
        /// </summary>
        public Type15(byte[] input)
            : this()
        {
            Data = input;
        }

        /// <summary>
        /// Fields are appended in the order the parser yields them, and later checks fetch fields
        /// by position. Fields is not cleared first, so a second call appends a second set of
        /// fields.
        /// </summary>
        public override void Parse()
        {
            TaggedFieldParser fieldParser = new TaggedFieldParser(Data);
            while (fieldParser.CanParse())
            {
                Fields.Add(GetSpecializedField(fieldParser.GetField()));
            }
        }

        /// <summary>
        /// Returns the field unchanged when the parser already marked it InvalidFormat. Otherwise
        /// it picks a class by field number and then confirms the record type; any failure yields a
        /// new InvalidFormat that lists every reason found.
        /// </summary>
        private static Field GetSpecializedField(Field field)
        {
            if (field is InvalidFormat)
            {
                return field;
            }

            // Stays null for numbers the chain below does not cover, such as 0 or anything above
            // 999, and that null is how an undefined field number is detected.
            Field candidateField = null;

            // Numbers with their own class get it. The gaps 14-15, 19, 21-23, 25-29, 31-199, 901,
            // 905-992 and 994 become Reserved, and 200-900 become UserDefined, with all bounds
            // inclusive.
            if (field.FieldNumber == 1) { candidateField = new Field_15_001(field); }
            else if (field.FieldNumber == 2) { candidateField = new Field_15_002(field); }
            else if (field.FieldNumber == 3) { candidateField = new Field_15_003(field); }
            else if (field.FieldNumber == 4) { candidateField = new Field_15_004(field); }
            else if (field.FieldNumber == 5) { candidateField = new Field_15_005(field); }
            else if (field.FieldNumber == 6) { candidateField = new Field_15_006(field); }
            else if (field.FieldNumber == 7) { candidateField = new Field_15_007(field); }
            else if (field.FieldNumber == 8) { candidateField = new Field_15_008(field); }
            else if (field.FieldNumber == 9) { candidateField = new Field_15_009(field); }
            else if (field.FieldNumber == 10) { candidateField = new Field_15_010(field); }
            else if (field.FieldNumber == 11) { candidateField = new Field_15_011(field); }
            else if (field.FieldNumber == 12) { candidateField = new Field_15_012(field); }
            else if (field.FieldNumber == 13) { candidateField = new Field_15_013(field); }
            else if (field.FieldNumber >= 14 && field.FieldNumber <= 15) { candidateField = new Reserved(field); }
            else if (field.FieldNumber == 16) { candidateField = new Field_15_016(field); }
            else if (field.FieldNumber == 17) { candidateField = new Field_15_017(field); }
            else if (field.FieldNumber == 18) { candidateField = new Field_15_018(field); }
            else if (field.FieldNumber == 19) { candidateField = new Reserved(field); }
            else if (field.FieldNumber == 20) { candidateField = new Field_15_020(field); }
            else if (field.FieldNumber >= 21 && field.FieldNumber <= 23) { candidateField = new Reserved(field); }
            else if (field.FieldNumber == 24) { candidateField = new Field_15_024(field); }
            else if (field.FieldNumber >= 25 && field.FieldNumber <= 29) { candidateField = new Reserved(field); }
            else if (field.FieldNumber == 30) { candidateField = new Field_15_030(field); }
            else if (field.FieldNumber >= 31 && field.FieldNumber <= 199) { candidateField = new Reserved(field); }
            else if (field.FieldNumber >= 200 && field.FieldNumber <= 900) { candidateField = new UserDefined(field); }
            else if (field.FieldNumber == 901) { candidateField = new Reserved(field); }
            else if (field.FieldNumber == 902) { candidateField = new Field_15_902(field); }
            else if (field.FieldNumber == 903) { candidateField = new Field_15_903(field); }
            else if (field.FieldNumber == 904) { candidateField = new Field_15_904(field); }
            else if (field.FieldNumber >= 905 && field.FieldNumber <= 992) { candidateField = new Reserved(field); }
            else if (field.FieldNumber == 993) { candidateField = new Field_15_993(field); }
            else if (field.FieldNumber == 994) { candidateField = new Reserved(field); }
            else if (field.FieldNumber == 995) { candidateField = new Field_15_995(field); }
            else if (field.FieldNumber == 996) { candidateField = new Field_15_996(field); }
            else if (field.FieldNumber == 997) { candidateField = new Field_15_997(field); }
            else if (field.FieldNumber == 998) { candidateField = new Field_15_998(field); }
            else if (field.FieldNumber == 999) { candidateField = new Field_15_999(field); }

            // A field whose own record type differs from 15 is rejected even when its number maps
            // to a class, because the candidate is discarded below.
            bool requiredRecord = field.RecordType == RecordTypeNumber;

            if (candidateField == null || !requiredRecord)
            {
                // Both reasons can land on one InvalidFormat: a field of record type 14 numbered
                // 1000 gets RecordTypeUndefined and FieldNumberUndefined, while one numbered 3
                // gets only RecordTypeUndefined.
                InvalidFormat invalidField = new InvalidFormat(field);

                if (!requiredRecord)
                {
                    invalidField.InvalidTypes.Add(eInvalidType.RecordTypeUndefined);
                }

                if (candidateField == null)
                {
                    invalidField.InvalidTypes.Add(eInvalidType.FieldNumberUndefined);
                }

                return invalidField;
            }
            return candidateField;
        }

        /// <summary>
        /// Each field's own Test runs before any record-level check, so field results are in place
        /// when the record-wide rules are applied.
        /// </summary>
        public override void Test()
        {
            base.Test();

            foreach (Field fieldIterator in Fields)
            fieldIterator.Test();

            MandatoryFields();
            FieldOccurrences();
            Results.Add(RecordLevelTests.TaggedRecordHeaderEqLength(this));
            // Position 1 must hold field 1 and position 2 must hold field 2, judged on whatever
            // GetFieldByPosition returns; a separate check requires field 2 to exist at all.
            Results.Add(RecordLevelTests.Field001First(GetFieldByPosition(1)));
            Results.Add(RecordLevelTests.Field002Exists(this));
            Results.Add(RecordLevelTests.Field002Second(GetFieldByPosition(2)));
            FieldLevelTests.Field999Last(this);
            // Fields 8, 9 and 10 form one conditional group, and fields 8, 16 and 17 form another;
            // the last argument labels each group.
            FieldLevelTests.ConditionalSlc(this, 8, 9, 10, "[xx.008 to xx.010]-Conditional");
            FieldLevelTests.ConditionalSlc(this, 8, 16, 17, "[xx.008, xx.016, xx.017]-Conditional");
            // Fields 6 through 12 are each compared with one property of the image in field 999,
            // one eImageFeature per field number.
            FieldLevelTests.MatchesImageMetadata(this, eImageFeature.Width, 6, 999);
            FieldLevelTests.MatchesImageMetadata(this, eImageFeature.Height, 7, 999);
            FieldLevelTests.MatchesImageMetadata(this, eImageFeature.ScaleUnits, 8, 999);
            FieldLevelTests.MatchesImageMetadata(this, eImageFeature.HorizontalDensityUnits, 9, 999);
            FieldLevelTests.MatchesImageMetadata(this, eImageFeature.VerticalDensityUnits, 10, 999);
            FieldLevelTests.MatchesImageMetadata(this, eImageFeature.CompressionAlgorithm, 11, 999);
            FieldLevelTests.MatchesImageMetadata(this, eImageFeature.BitDepth, 12, 999);
            // Passes fields 11, 6 and 7, the ones compared above with compression, width and
            // height, together with image field 999.
            FieldLevelTests.ImageDataUncompressedLength(this, 11, 6, 7, 999);
            FieldLevelTests.ImageFormatValid(this, 999);

            // Covers the same fields 6 through 12 whose values were compared with the image above,
            // each checked against field 999 by ConditionalFieldIff.
            var optionalFields = ListUtilities.GetListFromRange(6, 12);

            foreach (var optionalField in optionalFields)
            {
                RecordLevelTests.ConditionalFieldIff(this, optionalField, 999);
            }
            // Adds a result only when field 18 carries no "UP" item.
            Conditional_15_999();
        }

        #region Helper methods
        /// <summary>
        /// Fields 1 to 5 and 13 must be present; 13 lies outside the range, so it is added
        /// separately.
        /// </summary>
        private void MandatoryFields()
        {
            var mandatoryFields = ListUtilities.GetListFromRange(1, 5);
            mandatoryFields.Add(13);

            RecordLevelTests.MandatoryFieldsPresent(this, mandatoryFields);
        }

        /// <summary>
        /// Sorts field numbers into three lists for RecordLevelTests.FieldOccurrences. The
        /// mandatory list matches MandatoryFields. maxOne holds exactly the numbers
        /// GetSpecializedField maps to Reserved, and conditionalFields holds the remaining numbers
        /// that have their own class. User-defined numbers 200 to 900 are in none of the lists.
        /// </summary>
        private void FieldOccurrences()
        {
            var mandatoryFields = ListUtilities.GetListFromRange(1, 5);
            mandatoryFields.Add(13);

            // These ranges repeat the Reserved ranges in GetSpecializedField, so changing one
            // without the other makes parsing and occurrence checks disagree.
            var maxOne = new List<uint> { 14, 15, 19 };
            maxOne.AddRange(ListUtilities.GetListFromRange(21, 23));
            maxOne.AddRange(ListUtilities.GetListFromRange(25, 29));
            maxOne.AddRange(ListUtilities.GetListFromRange(31, 199));
            maxOne.Add(901);
            maxOne.AddRange(ListUtilities.GetListFromRange(905, 992));
            maxOne.Add(994);

            var conditionalFields = ListUtilities.GetListFromRange(6, 12);
            conditionalFields.AddRange(ListUtilities.GetListFromRange(16, 18));
            conditionalFields.Add(20);
            conditionalFields.Add(24);
            conditionalFields.Add(30);
            conditionalFields.AddRange(ListUtilities.GetListFromRange(902, 904));
            conditionalFields.Add(993);
            conditionalFields.AddRange(ListUtilities.GetListFromRange(995, 999));

            RecordLevelTests.FieldOccurrences(this, maxOne, mandatoryFields, conditionalFields);
        }

        /// <summary>
        /// If any subfield of the first field 18 has "UP" as its first information item, no result
        /// is added; otherwise a missing field 999 is an Error and a present one is Ok.
        /// </summary>
        private void Conditional_15_999() 
        {

            var field999 = GetFirstOccurrenceByNumber(999);
            var field018 = GetFirstOccurrenceByNumber(18);

            var name = string.Format("If Field 15.018 Does Not Contain 'UP', Field 15.999 Is Present".ToString());

          // Subfields with no first item are skipped, and the match is exact and case-sensitive,
          // so "up" does not count. Subfields "PR" and "UP" return early; an absent field 18
          // leaves the flag false, so the check still runs.
          bool field018Values = field018 != null && field018.SubFields.Select(sf => SubFieldUtilities.GetInformationItemAt(sf, 1)).Where(ii2 => ii2 != null).Any(ii2 => Ascii.ToString(ii2.Data).Equals("UP"));

            if (field018Values) return;


            var isPresent = field999 != null;
            // A record with neither field 18 nor field 999 gets an Error here.
            Results.Add(new Result(eLevel.L1, "15.999-CondCode Dependent", isPresent ? eResult.Ok : eResult.Error, name));
        }

        #endregion

        }
}
