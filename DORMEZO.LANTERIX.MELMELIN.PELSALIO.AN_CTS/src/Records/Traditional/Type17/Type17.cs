/*
 * Models a type 17 iris-image record on top of TaggedRecord. Refine takes one raw tagged field
 * and, by its field number, wraps it in the specialised field class or value description for that
 * number, or returns an InvalidFormat that lists what is wrong. Test runs the inherited checks,
 * then appends record-level and field-level results to Results. These cover mandatory fields,
 * occurrence counts, field order, agreement between header fields and the image in field 999, and
 * several field-on-field conditions. The protected virtual helpers let a derived record change
 * individual groups of checks without rewriting Test.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type17;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17;

/// <summary>
///     PELSALIO CTS Iris IRIS DATA
///     Section 5.19 ANSI/PELSALIO-MELMELIN 1-2011
/// </summary>
[XmlInclude(typeof(Info_17_018_GUI_2007))]
[XmlInclude(typeof(Info_XX_001_LEN_2011))]
[XmlInclude(typeof(Info_XX_002_IDC_2011))]
[XmlInclude(typeof(Info_17_003_ELR_2011))]
[XmlInclude(typeof(Info_XX_004_SRC_2011))]
[XmlInclude(typeof(Field_XX_005_An2011))]
[XmlInclude(typeof(Info_XX_006_HLL_2011))]
[XmlInclude(typeof(Info_XX_007_VLL_2011))]
[XmlInclude(typeof(Info_XX_008_SLC_2011))]
[XmlInclude(typeof(Info_XX_009_THPS_2011))]
[XmlInclude(typeof(Info_XX_010_TVPS_2011))]
[XmlInclude(typeof(Info_17_011_CGA_2011))]
[XmlInclude(typeof(Info_XX_012_BPX_2011))]
[XmlInclude(typeof(Info_XX_YYY_CSP_2011))]
[XmlInclude(typeof(Info_17_014_RAE_2011))]
[XmlInclude(typeof(Info_17_015_RAU_2011))]
[XmlInclude(typeof(Field_17_016_An2011))]
[XmlInclude(typeof(Field_17_017_An2011))]
[XmlInclude(typeof(InvalidFormat))]
[XmlInclude(typeof(Field_17_019_An2011))]
[XmlInclude(typeof(Info_17_020_ECL_2011))]
[XmlInclude(typeof(Info_17_021_COM_2011))]
[XmlInclude(typeof(Info_17_022_SHPS_2011))]
[XmlInclude(typeof(Info_17_023_SVPS_2011))]
[XmlInclude(typeof(Field_17_024_An2011))]
[XmlInclude(typeof(Info_17_025_EAS_2011))]
[XmlInclude(typeof(Info_17_026_IRD_2011))]
[XmlInclude(typeof(Field_17_027_An2011))]
[XmlInclude(typeof(Info_17_028_DME_2011))]
[XmlInclude(typeof(Info_XX_030_DMM_2011))]
[XmlInclude(typeof(Info_17_031_IAP_2011))]
[XmlInclude(typeof(Info_17_032_ISF_2011))]
[XmlInclude(typeof(Field_17_033_An2011))]
[XmlInclude(typeof(Field_17_034_An2011))]
[XmlInclude(typeof(Field_17_035_An2011))]
[XmlInclude(typeof(Field_17_036_An2011))]
[XmlInclude(typeof(Field_17_037_An2011))]
[XmlInclude(typeof(Info_17_040_RAN_2011))]
[XmlInclude(typeof(Info_17_041_GAZ_2011))]
[XmlInclude(typeof(Field_XX_902_ANN_An2011))]
[XmlInclude(typeof(Info_XX_993_SAN_2011))]
[XmlInclude(typeof(Field_XX_995_An2011))]
[XmlInclude(typeof(Info_XX_996_HAS_2011))]
[XmlInclude(typeof(Field_XX_997_An2011))]
[XmlInclude(typeof(Field_XX_998_An2011))]
[XmlInclude(typeof(Info_XX_999_DATA_2011))]
[XmlInclude(typeof(Reserved))]
[XmlInclude(typeof(UserDefinedTaggedField))]
[XmlInclude(typeof(DeprecatedValueField))]
public class Type17 : TaggedRecord
{
    // Declared with new so it hides the base constant; the constructor copies it into RecordType,
    // and Refine compares each field's RecordType against it.
    public new const int RecordTypeNumber = 17;

    // Passed into every Info_XX_999_DATA_2011 built in this class, both in Refine and in the hash
    // test, so the data-field description refers to this record's short description.
    protected new const string ShortDesc = "Iris Image Data";

    public Type17()
    {
        Description = "Iris image";
        RecordType = RecordTypeNumber;
    }

    // Chains to the parameterless constructor, so Description and RecordType are already set by
    // the time Data is assigned.
    public Type17(byte[] input) : this()
    {
        Data = input;
    }

    // Returns an InvalidFormat unchanged, so a field that was already rejected is neither
    // re-wrapped nor flagged a second time. Numbers 1 to 41, 902, 993 and 995 to 999 each get
    // their own class or description. Fields 29, 38, 39, 42–199, 901, 903–992 and 994 become
    // Reserved, and 200–900 become user-defined. Anything else, such as 0 or 1000, leaves
    // refinedField null.
    public override TaggedField Refine(TaggedField field)
    {
        if (field is InvalidFormat)
        {
            return field;
        }
        // Stays null when no branch matches; the checks after the chain turn null into a
        // FieldNumberUndefined flag.
        TaggedField refinedField = null;
        if (field.FieldNumber == 1)
        {
            // Shared descriptions with XX in their name take RecordType as an argument, while type
            // 17 descriptions are built without arguments.
            refinedField = new ValueTaggedField(field, new Info_XX_001_LEN_2011(RecordType));
        }
        else if (field.FieldNumber == 2)
        {
            refinedField = new ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordType));
        }
        else if (field.FieldNumber == 3)
        {
            refinedField = new ValueTaggedField(field, new Info_17_003_ELR_2011());
        }
        else if (field.FieldNumber == 4)
        {
            refinedField = new ValueTaggedField(field, new Info_XX_004_SRC_2011(RecordType));
        }
        else if (field.FieldNumber == 5)
        {
            refinedField = new Field_XX_005_An2011(field, "ICD", "Iris Capture Date");
        }
        else if (field.FieldNumber == 6)
        {
            refinedField = new ValueTaggedField(field, new Info_XX_006_HLL_2011(RecordType));
        }
        else if (field.FieldNumber == 7)
        {
            refinedField = new ValueTaggedField(field, new Info_XX_007_VLL_2011(RecordType));
        }
        else if (field.FieldNumber == 8)
        {
            refinedField = new ValueTaggedField(field, new Info_XX_008_SLC_2011(RecordType));
        }
        else if (field.FieldNumber == 9)
        {
            refinedField = new ValueTaggedField(field, new Info_XX_009_THPS_2011(RecordType));
        }
        else if (field.FieldNumber == 10)
        {
            refinedField = new ValueTaggedField(field, new Info_XX_010_TVPS_2011(RecordType));
        }
        else if (field.FieldNumber == 11)
        {
            refinedField = new ValueTaggedField(field, new Info_17_011_CGA_2011());
        }
        else if (field.FieldNumber == 12)
        {
            refinedField = new ValueTaggedField(field, new Info_XX_012_BPX_2011(RecordType));
        }
        else if (field.FieldNumber == 13)
        {
            // Built with the same field number and eCondition.Dependent arguments as the CSP
            // description that Test later uses for its field 999 pairing.
            refinedField = new ValueTaggedField(field,
                new Info_XX_YYY_CSP_2011(RecordType, 13, eCondition.Dependent));
        }
        else if (field.FieldNumber == 14)
        {
            refinedField = new ValueTaggedField(field, new Info_17_014_RAE_2011());
        }
        else if (field.FieldNumber == 15)
        {
            refinedField = new ValueTaggedField(field, new Info_17_015_RAU_2011());
        }
        else if (field.FieldNumber == 16)
        {
            refinedField = new Field_17_016_An2011(field);
        }
        else if (field.FieldNumber == 17)
        {
            refinedField = new Field_17_017_An2011(field);
        }
        else if (field.FieldNumber == 18)
        {
            // Field 18 is still accepted, but it is wrapped as a DeprecatedValueField with a 2007
            // description instead of a ValueTaggedField.
            refinedField = new DeprecatedValueField(field, new Info_17_018_GUI_2007());
        }
        else if (field.FieldNumber == 19)
        {
            refinedField = new Field_17_019_An2011(field);
        }
        else if (field.FieldNumber == 20)
        {
            refinedField = new ValueTaggedField(field, new Info_17_020_ECL_2011());
        }
        else if (field.FieldNumber == 21)
        {
            refinedField = new ValueTaggedField(field, new Info_17_021_COM_2011());
        }
        else if (field.FieldNumber == 22)
        {
            refinedField = new ValueTaggedField(field, new Info_17_022_SHPS_2011());
        }
        else if (field.FieldNumber == 23)
        {
            refinedField = new ValueTaggedField(field, new Info_17_023_SVPS_2011());
        }
        else if (field.FieldNumber == 24)
        {
            refinedField = new Field_17_024_An2011(field);
        }
        else if (field.FieldNumber == 25)
        {
            refinedField = new ValueTaggedField(field, new Info_17_025_EAS_2011());
        }
        else if (field.FieldNumber == 26)
        {
            refinedField = new ValueTaggedField(field, new Info_17_026_IRD_2011());
        }
        else if (field.FieldNumber == 27)
        {
            refinedField = new Field_17_027_An2011(field);
        }
        else if (field.FieldNumber == 28)
        {
            refinedField = new ValueTaggedField(field, new Info_17_028_DME_2011());
        }
        else if (field.FieldNumber == 29)
        {
            refinedField = new Reserved(field); // RESERVED
        }
        else if (field.FieldNumber == 30)
        {
            refinedField = new ValueTaggedField(field, new Info_XX_030_DMM_2011(RecordType));
        }
        else if (field.FieldNumber == 31)
        {
            refinedField = new ValueTaggedField(field, new Info_17_031_IAP_2011());
        }
        else if (field.FieldNumber == 32)
        {
            refinedField = new ValueTaggedField(field, new Info_17_032_ISF_2011());
        }
        else if (field.FieldNumber == 33)
        {
            refinedField = new Field_17_033_An2011(field);
        }
        else if (field.FieldNumber == 34)
        {
            refinedField = new Field_17_034_An2011(field);
        }
        else if (field.FieldNumber == 35)
        {
            refinedField = new Field_17_035_An2011(field);
        }
        else if (field.FieldNumber == 36)
        {
            refinedField = new Field_17_036_An2011(field);
        }
        else if (field.FieldNumber == 37)
        {
            refinedField = new Field_17_037_An2011(field);
        }
        else if (field.FieldNumber >= 38 && field.FieldNumber <= 39)
        {
            refinedField = new Reserved(field); // RESERVED
        }
        else if (field.FieldNumber == 40)
        {
            refinedField = new ValueTaggedField(field, new Info_17_040_RAN_2011());
        }
        else if (field.FieldNumber == 41)
        {
            refinedField = new ValueTaggedField(field, new Info_17_041_GAZ_2011());
        }
        else if (field.FieldNumber >= 42 && field.FieldNumber <= 199)
        {
            // The whole block from 42 to 199 is mapped to Reserved in one step, matching the range
            // listed as allowed any number of times in FieldOccurrences.
            refinedField = new Reserved(field);
        }
        else if (field.FieldNumber >= 200 && field.FieldNumber <= 900)
        {
            // Fields 200 to 900 are user-defined; FieldOccurrences leaves them out of all three of
            // its lists.
            refinedField = new UserDefinedTaggedField(field);
        }
        else if (field.FieldNumber == 901)
        {
            refinedField = new Reserved(field);
        }
        else if (field.FieldNumber == 902)
        {
            refinedField = new Field_XX_902_ANN_An2011(field);
        }
        else if (field.FieldNumber >= 903 && field.FieldNumber <= 992)
        {
            refinedField = new Reserved(field);
        }
        else if (field.FieldNumber == 993)
        {
            refinedField = new ValueTaggedField(field, new Info_XX_993_SAN_2011(RecordType));
        }
        else if (field.FieldNumber == 994)
        {
            refinedField = new Reserved(field);
        }
        else if (field.FieldNumber == 995)
        {
            refinedField = new Field_XX_995_An2011(field);
        }
        else if (field.FieldNumber == 996)
        {
            refinedField = new ValueTaggedField(field, new Info_XX_996_HAS_2011(RecordType));
        }
        else if (field.FieldNumber == 997)
        {
            refinedField = new Field_XX_997_An2011(field);
        }
        else if (field.FieldNumber == 998)
        {
            refinedField = new Field_XX_998_An2011(field);
        }
        else if (field.FieldNumber == 999)
        {
            refinedField = new ValueTaggedField(field, new Info_XX_999_DATA_2011(RecordType, ShortDesc));
        }

        // A field whose number is known is still rejected if it carries a record type other than
        // 17.
        var validRecordType = field.RecordType == RecordTypeNumber;
        if (refinedField != null && validRecordType)
        {
            return refinedField;
        }
        // Both flags can be set on one field. For example, field 1000 from a type 14 record gets
        // RecordTypeUndefined and also FieldNumberUndefined, because no branch matched 1000.
        var invalidField = new InvalidFormat(field);
        if (!validRecordType)
        {
            invalidField.InvalidTypes.Add(eInvalidType.RecordTypeUndefined);
        }
        if (refinedField == null)
        {
            invalidField.InvalidTypes.Add(eInvalidType.FieldNumberUndefined);
        }
        return invalidField;
    }

    // Runs the base checks first, then adds this record's checks in a fixed sequence; every check
    // appends to the same Results list.
    public override void Test()
    {
        base.Test();
        
        MandatoryFields();
        FieldOccurrences();
        // Adds a check that the length value in field 1 equals the record's actual length, under
        // the label given.
        RecordLevelTester.AddTestTaggedRecordHeaderEqLength(this, "Field001EqualsRecordLength");

        // 16 Mandatory Test: The Field 1 is the first field '001' and Field 2 is the second field '002' .
        Results.Add(RecordLevelTester.Field001First(RecordType, GetFieldByPosition(1)));
        // Unlike the calls on either side of it, this call's return value is not added to Results
        // here.
        RecordLevelTester.Field002Exists(this);
        Results.Add(RecordLevelTester.Field002Second(RecordType, GetFieldByPosition(2)));
        
        // Checks that field 999 is the last field, just as fields 1 and 2 are checked for first
        // and second position.
        FieldLevelTester.Field999Last(this);

        SlcConditionals();

        // 6,7 due to Geometry: HLL HorIzontal Length vs. Vertical Length in pixels; Dependent on compression algorithm::
        FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.Width, 6, 999);
        // Each call compares a header field with the matching feature of the image in field 999.
        // Field 11 is used twice: once against the image format and once against the compression
        // type.
        FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.Height, 7, 999);
        FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.BitDepth, 12, 999);
        FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.ResolutionX, 9, 999);
        FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.ResolutionY, 10, 999);
        FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.ImageFormat, 11, 999);
        FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.CompressionType, 11, 999);

#region ICAO Global Rules Codes of Warning

        // Takes the compression field 11, the width and height fields 6 and 7, and the data field
        // 999, and tests the image data length against them.
        FieldLevelTester.ImageDataUncompressedLength(this, 11, 6, 7, 999);
        FieldLevelTester.ImageFormatValid(this);

#endregion ICAO Global Rules Codes of Warning

        // FIELD 999: DATA FIELD
        RecordLevelTester.AddTestIsHashOfData(this, new Info_XX_999_DATA_2011(RecordType, ShortDesc));

        // These descriptions are created only to read their FieldNumber and Mnemonic. Most use
        // parameterless constructors, unlike the RecordType-aware ones that Refine uses.
        Info_XX_006_HLL_2011 field006HllInfo = new Info_XX_006_HLL_2011();
        Info_XX_007_VLL_2011 field007VllInfo = new Info_XX_007_VLL_2011();
        Info_XX_008_SLC_2011 field008SlcInfo = new Info_XX_008_SLC_2011();
        Info_XX_009_THPS_2011 field009ThpsInfo = new Info_XX_009_THPS_2011();
        Info_XX_010_TVPS_2011 field010TvpsInfo = new Info_XX_010_TVPS_2011();
        Info_XX_011_CGA_2011 field011CgaInfo = new Info_XX_011_CGA_2011();
        Info_XX_012_BPX_2011 field012BpxInfo = new Info_XX_012_BPX_2011();
        Info_XX_YYY_CSP_2011 field013CspInfo =
            new Info_XX_YYY_CSP_2011(RecordType, 13, eCondition.Dependent);

        ValueDescriptions[] enumerableFields = { field006HllInfo, field007VllInfo, field008SlcInfo, 
            field009ThpsInfo, field010TvpsInfo, field011CgaInfo, field012BpxInfo, field013CspInfo };
        var fieldDataInfo = new Info_XX_999_DATA_2011();

        // Pairs each of fields 6 through 13 with field 999 and passes true as the final argument;
        // the field 14/15 pairing below leaves that argument out.
        foreach (ValueDescriptions enumerableField in enumerableFields)
        {
            RecordLevelTester.AddTestConditionalFieldPresent(this, enumerableField.FieldNumber, 
                enumerableField.Mnemonic,
                fieldDataInfo.FieldNumber, fieldDataInfo.Mnemonic, true);
        }

        var fieldRaeInfo = new Info_17_014_RAE_2011();
        var fieldRauInfo = new Info_17_015_RAU_2011();
        // Adds a conditional-presence test linking field 14 (RAE) to field 15 (RAU).
        RecordLevelTester.AddTestConditionalFieldPresent(this, fieldRaeInfo.FieldNumber,
            fieldRaeInfo.Mnemonic,
            fieldRauInfo.FieldNumber, fieldRauInfo.Mnemonic);

        // 27 Conditional on 25 EAS
        Conditional_17_027();

        // FIELD 999 CONDITIONAL ON 28
        Conditional_17_999();

        // Can Be Valid Ln 237 Table 147 AN_CTS_20130129
        AddTest_HpoVpoConstrainedValues();
    }

    // Runs the SLC-dependent test twice: once against the pixel-density fields 9 and 10, and once
    // against the type 17 fields 22 and 23.
    protected virtual void SlcConditionals()
    {
        FieldLevelTester.ConditionalSlc(this,
            new Info_XX_008_SLC_2011(RecordType),
            new Info_XX_009_THPS_2011(RecordType),
            new Info_XX_010_TVPS_2011(RecordType));
            
        FieldLevelTester.ConditionalSlc(this, new Info_XX_008_SLC_2011(RecordType),
            new Info_17_022_SHPS_2011(), new Info_17_023_SVPS_2011());
    }

    // Fields 33 through 37 are the ones whose values go through the HPO/VPO constraint test.
    protected virtual void AddTest_HpoVpoConstrainedValues()
    {
        List<uint> hpoVpo12FieldNumbers = new() { 33, 34, 35, 36, 37 };
        RecordLevelTester.AddTest_ValuesHpoVpo(this, hpoVpo12FieldNumbers);
    }

    // Adds a test that each of fields 1 to 5 is present.
    protected virtual void MandatoryFields()
    {
        List<uint> fieldsOneThruFive = ListUtilities.GetListFromRange(1, 5);
        RecordLevelTester.MandatoryFieldsPresent(this, fieldsOneThruFive);
    }

    // Sorts field numbers into three occurrence lists for one tester call. The any-number list
    // holds exactly the numbers Refine maps to Reserved, plus deprecated field 18. The mandatory
    // list holds the numbers Refine maps to specific classes from 6 upward. Fields 200–900 are in
    // no list.
    protected virtual void FieldOccurrences()
    {
        // CAUTION!  Must adhere to appropriate Information field (IMPORTANT)
        List<uint> optionalFieldNumbers = ListUtilities.GetListFromRange(1, 5);
        // The ranges added after this line follow Refine's Reserved branches: 42–199, 901, 903–992
        // and 994, alongside 29, 38 and 39 listed here.
        List<uint> anyTimesFieldNumbers = new() { 18, 29, 38, 39 };
        anyTimesFieldNumbers.AddRange(ListUtilities.GetListFromRange(42, 199));
        anyTimesFieldNumbers.Add(901);
        anyTimesFieldNumbers.AddRange(ListUtilities.GetListFromRange(903, 992));
        anyTimesFieldNumbers.Add(994);
        
        // Builds from 6–17, 19–28, 30–37, 40, 41, 902, 993 and 995–999, leaving out the numbers
        // that are in the any-number list.
        List<uint> mandatoryFieldNumbers = ListUtilities.GetListFromRange(6, 17);
        mandatoryFieldNumbers.AddRange(ListUtilities.GetListFromRange(19, 28));
        mandatoryFieldNumbers.AddRange(ListUtilities.GetListFromRange(30, 37));
        mandatoryFieldNumbers.Add(40);
        mandatoryFieldNumbers.Add(41);
        mandatoryFieldNumbers.Add(902);
        mandatoryFieldNumbers.Add(993);
        mandatoryFieldNumbers.AddRange(ListUtilities.GetListFromRange(995, 999));
        RecordLevelTester.FieldOccurrences(this, 
            anyTimesFieldNumbers, optionalFieldNumbers, mandatoryFieldNumbers);
    }

    #region Standard Tests

    // FIELD 27 CONDITIONAL ON FIELD 25
    public void Conditional_17_027()
    {
        // The description supplies field 25's number for the lookup and is also passed to the
        // tester.
        Info_17_025_EAS_2011 fieldInfo25 = new Info_17_025_EAS_2011();
        // Requested as ValueTaggedField, the type Refine gives number 25. If field 25 is absent,
        // the value passed on may be null, and the tester receives it unchanged.
        ValueTaggedField field25 = GetFirstOccurrenceByNumber<ValueTaggedField>(fieldInfo25.FieldNumber);

        // Hands the tester field number 27 with its tag, the field 25 instance and its
        // description, and an Equals constraint on "DEFINED". How presence and value combine is
        // decided inside the tester.
        RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(this,
            27, "SSV", // Field num, Tag
            field25,
            fieldInfo25, // 25: EAS
            new Equals("DEFINED"));
    }

    // FIELD 999 CONDITIONAL ON FIELD 28
    public void Conditional_17_999()
    {
        // Both fields are looked up before the early return, although field 999 is only needed
        // when field 28 is absent.
        var field999 = GetFirstOccurrenceByNumber(999);
        var field28 = GetFirstOccurrenceByNumber(28);

        // When field 28 exists, no result is recorded at all, neither a pass nor a fail.
        if (field28 != null)
        {
            return;
        }

        // For example, with field 28 absent, a record without field 999 gets Fail and one with
        // field 999 gets Pass.
        eResult result = field999 != null ? eResult.Pass : eResult.Fail;
        // The 000 format pads the field numbers, so with RecordType 17 the text reads "Field
        // 17.028" and "Field 17.999".
        string message = $"If Field {RecordType}.{28:000} Is Not Present, " +
                         $"Then Field {RecordType}.{999:000} Present";
        // Recorded at record level under a fixed identifier, since the rule ties two fields
        // together rather than concerning a single field's value.
        Results.Add(new Result(eLevel.Record, "Type17-17.999-CondCodeDependent", result, message));
    }

    #endregion
}
