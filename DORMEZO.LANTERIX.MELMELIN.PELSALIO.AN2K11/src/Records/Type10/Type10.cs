/*
 * Turns the raw bytes of one tagged face, body-part or scar/mark/tattoo image record into typed
 * field objects, then runs record-level checks against them. The byte constructor only stores
 * Data, so Parse must run before Test. Parse reads each tagged field in file order and maps it by
 * field number to a specialised, reserved, user-defined, legacy or InvalidFormat field. Test first
 * runs the base and per-field tests, then the cross-field rules defined here. Those rules look
 * fields up by number, read their ASCII data and add Result entries either to the fields involved
 * or to the record's own Results.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Field = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged.Field;

#region

#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10
{
    /// <summary>
    /// Face, Other Body Part Or Scar, Mark, Tattoo(SMT) Image Record
    /// </summary>
    [XmlInclude(typeof(Field_10_004)), XmlInclude(typeof(Field_10_032)), XmlInclude(typeof(Field_10_001)), XmlInclude(typeof(Field_10_002)),
    XmlInclude(typeof(Field_10_003)), XmlInclude(typeof(Field_10_005)), XmlInclude(typeof(Field_10_006)), XmlInclude(typeof(Field_10_007)),
    XmlInclude(typeof(Field_10_008)), XmlInclude(typeof(Field_10_009)), XmlInclude(typeof(Field_10_010)), XmlInclude(typeof(Field_10_011)),
    XmlInclude(typeof(Field_10_012)), XmlInclude(typeof(Field_10_013)), XmlInclude(typeof(Field_10_014)), XmlInclude(typeof(Field_10_015)),
    XmlInclude(typeof(Field_10_016)), XmlInclude(typeof(Field_10_017)), XmlInclude(typeof(Field_10_018)), XmlInclude(typeof(Field_10_019)),
    XmlInclude(typeof(Field_10_020)), XmlInclude(typeof(Field_10_021)), XmlInclude(typeof(Field_10_023)), XmlInclude(typeof(Field_10_024)),
    XmlInclude(typeof(Field_10_025)), XmlInclude(typeof(Field_10_026)), XmlInclude(typeof(Field_10_027)), XmlInclude(typeof(Field_10_028)),
    XmlInclude(typeof(Field_10_029)), XmlInclude(typeof(Field_10_030)), XmlInclude(typeof(Field_10_031)), XmlInclude(typeof(Field_10_996)),
    XmlInclude(typeof(Field_10_033)), XmlInclude(typeof(Field_10_038)), XmlInclude(typeof(Field_10_039)), XmlInclude(typeof(Field_10_040)),
    XmlInclude(typeof(Field_10_041)), XmlInclude(typeof(Field_10_042)), XmlInclude(typeof(Field_10_043)), XmlInclude(typeof(Field_10_044)),
    XmlInclude(typeof(Field_10_045)), XmlInclude(typeof(Field_10_902)), XmlInclude(typeof(Field_10_903)), XmlInclude(typeof(Field_10_904)),
    XmlInclude(typeof(Field_10_993)), XmlInclude(typeof(Field_10_995)), XmlInclude(typeof(Field_10_997)), XmlInclude(typeof(Field_10_998)),
    XmlInclude(typeof(Field_10_999)), XmlInclude(typeof(Reserved)), XmlInclude(typeof(UserDefined)), XmlInclude(typeof(Legacy))]
    public class Type10 : Classes.Tagged.Record
    {
        // Assigned to RecordType and compared in GetSpecializedField against each parsed field's
        // own record type, so a field tagged with any other type number is rejected as
        // InvalidFormat.
        public const int RecordTypeNumber = 10;

        /// <summary>
        /// Default constructor sets description and type number
        /// </summary>
        public Type10()
        {
            Description = "Face, other body part, or scar, mark tattoo (SMT) image";
            RecordType = RecordTypeNumber;
        }

        // Use When Instantiating From AN2K11 File Input

        /// <summary>
        /// Convenience constructor inputs intrinsic data in bytes to fields below
        /// </summary>
        /// <param name="input"></param>
        public Type10(byte[] input)
            : this()
        {
            // Only stores the bytes. Fields stays untouched until Parse is called.
            Data = input;
        }

        /// <summary>
        /// Sets this instance to logical parse of intrinsic data.
        /// </summary>
        public override void Parse()
        {
            // Fields are appended in the order the parser yields them. The position checks in Test
            // (field 1 first, field 2 second) read back that order through GetFieldByPosition.
            // Fields is not cleared here, so each call appends another full set of parsed fields.
            var parser = new TaggedFieldParser(Data);
            while (parser.CanParse())
                Fields.Add(GetSpecializedField(parser.GetField()));
        }

        /// <summary>
        /// Converts GenericTaggedData field to a specialized field based on type number and field id.
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        private static Field GetSpecializedField(Field field)
        {
            // IF PARSE FAILED TO FIELD CONTENT
            if (field is InvalidFormat)
                return field;

            // Stays null when no branch below matches, for example field number 0 or anything
            // above 999. That null later becomes FieldNumberUndefined.
            Field specialized = null;

            // The chain maps numbers to classes. 1–21, 23–33, 38–45, 902–904, 993 and 995–999 get
            // their own class, and 22 becomes Legacy. 34–37, 46–199, 901, 905–992 and 994 become
            // Reserved, and 200–900 become UserDefined. For example, 150 gives Reserved, 500 gives
            // UserDefined and 1000 gives null.
            if (field.FieldNumber.Equals(1))
                specialized = new Field_10_001(field);
            else if (field.FieldNumber.Equals(2))
                specialized = new Field_10_002(field);
            else if (field.FieldNumber.Equals(3))
                specialized = new Field_10_003(field);
            else if (field.FieldNumber.Equals(4))
                specialized = new Field_10_004(field);
            else if (field.FieldNumber.Equals(5))
                specialized = new Field_10_005(field);
            else if (field.FieldNumber.Equals(6))
                specialized = new Field_10_006(field);
            else if (field.FieldNumber.Equals(7))
                specialized = new Field_10_007(field);
            else if (field.FieldNumber.Equals(8))
                specialized = new Field_10_008(field);
            else if (field.FieldNumber.Equals(9))
                specialized = new Field_10_009(field);
            else if (field.FieldNumber.Equals(10))
                specialized = new Field_10_010(field);
            else if (field.FieldNumber.Equals(11))
                specialized = new Field_10_011(field);
            else if (field.FieldNumber.Equals(12))
                specialized = new Field_10_012(field);
            else if (field.FieldNumber.Equals(13))
                specialized = new Field_10_013(field);
            else if (field.FieldNumber.Equals(14))
                specialized = new Field_10_014(field);
            else if (field.FieldNumber.Equals(15))
                specialized = new Field_10_015(field);
            else if (field.FieldNumber.Equals(16))
                specialized = new Field_10_016(field);
            else if (field.FieldNumber.Equals(17))
                specialized = new Field_10_017(field);
            else if (field.FieldNumber.Equals(18))
                specialized = new Field_10_018(field);
            else if (field.FieldNumber.Equals(19))
                specialized = new Field_10_019(field);
            else if (field.FieldNumber.Equals(20))
                specialized = new Field_10_020(field);
            else if (field.FieldNumber.Equals(21))
                specialized = new Field_10_021(field);
            else if (field.FieldNumber.Equals(22))
                specialized = new Legacy(field);
            else if (field.FieldNumber.Equals(23))
                specialized = new Field_10_023(field);
            else if (field.FieldNumber.Equals(24))
                specialized = new Field_10_024(field);
            else if (field.FieldNumber.Equals(25))
                specialized = new Field_10_025(field);
            else if (field.FieldNumber.Equals(26))
                specialized = new Field_10_026(field);
            else if (field.FieldNumber.Equals(27))
                specialized = new Field_10_027(field);
            else if (field.FieldNumber.Equals(28))
                specialized = new Field_10_028(field);
            else if (field.FieldNumber.Equals(29))
                specialized = new Field_10_029(field);
            else if (field.FieldNumber.Equals(30))
                specialized = new Field_10_030(field);
            else if (field.FieldNumber.Equals(31))
                specialized = new Field_10_031(field);
            else if (field.FieldNumber.Equals(32))
                specialized = new Field_10_032(field);
            else if (field.FieldNumber.Equals(33))
                specialized = new Field_10_033(field);
            else if (field.FieldNumber >= 34 && field.FieldNumber <= 37)
                specialized = new Reserved(field);
            else if (field.FieldNumber.Equals(38))
                specialized = new Field_10_038(field);
            else if (field.FieldNumber.Equals(39))
                specialized = new Field_10_039(field);
            else if (field.FieldNumber.Equals(40))
                specialized = new Field_10_040(field);
            else if (field.FieldNumber.Equals(41))
                specialized = new Field_10_041(field);
            else if (field.FieldNumber.Equals(42))
                specialized = new Field_10_042(field);
            else if (field.FieldNumber.Equals(43))
                specialized = new Field_10_043(field);
            else if (field.FieldNumber.Equals(44))
                specialized = new Field_10_044(field);
            else if (field.FieldNumber.Equals(45))
                specialized = new Field_10_045(field);
            else if (field.FieldNumber >= 46 && field.FieldNumber <= 199)
                specialized = new Reserved(field);
            else if (field.FieldNumber >= 200 && field.FieldNumber <= 900)
                specialized = new UserDefined(field);
            else if (field.FieldNumber.Equals(901))
                specialized = new Reserved(field);
            else if (field.FieldNumber.Equals(902))
                specialized = new Field_10_902(field);
            else if (field.FieldNumber.Equals(903))
                specialized = new Field_10_903(field);
            else if (field.FieldNumber.Equals(904))
                specialized = new Field_10_904(field);
            else if (field.FieldNumber >= 905 && field.FieldNumber <= 992)
                specialized = new Reserved(field);
            else if (field.FieldNumber.Equals(993))
                specialized = new Field_10_993(field);
            else if (field.FieldNumber.Equals(994))
                specialized = new Reserved(field);
            else if (field.FieldNumber.Equals(995))
                specialized = new Field_10_995(field);
            else if (field.FieldNumber.Equals(996))
                specialized = new Field_10_996(field);
            else if (field.FieldNumber.Equals(997))
                specialized = new Field_10_997(field);
            else if (field.FieldNumber.Equals(998))
                specialized = new Field_10_998(field);
            else if (field.FieldNumber.Equals(999))
                specialized = new Field_10_999(field);

            // The record-type check comes after the number mapping so both faults can be reported
            // together. A field tagged 14.001 maps to Field_10_001 but still fails here and is
            // returned as InvalidFormat carrying RecordTypeUndefined only.
            bool fldTypeValid = field.RecordType == RecordTypeNumber;
            if (specialized != null && fldTypeValid)
                return specialized;

            // The InvalidFormat wraps the original generic field, not the specialised object built
            // above, which is discarded.
            var invalid = new InvalidFormat(field);
            if (!fldTypeValid)
                invalid.InvalidTypes.Add(eInvalidType.RecordTypeUndefined);
            // Both flags can be set at once, for example a field tagged 14.1000.
            if (specialized == null)
                invalid.InvalidTypes.Add(eInvalidType.FieldNumberUndefined);

            return invalid;
        }

        #region Public Methods

        #region Tests

        /// <summary>
        /// Tests Are Initiated From Here
        /// </summary>
        public override void Test()
        {
            // Base tests run first, then every field's own tests, and only then the cross-field
            // rules that follow.
            base.Test();
            foreach (Field field in Fields)
                field.Test();

            // Presence and occurrence counts are checked before the position and conditional
            // rules.
            MandatoryFields();
            FieldOccurrences();
            // These four record-level results go into the record's Results rather than onto
            // individual fields.
            Results.Add(RecordLevelTests.TaggedRecordHeaderEqLength(this));
            // Position 1 is the first entry in Fields, which is file order as built by Parse.
            Results.Add(RecordLevelTests.Field001First(GetFieldByPosition(1)));
            Results.Add(RecordLevelTests.Field002Exists(this));
            Results.Add(RecordLevelTests.Field002Second(GetFieldByPosition(2)));
            // Field999Last and the later FieldLevelTests calls receive the record itself, and
            // their return values are not kept.
            FieldLevelTests.Field999Last(this);
            // Passes field 8 together with fields 9 and 10 under the given label. The next line
            // does the same for 8, 16 and 17.
            FieldLevelTests.ConditionalSlc(this, 8, 9, 10, "[xx.008 to xx.010]-Conditional");
            FieldLevelTests.ConditionalSlc(this, 8, 16, 17, "[xx.008, xx.016, xx.017]-Conditional");

            // Each of these Conditional methods adds its own results and returns early when the
            // fields it needs are absent.
            ConditionalValueCga();
            Conditional_10_013();
            Conditional_10_014_15();
            Conditional_10_021();
            Conditional_10_023();
            Conditional_10_025();
            Conditional_10_026();
            Conditional_10_027_028();
            Conditional_10_033();
            Conditional_10_040_042();
            Conditional_10_043();
            // Field numbers 43 and 42 are passed in that order, alongside Conditional_10_043,
            // which compares their subfield counts.
            FieldLevelTests.ConditionalField(this, 43, 42, "10.043-CondCode Dependent");

            // Each listed field, when present, requires 10.003 to equal 'FACE'. Only field 41 is
            // negated, so its presence requires 10.003 to be anything but 'FACE'.
            ConditionalFace(18, false);
            ConditionalFace(19, false);
            ConditionalFace(20, false);
            ConditionalFace(24, false);
            ConditionalFace(25, false);
            ConditionalFace(26, false);
            ConditionalFace(27, false);
            ConditionalFace(28, false);
            ConditionalFace(29, false);
            ConditionalFace(31, false);
            ConditionalFace(32, false);
            ConditionalFace(41, true);
            ConditionalFace(45, false);
            
            // Field 11 (compression), 6 and 7 (pixel dimensions) and 999 (image data) feed the
            // uncompressed length check.
            FieldLevelTests.ImageDataUncompressedLength(this, 11, 6, 7, 999, false);
            FieldLevelTests.ImageFormatValid(this, 999, false);
            // Each call compares one property read from the image in field 999 with the value of
            // the listed field: 6 width, 7 height, 8 scale units, 9 and 10 densities, 11
            // compression.
            FieldLevelTests.MatchesImageMetadata(this, eImageFeature.Width, 6, 999, false);
            FieldLevelTests.MatchesImageMetadata(this, eImageFeature.Height, 7, 999, false);
            FieldLevelTests.MatchesImageMetadata(this, eImageFeature.ScaleUnits, 8, 999, false);
            FieldLevelTests.MatchesImageMetadata(this, eImageFeature.HorizontalDensityUnits, 9, 999, false);
            FieldLevelTests.MatchesImageMetadata(this, eImageFeature.VerticalDensityUnits, 10, 999, false);
            FieldLevelTests.MatchesImageMetadata(this, eImageFeature.CompressionAlgorithm, 11, 999, false);
            Values_10_014();
            // Fields 15, 33 and 45 are passed together with the argument 0.
            InformationItemLevelTests.ValuesHpoVpo(this, new List<uint> { 15, 33, 45 }, 0);
            ValuesOpposite_10_021_025();
            Values_10_029_032();
        }

        // Fields in the range 1 to 12, plus 999, must appear. The same list is reused as the
        // exactly-once set in FieldOccurrences.
        private void MandatoryFields()
        {
            List<uint> mandatory = ListUtilities.GetListFromRange(1, 12);
            mandatory.Add(999);
            RecordLevelTests.MandatoryFieldsPresent(this, mandatory);
        }

        // Builds three disjoint lists: exactly once (1–12 and 999), never (the same reserved
        // numbers that GetSpecializedField maps to Reserved), and at most once. Field 22 and the
        // user-defined range 200–900 appear in none of the lists.
        private void FieldOccurrences()
        {
            // MANDATORY
            List<uint> done1 = ListUtilities.GetListFromRange(1, 12);
            done1.Add(999);
            // NONE
            List<uint> done0 = ListUtilities.GetListFromRange(34, 37);
            done0.AddRange(ListUtilities.GetListFromRange(46, 199));
            done0.Add(901);
            done0.AddRange(ListUtilities.GetListFromRange(905, 992));
            done0.Add(994);
            // ZERO OR ONCE
            List<uint> doneZeroOrOnce = ListUtilities.GetListFromRange(13, 21);
            doneZeroOrOnce.AddRange(ListUtilities.GetListFromRange(23, 33));
            doneZeroOrOnce.AddRange(ListUtilities.GetListFromRange(38, 45));
            doneZeroOrOnce.AddRange(ListUtilities.GetListFromRange(902, 904));
            doneZeroOrOnce.Add(993);
            doneZeroOrOnce.AddRange(ListUtilities.GetListFromRange(995, 998));
            RecordLevelTests.FieldOccurrences(this, done0, done1, doneZeroOrOnce);
        }

        // Enforces that 10.013 exists exactly when 10.003 is 'FACE'. When 10.003 is missing, empty
        // or different and 10.013 is present, one shared Error result goes to 10.013 and to 10.003
        // if it exists. When 10.003 is 'FACE', a missing 10.013 is an Error on 10.003, and
        // otherwise both fields get Ok.
        public void Conditional_10_013()
        {
            Field field13 = GetFirstOccurrenceByNumber(13);
            Field field3 = GetFirstOccurrenceByNumber(3);
            byte[] field3data = SubFieldUtilities.GetData(field3);
            // The comparison is String.Equals, so it is ordinal and case sensitive: 'Face' or
            // 'FACE ' fail.
            if (field3 == null || ByteUtilities.IsNullOrEmpty(field3data) || !Ascii.ToString(field3data).Equals("FACE"))
            {
                // The first branch returns whether or not 10.013 exists, so nothing is recorded
                // for a non-face record without 10.013.
                if (FieldByNumberExists(13))
                {
                    var result = new Result(eLevel.L2, "10.003-10.013-Conditional",
                                            eResult.Error, "Field 10.013 Is Present Only If The Value Of Field 10.003 Equals 'FACE'");
                    field13.Results.Add(result);
                    if (field3 != null) field3.Results.Add(result);
                }
                return;
            }
            // Reaching here means 10.003 read exactly 'FACE', so only the presence of 10.013
            // decides the outcome.
            if (Ascii.ToString(field3data).Equals("FACE"))
            {
                if (field13 == null)
                    field3.Results.Add(
                        new Result(eLevel.L2, "10.003-10.013-Conditional", eResult.Error,
                                   "If Value Equals 'FACE', Field 10.013 Is Mandatory"));
                else
                {
                    field3.Results.Add(new Result(eLevel.L2, "10.003-10.013-Conditional", eResult.Ok, ""));
                    field13.Results.Add(new Result(eLevel.L2, "10.003-10.013-Conditional", eResult.Ok, ""));
                }
            }
        }

        // 10.014 and 10.015 are valid only for face records whose 10.013 code, when given, is
        // outside 30, 32, 40, 42, 50, 51 and 52. For example, 10.003 = 'FACE' with 10.013 = '40'
        // makes cnd false, so each of 14 and 15 that is present gets Error. Absent fields get no
        // result at all.
        public void Conditional_10_014_15()
        {
            Field field15 = GetFirstOccurrenceByNumber(15);
            Field field14 = GetFirstOccurrenceByNumber(14);
            Field field13 = GetFirstOccurrenceByNumber(13);
            Field field03 = GetFirstOccurrenceByNumber(3);
            byte[] faceb = SubFieldUtilities.GetData(field03);
            // The null test comes first in the conjunction, so ToString is only reached when field
            // 3 exists.
            bool cnd = field03 != null && Ascii.ToString(faceb).Equals("FACE");
            // The {0:000} placeholder is filled per field below, so 14 renders as '014'. The
            // 10.013 clause is appended only when 10.013 exists.
            var cndSb = new StringBuilder("If Field 10.{0:000} Present, Field 10.003 Equals 'FACE'");
            if (field13 != null)
            {
                var codes = new List<uint> { 30, 32, 40, 42, 50, 51, 52 };
                cndSb.Append(" And Field 10.013 Not Member Of 30, 32, 40, 42, 50, 51, 52");
                // ToNumber reads the first subfield's ASCII digits as an unsigned code, for
                // example '42' gives 42, which is in the list.
                uint actual = Ascii.ToNumber(SubFieldUtilities.GetData(field13));
                if (codes.Contains(actual))
                    cnd = false;
            }
            if (field14 != null)
                field14.Results.Add(
                    new Result(eLevel.L2, "10.014-CondCode Dependent", cnd ? eResult.Ok : eResult.Error, string.Format(cndSb.ToString(), 14)));
            if (field15 != null)
                field15.Results.Add(
                    new Result(eLevel.L2, "10.015-CondCode Dependent", cnd ? eResult.Ok : eResult.Error, string.Format(cndSb.ToString(), 15)));
        }

        // Runs only when 10.021 is present. It is Ok when 10.003 is 'FACE' and, if 10.020 exists,
        // 10.020 is exactly 'A'. A missing 10.020 does not fail the check.
        public void Conditional_10_021()
        {
            Field field21 = GetFirstOccurrenceByNumber(21);
            Field field20 = GetFirstOccurrenceByNumber(20);
            Field field03 = GetFirstOccurrenceByNumber(3);
            byte[] faceb = SubFieldUtilities.GetData(field03);
            if (field21 == null) return;

            bool cnd = field03 != null && Ascii.ToString(faceb).Equals("FACE");
            var cndSb = new StringBuilder("If Field 10.021 Present, Field 10.003 Equals 'FACE'");
            if (field20 != null)
            {
                string s = Ascii.ToString(SubFieldUtilities.GetData(field20));
                cndSb.Append(" And Field 10.020 Equals 'A'");
                if (!s.Equals("A"))
                    cnd = false;
            }
            field21.Results.Add(
                new Result(eLevel.L2, "10.021-CondCode Dependent", cnd ? eResult.Ok : eResult.Error, cndSb.ToString()));
        }

        // When 10.013's numeric code is 40 or more, 10.023 must be present. For example, 51
        // triggers the check and 30 returns silently. The result is attached to 10.013, not to
        // 10.023.
        public void Conditional_10_023()
        {
            Field field23 = GetFirstOccurrenceByNumber(23);
            Field field13 = GetFirstOccurrenceByNumber(13);
            if (field13 == null) return;

            byte[] data = SubFieldUtilities.GetData(field13);
            bool cnd = Ascii.ToNumber(data) >= 40;
            if (!cnd) return;

            bool passed = field23 != null;
            var cndSb = new StringBuilder("If Field 10.013 Is 40 Or Greater, Field 10.023 Present");
            field13.Results.Add(new Result(eLevel.L2, "10.023-CondCode Dependent", passed ? eResult.Ok : eResult.Error, cndSb.ToString()));
        }

        // Pairs 10.020 with 10.025. 'D' requires 10.025, while 'F', 'L' or 'R' forbid it. Any
        // other 10.020 value, or no 10.020, records nothing. The outcome goes to the record's
        // Results, not to a field.
        public void Conditional_10_025()
        {
            Field field25 = GetFirstOccurrenceByNumber(25);
            Field field20 = GetFirstOccurrenceByNumber(20);
            Field field03 = GetFirstOccurrenceByNumber(3);
            if (field20 == null) return;

            string d = Ascii.ToString(SubFieldUtilities.GetData(field20));
            string cnd;
            eResult result;
            if (d.Equals("D"))
            {
                // Ok only if 10.025 exists.
                cnd = "If Field 10.020 Equals D, Then 10.025 Present";
                result = field25 != null ? eResult.Ok : eResult.Error;
            }
            else if (AssertTest.MemberOf(eLevel.L2, "10.025-CondCode Dependent", d, new[] { "F", "L", "R" }).Results == eResult.Ok)
            {
                // Here the result is inverted: Ok only if 10.025 is absent.
                cnd = "If Field 10.020 Member Of F, L, R, Then 10.025 Not Present";
                result = field25 == null ? eResult.Ok : eResult.Error;
            }
            else return;
            Results.Add(new Result(eLevel.L2, "10.025-CondCode Dependent", result, cnd));
        }

        // Needs both 10.003 and 10.013. When the code is 40, 50 or 51 and the type is 'FACE',
        // 10.026 must be present. For example, 50 with 'FACE' but no 10.026 adds Error to 10.013,
        // while 52 returns without a result.
        public void Conditional_10_026()
        {
            Field field26 = GetFirstOccurrenceByNumber(26);
            Field field13 = GetFirstOccurrenceByNumber(13);
            Field field03 = GetFirstOccurrenceByNumber(3);
            if (field03 == null || field13 == null) return;

            var codes = new List<uint> { 40, 50, 51 };
            bool cnd1 = codes.Contains(Ascii.ToNumber(SubFieldUtilities.GetData(field13)));
            bool cnd2 = Ascii.ToString(SubFieldUtilities.GetData(field03)).Equals("FACE");
            if (!cnd1 || !cnd2) return;

            var cndSb = new StringBuilder("If Field 10.013 Is Member Of 40, 50, 51 AND Field 10.003 Equals 'FACE', Field 10.026 Is Present");
            bool passed = field26 != null;
            field13.Results.Add(new Result(eLevel.L2, "10.026-CondCode Dependent", passed ? eResult.Ok : eResult.Error, cndSb.ToString()));
        }

        // With 10.003 = 'FACE' and a 10.013 code of 40 or more, 40 included, both 10.027 and
        // 10.028 must be present. Each gets its own result, and both results are added to 10.013.
        public void Conditional_10_027_028()
        {
            Field field27 = GetFirstOccurrenceByNumber(27);
            Field field28 = GetFirstOccurrenceByNumber(28);
            Field field03 = GetFirstOccurrenceByNumber(3);
            Field field13 = GetFirstOccurrenceByNumber(13);
            if (field13 == null || field03 == null) return;

            byte[] bytes13 = SubFieldUtilities.GetData(field13);
            bool cnd1 = Ascii.ToNumber(bytes13) >= 40;
            bool cnd2 = Ascii.ToString(SubFieldUtilities.GetData(field03)).Equals("FACE");
            if (!cnd1 || !cnd2) return;

            bool passed27 = field27 != null;
            bool passed28 = field28 != null;
            string s1 = string.Format("If Field 10.013 Greater Than 40 And Field 10.003 Equals 'FACE', Field 10.027 Present");
            string s2 = string.Format("If Field 10.013 Greater Than 40 And Field 10.003 Equals 'FACE', Field 10.028 Present");
            field13.Results.Add(new Result(eLevel.L2, "10.027-CondCode Dependent", passed27 ? eResult.Ok : eResult.Error, s1));
            field13.Results.Add(new Result(eLevel.L2, "10.028-CondCode Dependent", passed28 ? eResult.Ok : eResult.Error, s2));
        }

        // Two-way rule: 10.033 must exist exactly when 10.003 is 'FACE' and 10.031 reads 5. If
        // 10.033 is present, the rule is judged on 10.033 itself. If it is absent while both
        // conditions hold, an Error goes to the record's Results, because gotf33 is false in that
        // branch.
        public void Conditional_10_033()
        {
            Field field33 = GetFirstOccurrenceByNumber(33);
            Field field31 = GetFirstOccurrenceByNumber(31);
            Field field03 = GetFirstOccurrenceByNumber(3);
            bool gotf03 = field03 != null;
            bool gotf31 = field31 != null;
            bool gotf33 = field33 != null;
            bool cnd1 = gotf03 && Ascii.ToString(SubFieldUtilities.GetData(field03)).Equals("FACE");
            // ToNumber parses 10.031's first subfield, so '5' or '05' both compare equal to 5.
            bool cnd2 = gotf31 && Ascii.ToNumber(SubFieldUtilities.GetData(field31)) == 5;
            string s1 = string.Format("Field 10.033 Is Present If And Only If Field 10.003 Equals 'FACE' And Field 10.031 Equals 5");
            if (gotf33)
                field33.Results.Add(
                    new Result(eLevel.L2, "10.033-CondCode Dependent", cnd1 && cnd2 ? eResult.Ok : eResult.Error, s1));
            else if (cnd1 && cnd2) Results.Add(new Result(eLevel.L2, "10.033-CondCode Dependent", gotf33 ? eResult.Ok : eResult.Error, s1));
        }

        // 10.040 and 10.042, when present, each require 10.003 to be exactly 'SCAR', 'MARK' or
        // 'TATTOO'. With no 10.003, nothing is recorded.
        public void Conditional_10_040_042()
        {
            Field field40 = GetFirstOccurrenceByNumber(40);
            Field field42 = GetFirstOccurrenceByNumber(42);
            Field field03 = GetFirstOccurrenceByNumber(3);
            if (field03 == null) return;

            var codes = new List<string> { "SCAR", "MARK", "TATTOO" };
            bool cnd = codes.Contains(Ascii.ToString(SubFieldUtilities.GetData(field03)));
            if (field40 != null)
            {
                string s40 = string.Format("If Field 10.040 Is Present, " + "Field 10.003 Is Member Of 'SCAR', 'MARK', Or 'TATTOO'");
                field40.Results.Add(new Result(eLevel.L2, "10.040-CondCode Dependent", cnd ? eResult.Ok : eResult.Error, s40));
            }
            if (field42 != null)
            {
                string s42 = string.Format("If Field 10.042 Is Present, " + "Field 10.003 Is Member Of 'SCAR', 'MARK', Or 'TATTOO'");
                field42.Results.Add(new Result(eLevel.L2, "10.042-CondCode Dependent", cnd ? eResult.Ok : eResult.Error, s42));
            }
        }

        // When both 10.042 and 10.043 exist, their subfield counts must match. For example, three
        // subfields in 10.043 against two in 10.042 gives Error on 10.043.
        public void Conditional_10_043()
        {
            Field field43 = GetFirstOccurrenceByNumber(43);
            Field field42 = GetFirstOccurrenceByNumber(42);
            if (field43 == null || field42 == null) return;

            int subcount43 = field43.SubFields.Count;
            int subcount42 = field42.SubFields.Count;
            var result = subcount42 == subcount43 ? eResult.Ok : eResult.Error;
            string s = string.Format("10.043 Subfield Count{0} Equals 10.042 Subfield Count {1}", subcount43, subcount42);
            field43.Results.Add(new Result(eLevel.L2, "10.043-SubfieldCount Matches 10.042", result, s));
        }

        // Checks that a present field occurs only on face records, or only on non-face records
        // when negative is true. For example, ConditionalFace(41, true) with 10.003 = 'SCAR' gives
        // passed false, which is inverted to true, so Ok is recorded under '10.041-CondCode
        // Dependent'.
        public void ConditionalFace(uint dependFldNum, bool negative = false)
        {
            string summary = string.Format("10.{0:000}-CondCode Dependent", dependFldNum);
            Field field = GetFirstOccurrenceByNumber(dependFldNum);
            Field field03 = GetFirstOccurrenceByNumber(3);
            byte[] type = SubFieldUtilities.GetData(field03);
            // Nothing is recorded if either the dependent field or 10.003 is missing.
            if (field03 == null || field == null) return;

            bool passed = Ascii.ToString(type).Equals("FACE");
            if (negative) passed = !passed;
            string s = string.Format("If Field 10.{0:000} Present, Field 10.003 {1} 'FACE'", dependFldNum, negative ? "Does Not Equal" : "Equals");
            field.Results.Add(new Result(eLevel.L2, summary, passed ? eResult.Ok : eResult.Error, s));
        }

        // 10.011
        protected void ConditionalValueCga()
        {
            // Validates 10.011 against the record type. For non-face types its value must be one
            // of six codes. For 'FACE', Ok is recorded without checking, as the message explains.
            Field field11 = GetFirstOccurrenceByNumber(11);
            Field field03 = GetFirstOccurrenceByNumber(3);
            byte[] bytes = SubFieldUtilities.GetData(field03);
            string type = Ascii.ToString(bytes);
            // Without 10.011 no result is added here. Its absence is reported by MandatoryFields
            // instead.
            if (field11 == null) return;
            // FOLLOWING REQUIREMENT IS REGARDLESS OF IMPLEMENTATION 
            if (!type.Equals("FACE"))
            {
                var fail = Ascii.ToString(SubFieldUtilities.GetData(field11));
                var s1 = string.Format("{0} Member Of NONE, JPEGB, JPEGL, JP2, JP2L, PNG For Non-Face Type {1}", fail, type);
                var codes = new[] { "NONE", "JPEGB", "JPEGL", "JP2", "JP2L", "PNG" };
                // Only the Results value of the returned outcome is used. It is stored with the
                // message built above under '10.011-Value'.
                eResult result = FieldLevelTests.ValueMemberOf(field11, codes).Results;
                field11.Results.Add(new Result(eLevel.L2, "10.011-Value", result, s1));
            }
            else
                field11.Results.Add(new Result(eLevel.L2, "10.011-Value", eResult.Ok,
                                     "CGA Value for FACE Types Depend On SAP Levels, Which Are Not Tested."));
        }

        #endregion

        #region Value Tests

        // Checks the four items of 10.014's first subfield. The first two are bounded by 10.006
        // and the last two by 10.007. Each check runs only when both the bounding field and the
        // item are present.
        private void Values_10_014()
        {
            Field field = GetFirstOccurrenceByNumber(14);
            Field field6 = GetFirstOccurrenceByNumber(6);
            Field field7 = GetFirstOccurrenceByNumber(7);
            if (field == null) return;

            // Items 0 to 3 of subfield 0 hold the left, right, top and bottom coordinates, in that
            // order.
            InformationItem lhb = SubFieldUtilities.GetInformationItemAt(field, 0, 0);
            InformationItem rhb = SubFieldUtilities.GetInformationItemAt(field, 0, 1);
            InformationItem tvc = SubFieldUtilities.GetInformationItemAt(field, 0, 2);
            InformationItem bvc = SubFieldUtilities.GetInformationItemAt(field, 0, 3);

            byte[] hpo;
            uint hpoV;
            if (field6 != null)
            {
                hpo = SubFieldUtilities.GetData(field6);
                hpoV = Ascii.ToNumber(hpo);
                if (!SubFieldUtilities.InformationItemIsNullOrEmpty(lhb))
                {
                    uint lhbV = Ascii.ToNumber(lhb.Data);
                    // For example, with 10.006 = 640, a value of 0 or 641 fails and 1 or 640
                    // passes.
                    bool passed = lhbV >= 1 && lhbV <= hpoV;
                    string s1 = string.Format("10.014-{0}-Value", lhb.Mnemonic);
                    string s2 = string.Format("LHC Value {0} " + "Greater Than Or Equal To 1 And " + "Less Than Or Equal To Field 10.006 Value {1}",
                                              lhbV, hpoV);
                    lhb.Results.Add(new Result(eLevel.L2, s1, passed ? eResult.Ok : eResult.Error, s2));
                }
                if (!SubFieldUtilities.InformationItemIsNullOrEmpty(rhb))
                {
                    uint rhbV = Ascii.ToNumber(rhb.Data);
                    bool passed = rhbV >= 1 && rhbV <= hpoV;
                    string s1 = string.Format("10.014-{0}-Value", rhb.Mnemonic);
                    string s2 = string.Format("RHC Value {0} " + "Greater Than Or Equal To 1 And " + "Less Than Or Equal To Field 10.006 Value {1}",
                                              rhbV, hpoV);
                    rhb.Results.Add(new Result(eLevel.L2, s1, passed ? eResult.Ok : eResult.Error, s2));
                }
            }

            if (field7 != null)
            {
                byte[] vpo = SubFieldUtilities.GetData(field7);
                uint vpoV = Ascii.ToNumber(vpo);

                // The bottom coordinate is checked only inside this block, so it is skipped when
                // the top coordinate is empty.
                if (!SubFieldUtilities.InformationItemIsNullOrEmpty(tvc))
                {
                    uint tvcV = Ascii.ToNumber(tvc.Data);
                    bool passed = tvcV >= 1 && tvcV <= vpoV;
                    string s1 = string.Format("10.014-{0}-Value", tvc.Mnemonic);
                    string s2 = string.Format("TVC Value {0} " + "Greater Than Or Equal To 1 And " + "Less Than Or Equal To Field 10.007 Value {1}",
                                              tvcV, vpoV);
                    tvc.Results.Add(new Result(eLevel.L2, s1, passed ? eResult.Ok : eResult.Error, s2));

                    if (!SubFieldUtilities.InformationItemIsNullOrEmpty(bvc))
                    {
                        uint bvcV = Ascii.ToNumber(bvc.Data);
                        // The comparison is strict, so bottom must exceed top. For example, with
                        // 10.007 = 480, top 100 and bottom 100 give Error, while bottom 300 gives
                        // Ok.
                        bool passedb = bvcV > tvcV && bvcV <= vpoV;
                        string s1b = string.Format("10.014-{0}-Value", bvc.Mnemonic);
                        string s2b = string.Format("BVC Value {0} " + "Greater Than Or Equal To TVC Value {1} And " +
                                                   "Less Than Or Equal To Field 10.007 Value {2}",
                                                   bvcV, tvcV, vpoV);
                        bvc.Results.Add(new Result(eLevel.L2, s1b, passedb ? eResult.Ok : eResult.Error, s2b));
                    }
                }
            }
        }

        // When both 10.021 and 10.025 exist, the first item of 10.025 must be the negative of
        // 10.021. For example, 10.021 = '10' and yaw = '-10' pass. Unparsable values return
        // without any result.
        private void ValuesOpposite_10_021_025()
        {
            Field field25 = GetFirstOccurrenceByNumber(25);
            Field field21 = GetFirstOccurrenceByNumber(21);
            if (field21 == null || field25 == null) return;

            InformationItem yaw = SubFieldUtilities.GetInformationItemAt(field25, 0, 0);
            if (SubFieldUtilities.InformationItemIsNullOrEmpty(yaw)) return;
            double yawAngle;
            bool gotyaw = Ascii.ToDouble(yaw.Data, out yawAngle);
            double intrinsicAngle;
            bool gotin = Ascii.ToDouble(SubFieldUtilities.GetData(field21), out intrinsicAngle);
            if (!gotyaw || !gotin) return;

            // The comparison is exact double equality, so '10.0' and '-10' match but rounding
            // differences do not. The same result goes to the yaw item and to 10.021.
            bool passed = yawAngle == intrinsicAngle * -1;
            string s = string.Format("YAW Value {0} Equals Field 10.021 Value {1} * -1", yawAngle, intrinsicAngle);
            yaw.Results.Add(new Result(eLevel.L2, "10.025-YAW, 10.021 Opposite", passed ? eResult.Ok : eResult.Error, s));
            field21.Results.Add(new Result(eLevel.L2, "10.025-YAW, 10.021 Opposite", passed ? eResult.Ok : eResult.Error, s));
        }

        // For each subfield of 10.029 and 10.032, item 0 is a code-system selector for the value
        // in item 1, and items 2 and 3 are coordinates bounded by fields 6 and 7.
        private void Values_10_029_032()
        {
            Field hpo = GetFirstOccurrenceByNumber(6);
            Field vpo = GetFirstOccurrenceByNumber(7);
            var fields = new List<Field> { GetFirstOccurrenceByNumber(29), GetFirstOccurrenceByNumber(32) };
            foreach (Field field in fields)
            {
                if (field == null) continue;
                // Formats the group label, for example '10.029' for field 29.
                string summary = string.Format("{0}.{1:000}", field.RecordType, field.FieldNumber);
                foreach (SubField subfield in field.SubFields)
                {
                    InformationItem unit = SubFieldUtilities.GetInformationItemAt(subfield, 0);
                    InformationItem value = SubFieldUtilities.GetInformationItemAt(subfield, 1);
                    if (!SubFieldUtilities.InformationItemIsNullOrEmpty(unit) && !SubFieldUtilities.InformationItemIsNullOrEmpty(value))
                    {
                        var group = string.Format("{0}-{1}-Value", summary, value.Mnemonic);
                        var unitv = Ascii.ToNumber(unit.Data);
                        // Unit 1 means the value must appear in Figure 13 or Figure 14, and unit 2
                        // means it must appear in Table 65. Any other unit leaves the value
                        // unchecked.
                        if (unitv == 1)
                        {
                            var reason = string.Format("{0} Equals 1, So {1} Is Member Of Figure 13, Figure 14", unit.Mnemonic, value.Mnemonic);
                            var arguments = new List<Table<string>> { Tables.Figure13, Tables.Figure14 };
                            eResult result = InformationItemLevelTests.ValueMemberOfTables(value, arguments).Results;
                            value.Results.Add(new Result(eLevel.L2, group, result, reason));
                        }
                        if (unitv == 2)
                        {
                            var reason = string.Format("{0} Equals 2, So {1} Is Member Of Table 65", unit.Mnemonic, value.Mnemonic);
                            eResult result = InformationItemLevelTests.ValueMemberOfTable(value, Tables.Table65).Results;
                            value.Results.Add(new Result(eLevel.L2, group, result, reason));
                        }
                    }

                    // The coordinate checks run for every subfield, whether or not the unit and
                    // value items were present.
                    InformationItem hpoS = SubFieldUtilities.GetInformationItemAt(subfield, 2);
                    InformationItem vpoS = SubFieldUtilities.GetInformationItemAt(subfield, 3);
                    // The range runs from 1 up to the value of field 6 (or field 7 for the
                    // vertical item), inclusive. It is skipped when that field is missing or
                    // empty.
                    if (FieldLevelTests.FldNotNullOrEmpty(hpo) && !SubFieldUtilities.InformationItemIsNullOrEmpty(hpoS))
                        hpoS.Results.Add(InformationItemLevelTests.ValueRangeInclusive(hpoS, 1, hpo));
                    if (FieldLevelTests.FldNotNullOrEmpty(vpo) && !SubFieldUtilities.InformationItemIsNullOrEmpty(vpoS))
                        vpoS.Results.Add(InformationItemLevelTests.ValueRangeInclusive(vpoS, 1, vpo));
                }
            }
        }

        #endregion

        #endregion Public Methods
    }
}
