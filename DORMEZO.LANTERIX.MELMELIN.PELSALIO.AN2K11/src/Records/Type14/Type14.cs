/*
 * Turns the raw bytes of a tagged Type-14 record into typed field objects and then checks them.
 * Parse walks the bytes with TaggedFieldParser and passes each field through GetSpecializedField,
 * which maps the field number to its own class, to Reserved or UserDefined, or wraps it as
 * InvalidFormat. Test must run after Parse, because every check reads the Fields list that Parse
 * fills. It tests each field on its own first, then runs record-level checks that compare fields
 * with one another and with the image data in field 999. Results go either to the record or to the
 * field or information item being checked.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using Classes.Tagged;
    using Common.Fields;
    using Common.Tests;
    using Common.Utilities;
    using Library;
    using Library.Classes;
    using Library.Enumerations;
    using Records.Type14.Fields;
    using Traditional;

    /// <summary>
    /// Represents a Type-14 Record.
    /// </summary>
    [XmlInclude(typeof(Field_14_001))]
    [XmlInclude(typeof(Field_14_002))]
    [XmlInclude(typeof(Field_14_003))]
    [XmlInclude(typeof(Field_14_004))]
    [XmlInclude(typeof(Field_14_005))]
    [XmlInclude(typeof(Field_14_006))]
    [XmlInclude(typeof(Field_14_007))]
    [XmlInclude(typeof(Field_14_008))]
    [XmlInclude(typeof(Field_14_009))]
    [XmlInclude(typeof(Field_14_010))]
    [XmlInclude(typeof(Field_14_011))]
    [XmlInclude(typeof(Field_14_012))]
    [XmlInclude(typeof(Field_14_013))]
    [XmlInclude(typeof(Field_14_014))]
    [XmlInclude(typeof(Field_14_015))]
    [XmlInclude(typeof(Field_14_016))]
    [XmlInclude(typeof(Field_14_017))]
    [XmlInclude(typeof(Field_14_018))]
    [XmlInclude(typeof(Reserved))]
    [XmlInclude(typeof(Field_14_020))]
    [XmlInclude(typeof(Field_14_021))]
    [XmlInclude(typeof(Field_14_022))]
    [XmlInclude(typeof(Field_14_023))]
    [XmlInclude(typeof(Field_14_024))]
    [XmlInclude(typeof(Field_14_025))]
    [XmlInclude(typeof(Field_14_026))]
    [XmlInclude(typeof(Field_14_027))]
    [XmlInclude(typeof(Field_14_030))]
    [XmlInclude(typeof(Field_14_031))]
    [XmlInclude(typeof(UserDefined))]
    [XmlInclude(typeof(Field_14_902))]
    [XmlInclude(typeof(Field_14_903))]
    [XmlInclude(typeof(Field_14_904))]
    [XmlInclude(typeof(Field_14_993))]
    [XmlInclude(typeof(Field_14_995))]
    [XmlInclude(typeof(Field_14_996))]
    [XmlInclude(typeof(Field_14_997))]
    [XmlInclude(typeof(Field_14_998))]
    [XmlInclude(typeof(Field_14_999))]
    public class Type14 : Record
    {
        #region Constants and Fields

        /// <summary>
        /// The Record Type Number.
        /// </summary>
        public const int RecordTypeNumber = 14;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the Type14 class. 
        /// </summary>
        public Type14()
        {
            Description = "Variable-resolution fingerprint image";
            RecordType = RecordTypeNumber;
        }

        /// <summary>
        /// Initializes a new instance of the Type14 class. 
        /// </summary>
        /// <param name='input'>
        /// Input Data.
        /// </param>
        public Type14(byte[] input)
            : this()
        {
            // Nothing is parsed here; Parse must be called before Test to build Fields from these
            // bytes.
            Data = input;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Parses the Record into specialized Fields.
        /// </summary>
        public override void Parse()
        {
            // Fields are appended in the order they occur in Data, so position checks in Test,
            // such as GetFieldByPosition(1) and (2), see the byte order of the record.
            var parser = new TaggedFieldParser(Data);

            while (parser.CanParse())
            {
                // Each field is specialized before it is stored; a field that cannot be
                // specialized is still added, as an InvalidFormat entry, so no field is dropped.
                Fields.Add(GetSpecializedField(parser.GetField()));
            }
        }

        /// <summary>
        /// Parses the Tagged Field.
        /// </summary>
        /// <param name="field">
        /// The field.
        /// </param>
        /// <returns>
        /// The specialized Field.
        /// </returns>
        static Field GetSpecializedField(Field field)
        {
            // A field the parser already flagged as InvalidFormat is returned unchanged, keeping
            // its existing flags rather than being wrapped a second time.
            if (field is InvalidFormat)
            {
                return field;
            }

            // Stays null when no branch below matches, for example field number 0 or 1000, and
            // that null later becomes the FieldNumberUndefined flag.
            Field specialized = null;

            if (field.FieldNumber == 1)
            {
                specialized = new Field_14_001(field);
            }
            else if (field.FieldNumber == 2)
            {
                specialized = new Field_14_002(field);
            }
            else if (field.FieldNumber == 3)
            {
                specialized = new Field_14_003(field);
            }
            else if (field.FieldNumber == 4)
            {
                specialized = new Field_14_004(field);
            }
            else if (field.FieldNumber == 5)
            {
                specialized = new Field_14_005(field);
            }
            else if (field.FieldNumber == 6)
            {
                specialized = new Field_14_006(field);
            }
            else if (field.FieldNumber == 7)
            {
                specialized = new Field_14_007(field);
            }
            else if (field.FieldNumber == 8)
            {
                specialized = new Field_14_008(field);
            }
            else if (field.FieldNumber == 9)
            {
                specialized = new Field_14_009(field);
            }
            else if (field.FieldNumber == 10)
            {
                specialized = new Field_14_010(field);
            }
            else if (field.FieldNumber == 11)
            {
                specialized = new Field_14_011(field);
            }
            else if (field.FieldNumber == 12)
            {
                specialized = new Field_14_012(field);
            }
            else if (field.FieldNumber == 13)
            {
                specialized = new Field_14_013(field);
            }
            else if (field.FieldNumber == 14)
            {
                specialized = new Field_14_014(field);
            }
            else if (field.FieldNumber == 15)
            {
                specialized = new Field_14_015(field);
            }
            else if (field.FieldNumber == 16)
            {
                specialized = new Field_14_016(field);
            }
            else if (field.FieldNumber == 17)
            {
                specialized = new Field_14_017(field);
            }
            else if (field.FieldNumber == 18)
            {
                specialized = new Field_14_018(field);
            }
            else if (field.FieldNumber == 19)
            {
                // Numbers 19, 28–29, 32–199, 901, 905–992 and 994 all map to Reserved, and 200–900
                // map to UserDefined; FieldOccurrences uses the same reserved set as its
                // zero-or-one list.
                specialized = new Reserved(field);
            }
            else if (field.FieldNumber == 20)
            {
                specialized = new Field_14_020(field);
            }
            else if (field.FieldNumber == 21)
            {
                specialized = new Field_14_021(field);
            }
            else if (field.FieldNumber == 22)
            {
                specialized = new Field_14_022(field);
            }
            else if (field.FieldNumber == 23)
            {
                specialized = new Field_14_023(field);
            }
            else if (field.FieldNumber == 24)
            {
                specialized = new Field_14_024(field);
            }
            else if (field.FieldNumber == 25)
            {
                specialized = new Field_14_025(field);
            }
            else if (field.FieldNumber == 26)
            {
                specialized = new Field_14_026(field);
            }
            else if (field.FieldNumber == 27)
            {
                specialized = new Field_14_027(field);
            }
            else if (field.FieldNumber >= 28 && field.FieldNumber <= 29)
            {
                specialized = new Reserved(field);
            }
            else if (field.FieldNumber == 30)
            {
                specialized = new Field_14_030(field);
            }
            else if (field.FieldNumber == 31)
            {
                specialized = new Field_14_031(field);
            }
            else if (field.FieldNumber >= 32 && field.FieldNumber <= 199)
            {
                // Example: field 14.150 falls in this branch and becomes Reserved, while 14.250
                // goes to UserDefined in the next one.
                specialized = new Reserved(field);
            }
            else if (field.FieldNumber >= 200 && field.FieldNumber <= 900)
            {
                specialized = new UserDefined(field);
            }
            else if (field.FieldNumber == 901)
            {
                specialized = new Reserved(field);
            }
            else if (field.FieldNumber == 902)
            {
                specialized = new Field_14_902(field);
            }
            else if (field.FieldNumber == 903)
            {
                specialized = new Field_14_903(field);
            }
            else if (field.FieldNumber == 904)
            {
                specialized = new Field_14_904(field);
            }
            else if (field.FieldNumber >= 905 && field.FieldNumber <= 992)
            {
                specialized = new Reserved(field);
            }
            else if (field.FieldNumber == 993)
            {
                specialized = new Field_14_993(field);
            }
            else if (field.FieldNumber == 994)
            {
                specialized = new Reserved(field);
            }
            else if (field.FieldNumber == 995)
            {
                specialized = new Field_14_995(field);
            }
            else if (field.FieldNumber == 996)
            {
                specialized = new Field_14_996(field);
            }
            else if (field.FieldNumber == 997)
            {
                specialized = new Field_14_997(field);
            }
            else if (field.FieldNumber == 998)
            {
                specialized = new Field_14_998(field);
            }
            else if (field.FieldNumber == 999)
            {
                specialized = new Field_14_999(field);
            }

            // The record type is read from the field itself, not from this record, so a field
            // tagged for another record, e.g. 13.001, still gets a specialized object above but is
            // rejected below.
            var match = field.RecordType == RecordTypeNumber;

            // A specialized object is returned only when both the number is known and the record
            // type matches; otherwise it is discarded.
            if ((specialized != null) && match)
            {
                return specialized;
            }

            // Both flags can be set at once: a field tagged 13.1000 gets RecordTypeUndefined and
            // FieldNumberUndefined.
            var retval = new InvalidFormat(field);

            if (!match)
            {
                retval.InvalidTypes.Add(eInvalidType.RecordTypeUndefined);
            }

            if (specialized == null)
            {
                retval.InvalidTypes.Add(eInvalidType.FieldNumberUndefined);
            }

            return retval;
        }

        /// <summary>
        /// Runs Record-level Tests on the Record.
        /// </summary>
        public override void Test()
        {
            // Base checks run first, then each field's own tests, and only then the cross-field
            // checks below, which add to Results on the record or on individual fields and items.
            base.Test();

            foreach (var field in Fields)
            {
                field.Test();
            }

            // Presence and occurrence-count checks come before the value checks; the value checks
            // below look up fields themselves and do not depend on these results.
            MandatoryFields();
            FieldOccurrences();

            Results.Add(RecordLevelTests.TaggedRecordHeaderEqLength(this));
            // Field 1 must be at position 1 and field 2 at position 2, which relies on Parse
            // keeping the byte order of the record.
            Results.Add(RecordLevelTests.Field001First(GetFieldByPosition(1)));
            Results.Add(RecordLevelTests.Field002Exists(this));
            Results.Add(RecordLevelTests.Field002Second(GetFieldByPosition(2)));
            FieldLevelTests.Field999Last(this);
            // Both calls check that the listed fields depend on field 8; the final argument is the
            // name used for the result.
            FieldLevelTests.ConditionalSlc(this, 8, 9, 10, "[xx.008 to xx.010]-Conditional");
            FieldLevelTests.ConditionalSlc(this, 8, 16, 17, "[xx.008, xx.016, xx.017]-Conditional");
            Values_14_021();
            // Each of fields 6 to 12 is compared against the matching property read from the image
            // data in field 999.
            FieldLevelTests.MatchesImageMetadata(this, eImageFeature.Width, 6, 999);
            FieldLevelTests.MatchesImageMetadata(this, eImageFeature.Height, 7, 999);
            FieldLevelTests.MatchesImageMetadata(this, eImageFeature.ScaleUnits, 8, 999);
            FieldLevelTests.MatchesImageMetadata(this, eImageFeature.HorizontalDensityUnits, 9, 999);
            FieldLevelTests.MatchesImageMetadata(this, eImageFeature.VerticalDensityUnits, 10, 999);
            FieldLevelTests.MatchesImageMetadata(this, eImageFeature.CompressionAlgorithm, 11, 999);
            FieldLevelTests.MatchesImageMetadata(this, eImageFeature.BitDepth, 12, 999);
            FieldLevelTests.ImageDataUncompressedLength(this, 11, 6, 7, 999);
            FieldLevelTests.ImageFormatValid(this, 999);
            // Reports on field 11 whether the compression value suits the pixel density class
            // given by fields 16 and 17.
            CgaValueDependent();
            FieldLevelTests.ConditionalFields_14_Iff_13(this);
            FieldLevelTests.ConditionalFields_13_If_15(this);
            Conditional_14_021();
            Conditional_14_999();

            // For each of fields 6 to 12, ConditionalFieldIff is run with field 999, pairing every
            // image header field with the image data field.
            var list = ListUtilities.GetListFromRange(6, 12);

            foreach (var header in list)
            {
                RecordLevelTests.ConditionalFieldIff(this, header, 999);
            }

            InformationItemLevelTests.LhcRhcValue(this);
            InformationItemLevelTests.TvcBvcValue(this);
            InformationItemLevelTests.ValuesHpoVpo(this, new List<uint> { 25 }, 0);
        }

        /// <summary>
        /// Runs Mandatory Checks.
        /// </summary>
        void MandatoryFields()
        {
            // Mandatory numbers are 1, 2, 3, 4, 5 and 13; MandatoryFields and FieldOccurrences
            // build the same list.
            var mandatory = ListUtilities.GetListFromRange(1, 5);
            mandatory.Add(13);

            RecordLevelTests.MandatoryFieldsPresent(this, mandatory);
        }

        /// <summary>
        /// Runs Occurrence Checks.
        /// </summary>
        void FieldOccurrences()
        {
            var mandatory = ListUtilities.GetListFromRange(1, 5);
            mandatory.Add(13);

            // The zero-or-one list holds the same numbers that GetSpecializedField maps to
            // Reserved.
            var zeroOrOne = new List<uint> { 19, 28, 29 };
            zeroOrOne.AddRange(ListUtilities.GetListFromRange(32, 199));
            zeroOrOne.Add(901);
            zeroOrOne.AddRange(ListUtilities.GetListFromRange(905, 992));
            zeroOrOne.Add(994);

            // The zero-or-more list covers the defined fields 6–12, 14–18, 20–27, 30, 31, 902–904,
            // 993 and 995–999.
            var zeroOrMore = ListUtilities.GetListFromRange(6, 12);
            zeroOrMore.AddRange(ListUtilities.GetListFromRange(14, 18));
            zeroOrMore.AddRange(ListUtilities.GetListFromRange(20, 27));
            zeroOrMore.Add(30);
            zeroOrMore.Add(31);
            zeroOrMore.AddRange(ListUtilities.GetListFromRange(902, 904));
            zeroOrMore.Add(993);
            zeroOrMore.AddRange(ListUtilities.GetListFromRange(995, 999));

            RecordLevelTests.FieldOccurrences(this, zeroOrOne, mandatory, zeroOrMore);
        }

        /// <summary>
        /// Checks the compression algorithm against the PPI class.
        /// </summary>
        void CgaValueDependent()
        {
            // Fields 8 and 11 are required for this check to run; fields 16 and 17 may be absent
            // and are handled further down.
            var field008 = GetFirstOccurrenceByNumber(8);
            var field011 = GetFirstOccurrenceByNumber(11);
            var field016 = GetFirstOccurrenceByNumber(16);
            var field017 = GetFirstOccurrenceByNumber(17);

            if ((field008 == null) || (field011 == null))
            {
                return;
            }

            var field008Data = field008.GetData();
            // The number from field 8 selects the branch of the switch below; despite its name,
            // cgaValue is not the compression value, which is cgaStr from field 11.
            var cgaValue = Ascii.ToNumber(field008Data);

            var cgaData = field011.GetData();
            // An empty field 11 is shown as "(Empty)" in every description, so the messages never
            // contain a blank value.
            var cgaStr = Ascii.ToString(cgaData) == string.Empty ? "(Empty)" : Ascii.ToString(cgaData);

            var field016Data = field016.GetData();
            var ppi1 = Ascii.ToNumber(field016Data);

            var field017Data = field017.GetData();
            var ppi2 = Ascii.ToNumber(field017Data);

            // With either density field missing or empty the density class is unknown, so only
            // membership of field 11 in Table 15 is reported.
            if ((field016 == null) || (field017 == null) || field016Data.IsNullOrEmpty() || field017Data.IsNullOrEmpty())
            {
                var members = FieldLevelTests.ValueMemberOfTable<string>(field011, Common.Tables.Table15).Results;
                var description = string.Format("{0} Member Of Table 15 - Further Testing Dependent On PPI Class In Missing Fields 14.016 and 14.017", cgaStr);
                field011.Results.Add(new Result(eLevel.L2, "14.011-Value", members, description));

                return;
            }

            eResult ppi1Result, ppi1JP2Result, ppi2Result, ppi2JP2Result;

            // Field 8 value 1 compares fields 16 and 17 as given; value 2 multiplies them by 2.54
            // first; any other value gives up on the density class.
            switch (cgaValue)
            {
                // The ppi1 results test both fields against 495–505 and the ppi2 results test both
                // against 990–1010, despite the variable names.
                case 1:
                    ppi1Result = AssertTest.InclusiveRange(eLevel.L2, "14.011-Value", ppi1, 495, 505).Results;
                    ppi1JP2Result = AssertTest.InclusiveRange(eLevel.L2, "14.011-Value", ppi2, 495, 505).Results;
                    ppi2Result = AssertTest.InclusiveRange(eLevel.L2, "14.011-Value", ppi1, 990, 1010).Results;
                    ppi2JP2Result = AssertTest.InclusiveRange(eLevel.L2, "14.011-Value", ppi2, 990, 1010).Results;
                    break;
                case 2:
                    // Scaling by 2.54 turns a per-centimetre figure into a per-inch one: 197 ×
                    // 2.54 = 500.38 falls in 495–505, and 394 × 2.54 = 1000.76 falls in 990–1010.
                    ppi1Result = AssertTest.InclusiveRange(eLevel.L2, "14.011-Value", ppi1 * 2.54, 495, 505).Results;
                    ppi1JP2Result = AssertTest.InclusiveRange(eLevel.L2, "14.011-Value", ppi2 * 2.54, 495, 505).Results;
                    ppi2Result = AssertTest.InclusiveRange(eLevel.L2, "14.011-Value", ppi1 * 2.54, 990, 1010).Results;
                    ppi2JP2Result = AssertTest.InclusiveRange(eLevel.L2, "14.011-Value", ppi2 * 2.54, 990, 1010).Results;
                    break;
                default:
                    // Without a usable field 8 value, only Table 15 membership of field 11 is
                    // checked, as when densities are missing.
                    var description = string.Format("{0} Member Of Table 15 - Further Testing Dependent On PPI Class, Which Cannot Be Determined For SLC NEQ 1 OR 2", cgaStr);
                    field011.Results.Add(new Result(eLevel.L2, "14.011-Value", FieldLevelTests.ValueMemberOfTable<string>(field011, Common.Tables.Table15).Results, description));

                    return;
            }

            // The 500 class requires both densities in 495–505. In that class JPEGB or JPEGL gives
            // a warning, WSQ20 is Ok, and any other value, such as JP2, is an error.
            if ((ppi1Result == eResult.Ok) && (ppi1JP2Result == eResult.Ok))
            {
                var description = string.Format("Value {0} Equals WSQ20 (Required 500 PPI Class, Fields 14.016 And 14.017)", cgaStr);
                var legacyTransmission = new List<string>() { "JPEGB", "JPEGL" };

                if (legacyTransmission.Contains(cgaStr))
                {
                    field011.Results.Add(new Result(eLevel.L2, "14.011-Value", eResult.Warning, "Legacy Value Found"));
                }
                else
                {
                    var result = cgaStr.Equals("WSQ20") ? eResult.Ok : eResult.Error;
                    field011.Results.Add(new Result(eLevel.L2, "14.011-Value", result, description));
                }
            }
            else if ((ppi2Result == eResult.Ok) && (ppi2JP2Result == eResult.Ok))
            {
                var description = string.Format("Value {0} Member Of JP2, JP2L (Required 1000 PPI Class, Fields 14.016 And 14.017)", cgaStr);

                var result = new List<string>() { "JP2", "JP2L" }.Contains(cgaStr) ? eResult.Ok : eResult.Error;
                field011.Results.Add(new Result(eLevel.L2, "14.011-Value", result, description));
            }
            else
            {
                // Reached when the densities fit neither class, including mixed ones such as 500
                // and 1000. Then any Table 15 member except WSQ20 is Ok.
                var description = string.Format("Value {0} Member Of Table15 Excluding WSQ20 (WSQ20 Only For 500 PPI Class, Field 14.016 And 14.017)", cgaStr);

                var result = FieldLevelTests.ValueMemberOfTable<string>(field011, Common.Tables.Table15).Results == eResult.Ok && cgaStr.Equals("WSQ20") == false;
                field011.Results.Add(new Result(eLevel.L2, "14.011-Value", result ? eResult.Ok : eResult.Error, description));
            }
        }

        /// <summary>
        /// Runs value checks on field 14.021, LHC/RHC vs HLL and TVC/BVC vs VLL.
        /// </summary>
        void Values_14_021()
        {
            // With field 21 absent there is nothing to check and no result is added.
            var field21 = GetFirstOccurrenceByNumber(21);
            var field6 = GetFirstOccurrenceByNumber(6);
            var field7 = GetFirstOccurrenceByNumber(7);

            if (field21 == null)
            {
                return;
            }

            // These flags gate the horizontal and vertical checks below, so the LHC/RHC checks
            // need field 6 present and the TVC/BVC checks need field 7.
            var horizontalPixels = field6 != null;
            var verticalPixels = field7 != null;

            var hllData = Ascii.ToNumber(field6.GetData());
            var vllData = Ascii.ToNumber(field7.GetData());

            // Items 1 to 4 of each subfield are read as LHC, RHC, TVC and BVC, and each result is
            // attached to the item it checks.
            foreach (var subfield in field21.SubFields)
            {
                var lhcData = subfield.GetInformationItemAt(1);
                var rhcData = subfield.GetInformationItemAt(2);
                var tvcData = subfield.GetInformationItemAt(3);
                var bvcData = subfield.GetInformationItemAt(4);

                if (!lhcData.InformationItemIsNullOrEmpty() && horizontalPixels)
                {
                    var value = Ascii.ToNumber(lhcData.Data);
                    var lhcName = string.Format("14.021-{0}-Value", lhcData.Mnemonic);
                    var lhc = string.Format("{0} Greater Than Equal To 0, Less Than Equal To HLL Value {1}", value, hllData);
                    // Example: with HLL 800, LHC 100 is Ok and LHC 900 is an error; 0 and 800 are
                    // both allowed as the bounds are inclusive.
                    var lhcBool = value >= 0 && (value <= hllData);
                    lhcData.Results.Add(new Result(eLevel.L2, lhcName, lhcBool ? eResult.Ok : eResult.Error, lhc));

                    // RHC is checked only when LHC is present, because its lower bound is the LHC
                    // value.
                    if (!rhcData.InformationItemIsNullOrEmpty())
                    {
                        var rhcValue = Ascii.ToNumber(rhcData.Data);

                        var rhcName = string.Format("14.021-{0}-Value", rhcData.Mnemonic);

                        var rhc = string.Format("{0} Greater Than LHC Value {1}, Less Than Equal To HLL Value {2}", rhcValue, value, hllData);
                        // The lower bound is strict: with LHC 100 and HLL 800, RHC 600 is Ok but
                        // RHC 100 is an error.
                        var rhcBool = rhcValue > value && (rhcValue <= hllData);
                        rhcData.Results.Add(new Result(eLevel.L2, rhcName, rhcBool ? eResult.Ok : eResult.Error, rhc));
                    }
                }

                // Same pattern as the horizontal pair, against VLL from field 7: TVC in 0..VLL,
                // and BVC strictly above TVC and at most VLL.
                if (!tvcData.InformationItemIsNullOrEmpty() && verticalPixels)
                {
                    var value = Ascii.ToNumber(tvcData.Data);
                    var tvcName = string.Format("14.021-{0}-Value", tvcData.Mnemonic);
                    var tvc = string.Format("{0} Greater Than Equal To 0, Less Than Equal To VLL Value {1}", value, vllData);
                    var tvcBool = value >= 0 && (value <= vllData);
                    tvcData.Results.Add(new Result(eLevel.L2, tvcName, tvcBool ? eResult.Ok : eResult.Error, tvc));

                    if (!bvcData.InformationItemIsNullOrEmpty())
                    {
                        var bvcValue = Ascii.ToNumber(bvcData.Data);
                        var bvcName = string.Format("14.021-{0}-Value", bvcData.Mnemonic);
                        var bvc = string.Format("{0} Greater Than TVC Value {1}, Less Than Equal To VLL Value {2}", bvcValue, value, vllData);
                        // Example: with VLL 600 and TVC 50, BVC 600 is Ok and BVC 50 is an error.
                        var bvcBool = bvcValue > value && (bvcValue <= vllData);
                        bvcData.Results.Add(new Result(eLevel.L2, bvcName, bvcBool ? eResult.Ok : eResult.Error, bvc));
                    }
                }
            }
        }

        /// <summary>
        /// Checks the FGP in field 14.013 when field 14.021 is present.
        /// </summary>
        void Conditional_14_021()
        {
            var field13 = GetFirstOccurrenceByNumber(13);
            var field21 = GetFirstOccurrenceByNumber(21);

            // The check applies only when field 21 is present; otherwise no result is added.
            if (field21 == null)
            {
                return;
            }

            var description = string.Format("If Field 14.021 Is Present, Then FGP In Field 14.013 Member Of 13 To 15, 40 To 50");

            // Allowed values are 13, 14, 15 and 40 to 50; e.g. 14 and 45 are Ok, while 20 is an
            // error.
            var members = ListUtilities.GetListFromRange(13, 15);
            members.AddRange(ListUtilities.GetListFromRange(40, 50));

            var data = field13.GetData();
            var fgp = Ascii.ToNumber(data);
            var fgpBool = members.Contains(fgp);

            // The result is added to the record's own Results, not to field 13 or field 21.
            Results.Add(new Result(eLevel.L2, "14.021-CondCode Dependent", fgpBool ? eResult.Ok : eResult.Error, description));
        }

        /// <summary>
        /// Checks that field 14.999 is present unless field 14.018 contains 'UP'.
        /// </summary>
        void Conditional_14_999()
        {
            var field999 = GetFirstOccurrenceByNumber(999);
            var field018 = GetFirstOccurrenceByNumber(18);

            var description = string.Format("If Field 14.018 Does Not Contain 'UP', Field 14.999 Is Present");

            // Only the first information item of each subfield is compared, null items are
            // skipped, and string Equals is an exact, case-sensitive match, so "up" or "UP " does
            // not count.
            var test = (field018 != null) && field018.SubFields.Select(sf => sf.GetInformationItemAt(1)).Where(ii2 => ii2 != null).Any(ii2 => Ascii.ToString(ii2.Data).Equals("UP"));

            // If any subfield of field 18 holds UP, field 999 is not required and no result is
            // recorded.
            if (test)
            {
                return;
            }

            var is999 = field999 != null;

            // When field 18 is absent the test above is false, so field 999 must be present; its
            // absence is reported as an error on the record.
            Results.Add(new Result(eLevel.L2, "14.999-CondCode Dependent", is999 ? eResult.Ok : eResult.Error, description));
        }

        #endregion
    }
}
