/*
 * Describes and checks type-10 photographic body-part image records under the 2013 edition. Refine
 * turns each raw tagged field into a typed field object chosen by field number. The overrides pass
 * this edition's field descriptions to shared test routines, and most test outcomes land in the
 * record's Results list. Info_XX descriptions are built with RecordType, which the constructor
 * sets first. The XmlInclude attributes list the concrete field classes so XmlSerializer can write
 * and read them through their base types.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10
{
    /// <summary>
    /// Operate on Type10 records that adhere to the ANSI_PELSALIO_MELMELIN_1_2013 Standard 
    /// </summary>
    [XmlInclude(typeof(Field_10_051_RSP_An2013))]
    [XmlInclude(typeof(Field_XX_997_An2011))]
    [XmlInclude(typeof(Field_XX_998_An2011))]
    [XmlInclude(typeof(Info_10_999_DATA_2011))]
    [XmlInclude(typeof(Reserved))]
    [XmlInclude(typeof(UserDefinedTaggedField))]
    [XmlInclude(typeof(LegacyValueField))]
    [XmlInclude(typeof(Field_10_025_An2011))]
    [XmlInclude(typeof(Info_XX_996_HAS_2011))]
    [XmlInclude(typeof(Info_XX_002_IDC_2011))]
    [XmlInclude(typeof(Info_10_003_IMT_2013))]
    [XmlInclude(typeof(Info_XX_004_SRC_2011))]
    [XmlInclude(typeof(Field_10_005_An2013))]
    [XmlInclude(typeof(Info_XX_006_HLL_2011))]
    [XmlInclude(typeof(Info_XX_007_VLL_2011))]
    [XmlInclude(typeof(Info_XX_008_SLC_2011))]
    [XmlInclude(typeof(Info_XX_009_THPS_2011))]
    [XmlInclude(typeof(Info_XX_010_TVPS_2011))]
    [XmlInclude(typeof(Info_10_011_CGA_2013))]
    [XmlInclude(typeof(Info_XX_YYY_CSP_2011))]
    [XmlInclude(typeof(Info_10_013_SAP_2011))]
    [XmlInclude(typeof(Field_10_014_An2013))]
    [XmlInclude(typeof(Field_10_015_An2011))]
    [XmlInclude(typeof(Info_XX_016_SHPS_2011))]
    [XmlInclude(typeof(Info_XX_017_SVPS_2011))]
    [XmlInclude(typeof(Field_10_018_An2011))]
    [XmlInclude(typeof(Field_10_019_An2011))]
    [XmlInclude(typeof(Info_10_020_POS_2013))]
    [XmlInclude(typeof(Info_10_021_POA_2011))]
    [XmlInclude(typeof(Info_10_022_PXS_2007))]
    [XmlInclude(typeof(Field_10_023_An2013))]
    [XmlInclude(typeof(Field_10_024_An2011))]
    [XmlInclude(typeof(Field_10_026_An2013))]
    [XmlInclude(typeof(Info_10_027_SEC_2011))]
    [XmlInclude(typeof(Field_10_028_An2013))]
    [XmlInclude(typeof(Field_10_029_An2013))]
    [XmlInclude(typeof(Info_XX_030_DMM_2011))]
    [XmlInclude(typeof(Info_10_031_TMC_2013))]
    [XmlInclude(typeof(Field_10_032_An2013))]
    [XmlInclude(typeof(Field_10_033_An2011))]
    [XmlInclude(typeof(Field_10_034_An2013))]
    [XmlInclude(typeof(Info_10_038_COM_2011))]
    [XmlInclude(typeof(Info_10_039_T10_2011))]
    [XmlInclude(typeof(Field_10_040_An2013))]
    [XmlInclude(typeof(Field_10_041_An2011))]
    [XmlInclude(typeof(Field_10_042_An2013))]
    [XmlInclude(typeof(Field_10_043_An2013))]
    [XmlInclude(typeof(Field_10_044_An2013))]
    [XmlInclude(typeof(Field_10_045_An2011))]
    [XmlInclude(typeof(Field_10_046_An2013))]
    [XmlInclude(typeof(Info_10_047_CON_2013))]
    [XmlInclude(typeof(Field_10_048_PID_An2013))]
    [XmlInclude(typeof(Field_10_049_CID_An2013))]
    [XmlInclude(typeof(Field_10_050_VID_An2013))]
    [XmlInclude(typeof(Info_XX_001_LEN_2013))]
    [XmlInclude(typeof(Field_XX_902_ANN_An2013))]
    [XmlInclude(typeof(Field_XX_903_An2011))]
    [XmlInclude(typeof(Field_XX_904_An2011))]
    [XmlInclude(typeof(Info_XX_992_T2C_2013))]
    [XmlInclude(typeof(Info_XX_993_SAN_2011))]
    [XmlInclude(typeof(Field_XX_995_An2011))]
    public class Type10_An2013 : Type10
    {
        #region Constructors

        /// <summary>
        /// Constructor for named instantiation, but no field values.
        /// </summary>
        public Type10_An2013()
        {
            Description = "Photographic body part imagery (including face and SMT)";
            // Every Info_XX description created later (in Refine, Add_Test_Values_10_014 and
            // elsewhere) is built from RecordType, so it must be set here before any of those run.
            RecordType = RecordTypeNumber;
        }

        /// <summary>
        /// Constructor for instantiations with inherited binary data.
        /// </summary>
        /// <param name="input"></param>
        public Type10_An2013(byte[] input) : this() { Data = input; }
        #endregion

        #region implemented abstract members of Type10

        /// <summary>
        /// Test for the existence of field 13
        /// based on values in fields 3 and 11 being lists
        /// </summary>
        public override void AddTestConditionalValueCga()
        {
            // If field 3 is “BODY” or “SMT”, then field 11 (CGA) shall be a subfield-less field, and
            // field 13 (SAP) shall not be present.
            ConditionalValueCga(new Info_10_003_IMT_2013(), new Info_10_011_CGA_2013(), new Info_10_013_SAP_2011());
        }
        // Supplies the 2013 face-coordinate descriptions (LHC, RHC, TVC, BVC) for field 14 to the
        // shared routine. It also passes the horizontal and vertical line length descriptions for
        // fields 6 and 7, built for this record type.
        public override void Add_Test_Values_10_014()
        {
            Test_Values_10_014(
                new Info_10_014_LHC_2013(),
                new Info_10_014_RHC_2013(),
                new Info_10_014_TVC_2013(),
                new Info_10_014_BVC_2013(),
                new Info_XX_006_HLL_2011(RecordType),
                new Info_XX_007_VLL_2011(RecordType),
                "0",
                false
            );
        }

        /// <summary>
        /// If field 1
        /// The mnemonic(s) identify a face or facial features (no conditional test for 'NONE')
        /// </summary> 
        /// <param name="ifFldNum"></param>
        /// <param name="ifFldMnem"></param>
        /// <param name="negative"></param>
        /// <param name="iff"></param>

        public override void ConditionalFace(uint ifFldNum, String ifFldMnem, Boolean negative = false, Boolean iff = false)
        {
            // Hands the 2013 IMT description of field 3 to the shared face test, so the image-type
            // check uses this edition's allowed values.
            Test_ConditionalFace(new Info_10_003_IMT_2013(),             
                ifFldNum,  ifFldMnem,  negative, iff);
        }

        // Registers four if-then tests on the first occurrence of field 13. A value above 30
        // requires fields 26, 27 and 28, and a value above 40 also requires field 23. For example,
        // SAP 35 requires 26–28 only, while SAP 45 requires all four fields.
        public override void Conditional_10_013_SapValues()
        {
            // If field 13 (SAP) exceeds the given value, then the following fields shall be present
            var sapFld = GetFirstOccurrenceByNumber<ValueTaggedField>(13);
            var sapInfo = new Info_10_013_SAP_2011(); 
            var gt = new GreaterThan("30", true);
            TraditionalCts.RecordLevelTester.AddTestCondValueConstraintThenFieldPresent(this, sapFld, sapInfo, gt, 26, "SEXS", false, false, false);
            TraditionalCts.RecordLevelTester.AddTestCondValueConstraintThenFieldPresent(this, sapFld, sapInfo, gt, 27, "SEC", false, false, false);
            TraditionalCts.RecordLevelTester.AddTestCondValueConstraintThenFieldPresent(this, sapFld, sapInfo, gt, 28, "SHC", false, false, false);

            // Reassigning the local only affects the next call. The three tests above already hold
            // the object built with "30", so they keep that threshold.
            gt = new GreaterThan("40", true);
            TraditionalCts.RecordLevelTester.AddTestCondValueConstraintThenFieldPresent(this, sapFld, sapInfo, gt, 23, "PAS", false, false, false);
        }

        public override void Conditional_10_020_POA()
        {
            // The returned result is appended to Results under the given test name, using the 2013
            // POS description of field 20.
            Results.Add(Test_Conditional_10_020_POA("Type10-Conditional-POS-POA", new Info_10_020_POS_2013()));
        }

        public override void Conditional_10_020_SPA()
        {
            // Same pattern as the POA check above, with its own test name and again the 2013 POS
            // description.
            Results.Add(Test_Conditional_10_020_SPA("Type10-Conditional-POS-SPA", new Info_10_020_POS_2013()));
        }
        
        public override void Conditional_10_033_10_031()
        {
            // The field number is read from the description object rather than written as a
            // literal, so the lookup and the constraint refer to the same field.
            var info10031 = new Info_10_031_TMC_2013();
            var fld10031 = GetFirstOccurrenceByNumber<ValueTaggedField>(info10031.FieldNumber);
            var eq = new Equals("5", false);
            // If field 31 (TMC) equals "5", field 33 (FEC) must be present.
            TraditionalCts.RecordLevelTester.AddTestCondValueConstraintThenFieldPresent(this, fld10031, info10031, eq, 33, "FEC", false, false, false);
        }
        public override void Conditional_10_040_042()
        {
            // Delegates using the 2013 IMT description, so the field 40–42 checks depend on this
            // edition's image-type values.
            Test_Conditional_10_040_042(new Info_10_003_IMT_2013());
        }
        public override void Conditional_10_043()
        {
            // Delegates with only a test name; the subfield-count logic for field 43 lives in the
            // shared routine.
            Test_Conditional_10_043("Type10-COL-SubfieldCount-Dependent");
        }

        // Requirement: Descriptors required in this standard shall be embedded in their conventional positions
        // in the byte range of legacy fields as described in the legacy standard. Therefore, the legacy standard
        // conventions for varying types and byte positions of descriptor fields in the legacy are invalid here.
        //
        // So – we need to explicitly assign all the proper field numbers and subfield numbers
        // or the simple assigner will assign generic field numbers – which will allow some test errors to be bypassed
        // that should not be bypassed.
        public override TaggedField Refine(TaggedField field)
        {
            // A null input yields an empty UndefinedTaggedField instead of throwing, so callers
            // always get an object back.
            if (field == null) return new UndefinedTaggedField();
            TaggedField tf;
            // Each field number is mapped to a specific class with its 2013 or earlier
            // description. Reserved ranges (35–37, 52–199, 901, 905–991, 994) become Reserved, and
            // 200–900 become user-defined. Anything else, such as 0 or 1000, becomes
            // UndefinedTaggedField. For example, 150 maps to Reserved, 250 to
            // UserDefinedTaggedField and 22 to LegacyValueField with the 2007 description.
            if (field.FieldNumber == 1) tf = new ValueTaggedField(field, new Info_XX_001_LEN_2013(RecordType));
            else if (field.FieldNumber == 2) tf = new ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordType));
            else if (field.FieldNumber == 3) tf = new ValueTaggedField(field, new Info_10_003_IMT_2013());
            else if (field.FieldNumber == 4) tf = new ValueTaggedField(field, new Info_XX_004_SRC_2011(RecordType));
            else if (field.FieldNumber == 5) tf = new Field_10_005_An2013(field);
            else if (field.FieldNumber == 6) tf = new ValueTaggedField(field, new Info_XX_006_HLL_2011(RecordType));
            else if (field.FieldNumber == 7) tf = new ValueTaggedField(field, new Info_XX_007_VLL_2011(RecordType));
            else if (field.FieldNumber == 8) tf = new ValueTaggedField(field, new Info_XX_008_SLC_2011(RecordType));
            else if (field.FieldNumber == 9) tf = new ValueTaggedField(field, new Info_XX_009_THPS_2011(RecordType));
            else if (field.FieldNumber == 10) tf = new ValueTaggedField(field, new Info_XX_010_TVPS_2011(RecordType));
            else if (field.FieldNumber == 11) tf = new ValueTaggedField(field, new Info_10_011_CGA_2013());
            else if (field.FieldNumber == 12) tf = new ValueTaggedField(field, new Info_XX_YYY_CSP_2011(RecordType, 12, eCondition.Optional));
            else if (field.FieldNumber == 13) tf = new ValueTaggedField(field, new Info_10_013_SAP_2011());
            else if (field.FieldNumber == 14) tf = new Field_10_014_An2013(field);
            else if (field.FieldNumber == 15) tf = new Field_10_015_An2011(field);
            else if (field.FieldNumber == 16) tf = new ValueTaggedField(field, new Info_XX_016_SHPS_2011(RecordType));
            else if (field.FieldNumber == 17) tf = new ValueTaggedField(field, new Info_XX_017_SVPS_2011(RecordType));
            else if (field.FieldNumber == 18) tf = new Field_10_018_An2011(field);
            else if (field.FieldNumber == 19) tf = new Field_10_019_An2011(field);
            else if (field.FieldNumber == 20) tf = new ValueTaggedField(field, new Info_10_020_POS_2013());
            else if (field.FieldNumber == 21) tf = new ValueTaggedField(field, new Info_10_021_POA_2011());
            else if (field.FieldNumber == 22) tf = new LegacyValueField(field, new Info_10_022_PXS_2007());
            else if (field.FieldNumber == 23) tf = new Field_10_023_An2013(field);
            else if (field.FieldNumber == 24) tf = new Field_10_024_An2011(field);
            else if (field.FieldNumber == 25) tf = new Field_10_025_An2011(field);
            else if (field.FieldNumber == 26) tf = new Field_10_026_An2013(field);
            else if (field.FieldNumber == 27) tf = new ValueTaggedField(field, new Info_10_027_SEC_2011());
            else if (field.FieldNumber == 28) tf = new Field_10_028_An2013(field);
            else if (field.FieldNumber == 29) tf = new Field_10_029_An2013(field);
            else if (field.FieldNumber == 30) tf = new ValueTaggedField(field, new Info_XX_030_DMM_2011(RecordType));
            else if (field.FieldNumber == 31) tf = new ValueTaggedField(field, new Info_10_031_TMC_2013());
            else if (field.FieldNumber == 32) tf = new Field_10_032_An2013(field);
            else if (field.FieldNumber == 33) tf = new Field_10_033_An2011(field);
            else if (field.FieldNumber == 34) tf = new Field_10_034_An2013(field);
            else if (field.FieldNumber >= 35 && field.FieldNumber <= 37) tf = new Reserved(field);
            else if (field.FieldNumber == 38) tf = new ValueTaggedField(field, new Info_10_038_COM_2011());
            else if (field.FieldNumber == 39) tf = new ValueTaggedField(field, new Info_10_039_T10_2011());
            else if (field.FieldNumber == 40) tf = new Field_10_040_An2013(field);
            else if (field.FieldNumber == 41) tf = new Field_10_041_An2011(field);
            else if (field.FieldNumber == 42) tf = new Field_10_042_An2013(field);
            else if (field.FieldNumber == 43) tf = new Field_10_043_An2013(field);
            else if (field.FieldNumber == 44) tf = new Field_10_044_An2013(field);
            else if (field.FieldNumber == 45) tf = new Field_10_045_An2011(field);
            else if (field.FieldNumber == 46) tf = new Field_10_046_An2013(field);
            else if (field.FieldNumber == 47) tf = new ValueTaggedField(field, new Info_10_047_CON_2013());
            else if (field.FieldNumber == 48) tf = new Field_10_048_PID_An2013(field);
            else if (field.FieldNumber == 49) tf = new Field_10_049_CID_An2013(field);
            else if (field.FieldNumber == 50) tf = new Field_10_050_VID_An2013(field);
            else if (field.FieldNumber == 51) tf = new Field_10_051_RSP_An2013(field);
            else if (field.FieldNumber >= 52 && field.FieldNumber <= 199) tf = new Reserved(field);
            else if (field.FieldNumber >= 200 && field.FieldNumber <= 900) tf = new UserDefinedTaggedField(field);
            else if (field.FieldNumber == 901) tf = new Reserved(field);
            else if (field.FieldNumber == 902) tf = new Field_XX_902_ANN_An2013(field);
            else if (field.FieldNumber == 903) tf = new Field_XX_903_An2011(field);
            else if (field.FieldNumber == 904) tf = new Field_XX_904_An2011(field);
            else if (field.FieldNumber >= 905 && field.FieldNumber <= 991) tf = new Reserved(field);
            else if (field.FieldNumber == 992) tf = new ValueTaggedField(field, new Info_XX_992_T2C_2013(RecordType));
            else if (field.FieldNumber == 993) tf = new ValueTaggedField(field, new Info_XX_993_SAN_2011(RecordType));
            else if (field.FieldNumber == 994) tf = new Reserved(field);
            else if (field.FieldNumber == 995) tf = new Field_XX_995_An2011(field);
            else if (field.FieldNumber == 996) tf = new ValueTaggedField(field, new Info_XX_996_HAS_2011(RecordType));
            else if (field.FieldNumber == 997) tf = new Field_XX_997_An2011(field);
            else if (field.FieldNumber == 998) tf = new Field_XX_998_An2011(field);
            else if (field.FieldNumber == 999) tf = new ValueTaggedField(field, new Info_10_999_DATA_2011());
            else tf = new UndefinedTaggedField(field);            
            // Exactly one branch assigns tf, so the returned object is never null.
            return tf;
        }
        public override void Test()
        {
            // The base tests run first, so their results come before the record-specific test
            // added next.
            base.Test();
            // Adds the field 39 dependency on the LPCD and VICD items of fields 49 and 50, which
            // the base run does not include.
            AddTestConditional10_039_LPCD_VICD();
        }

        public override void ValuesOpposite_10_021_025()
        {
            // Delegates the check that fields 21 and 25 hold opposing values, reported under the
            // given test name.
            TestValuesOpposite_10_021_025("10.021-POA-Value-Dependent");
        }

        public override void Values_10_029_032()
        {
            // The three tables come from the 2013 listing and are shared by both calls below.
            var tableEyeAndNostril = AnsiPelsalioTableListing.AnsiPelsalioTables2013.FigureEyeAndNostrilCenterFeaturePoints;
            var tableFeaturePointCodes = AnsiPelsalioTableListing.AnsiPelsalioTables2013.FigureFeaturePointCodesDefinedInIsoIec14496_2;
            var tableLandmarkCodes = AnsiPelsalioTableListing.AnsiPelsalioTables2013.TableIsoDefinitionsOfAnthropometricLandmarks;
            // The same routine runs for field 29 and then field 32. Each call gets its own FPT,
            // FPC, HCX and HCY descriptions, so results are reported per field number.
            Test_Values_10_029_032(29u, "Value-Dependent", new Info_10_029_FPT_2011(), new Info_10_029_FPC_2013(), new Info_10_029_HCX_2011(), new Info_10_029_HCY_2011(), tableEyeAndNostril, tableFeaturePointCodes, tableLandmarkCodes);
            Test_Values_10_029_032(32u, "Value-Dependent", new Info_10_032_FPT_2011(), new Info_10_032_FPC_2013(), new Info_10_032_HCX_2011(), new Info_10_032_HCY_2011(), tableEyeAndNostril, tableFeaturePointCodes, tableLandmarkCodes);
        }

        // Builds two if-then tests that share one consequence, namely that field 39 of record type
        // 10 is present. The first condition tests an info item in the first occurrence of field
        // 49 (LPCD), the second one in field 50 (VICD). Both results are appended to Results.
        public void AddTestConditional10_039_LPCD_VICD()
        {
            var siTestName1 = TestNameFormat("Conditional-T10-LPCD", null);
            var siTestName2 = TestNameFormat("Conditional-T10-VICD", null);
            var fld1 = GetFirstOccurrenceByNumber<TaggedField>(49);
            var fld2 = GetFirstOccurrenceByNumber<TaggedField>(50); 
            // One condition object serves as the "then" part of both tests.
            var cond = new CondFieldPresent(this, 10, 39, false); 
            var if1 = new CondInfoItemPresentByIdx(fld1, 0, 17, "LPCD", false); 
            var if2 = new CondInfoItemPresentByIdx(fld2, 0, 2, "VICD", false);
            Results.Add(ConditionalTests.TestIfThen(siTestName1, if1, cond));
            Results.Add(ConditionalTests.TestIfThen(siTestName2, if2, cond));
        }

        // Registers a test that applies when field ifFldNum is present. Field 3 must then be a
        // member of FACE, HEAD, LIP, EXTRAORAL or CONDITION, and negative is passed to MemberOf to
        // flip that test. The field 3 lookup uses the number from the 2011 IMT description.
        public void ConditionalFaceTypes(uint ifFldNum, String ifFldMnem, Boolean negative = false)
        {
            var fieldInfo03 = new Info_10_003_IMT_2011();
            var taggedField03 = GetFirstOccurrenceByNumber<ValueTaggedField>(fieldInfo03.FieldNumber);
            // This list is wider than a face-only check, which is why FaceConditionals calls this
            // method for fields 29 and 32.
            var condValueList = new List<string> { "FACE", "HEAD", "LIP", "EXTRAORAL", "CONDITION" };
            var valueConstraintTest = new MemberOf(condValueList, negative);

            // The two trailing false flags are passed unchanged to the record-level tester.
            TraditionalCts.RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(this, ifFldNum, ifFldMnem, taggedField03,
                                                                  fieldInfo03, valueConstraintTest, false, false);
            return;
        }

        // Compares values decoded from the image in field 999 with header fields 6 to 11 in order:
        // width, height, scale units, horizontal density, vertical density and compression
        // algorithm.
        protected override void AddImageMetaDataTests()
        {
            // Each call names the image feature, the header field holding it and field 999 as the
            // image source, all grouped under "Value-Dependent-Image".
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.Width, 6, 999, false, "Value-Dependent-Image");
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.Height, 7, 999, false, "Value-Dependent-Image");
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.ScaleUnits, 8, 999, false, "Value-Dependent-Image");
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.HorizontalDensityUnits, 9, 999, false, "Value-Dependent-Image");
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.VerticalDensityUnits, 10, 999, false, "Value-Dependent-Image");
            TraditionalCts.FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.CompressionAlgorithm, 11, 999, false, "Value-Dependent-Image");
        }

        // Ties each face-related field to the image type in field 3. Field 13 alone is called with
        // iff set to true. Fields 29 and 32 use ConditionalFaceTypes and its broader list of image
        // types.
        protected override void FaceConditionals()
        {
            // iff is true only for field 13 (SAP); every other field here keeps the default of
            // false.
            ConditionalFace(13, "SAP", false, true);
            ConditionalFace(14, "FIP");
            ConditionalFace(15, "FPFI");
            ConditionalFace(19, "LAF");
            ConditionalFace(20, "POS");
            ConditionalFace(21, "POA");
            ConditionalFace(23, "PAS");
            ConditionalFace(24, "SQS");
            ConditionalFace(25, "SPA");
            ConditionalFace(26, "SXS");
            ConditionalFace(27, "SEC");
            ConditionalFace(28, "SHC");
            // Field 29 goes through ConditionalFaceTypes, so the test uses that method's
            // five-value list instead of ConditionalFace.
            ConditionalFaceTypes(29, "FFP");
            ConditionalFace(31, "TMC");
            ConditionalFaceTypes(32, "3DF");
            ConditionalFace(45, "OCC");
        }
        // Sorts every field number into mandatory, conditionally mandatory, optional or custom
        // lists and hands them to the detailed occurrence test. The reserved numbers in the
        // optional list match the ranges that Refine maps to Reserved.
        protected override void FieldOccurrences()
        {
            // Fields 1 through 12 plus the image data field 999 are mandatory.
            var mandatory = ListUtilities.GetListFromRange(1, 12);
            mandatory.Add(999);
            // The ranges skip 22, because field 22 is handled only through customDefinedFields
            // below.
            var conditionallyMandatory = ListUtilities.GetListFromRange(13, 21);
            conditionallyMandatory.AddRange(ListUtilities.GetListFromRange(23, 34));
            conditionallyMandatory.AddRange(ListUtilities.GetListFromRange(38, 51));
            conditionallyMandatory.AddRange(ListUtilities.GetListFromRange(902, 904));
            conditionallyMandatory.AddRange(ListUtilities.GetListFromRange(992, 993));
            conditionallyMandatory.AddRange(ListUtilities.GetListFromRange(995, 998));
            // Optional numbers are the reserved ranges 35–37, 52–199, 901, 905–991 and 994.
            var optional = ListUtilities.GetListFromRange(35, 37);
            optional.AddRange(ListUtilities.GetListFromRange(52, 199));
            optional.Add(901);
            optional.AddRange(ListUtilities.GetListFromRange(905, 991));
            optional.Add(994);
            // Field 22 is listed as custom-defined; Refine parses it with LegacyValueField.
            var customDefinedFields = new List<uint> { 22 };
            // The cast throws InvalidCastException unless the configured record-level tester is a
            // RecordLevelTests_An2013 instance.
            var rlt = (RecordLevelTests_An2013)TraditionalCts.RecordLevelTester;
            // The two null arguments and the empty string are passed straight through to
            // FieldOccurrencesDetailed.
            rlt.FieldOccurrencesDetailed(this, mandatory, conditionallyMandatory, optional, null, customDefinedFields, null, "");
        }
        // No separate checks are added here; the mandatory list built in FieldOccurrences carries
        // those field numbers.
        protected override void MandatoryFields()
        {
            // intentionally left blank
        }
        #endregion
    }
}
