/*
 * Models a type 10 tagged record and checks its contents. Refine turns each raw TaggedField into a
 * typed field chosen by its field number. Test runs the inherited checks and then a fixed sequence
 * of record-specific rules. Most rules look up the first occurrence of a field by number, build
 * value constraints such as Equals, MemberOf or GreaterThan, and pass them to RecordLevelTester,
 * FieldLevelTester or ConditionalTests, which attach Result entries to the fields involved. Some
 * rules are worked out here and add their own L1 results, such as the field 11 format check, the
 * yaw sign check and the subfield count check. The constructor sets RecordType to 10, and that
 * value is passed into the shared field descriptions.
 */
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using System.Collections.Generic;
using System.Linq;
using ValueTaggedField = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;
using CsvFormat = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats.CsvFormat;
using eCondition = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eCondition;
using Field_10_014_An2011 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_014_An2011;
using Field_10_015_An2011 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_015_An2011;
using Field_10_018_An2011 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_018_An2011;
using Field_10_019_An2011 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_019_An2011;
using Field_10_023_An2011 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_023_An2011;
using Field_10_024_An2011 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_024_An2011;
using Field_10_025_An2011 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_025_An2011;
using Field_10_026_An2011 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_026_An2011;
using Field_10_028_An2011 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_028_An2011;
using Field_10_029_An2011 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_029_An2011;
using Field_10_032_An2011 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_032_An2011;
using Field_10_033_An2011 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_033_An2011;
using Field_10_040_An2011 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_040_An2011;
using Field_10_041_An2011 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_041_An2011;
using Field_10_042_An2011 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_042_An2011;
using Field_10_043_An2011 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_043_An2011;
using Field_10_044_An2011 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_044_An2011;
using Field_10_045_An2011 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_045_An2011;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10
{
    // These XmlInclude attributes name the concrete field and value-description classes that
    // Refine and the tests create, so System.Xml.Serialization can recognise these derived types
    // when it meets them through base-typed members. A field class added to Refine should also be
    // listed here for the serializer to know it.
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_028_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_026_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10.Info_10_027_SEC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_029_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_030_DMM_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10.Info_10_031_TMC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_032_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_033_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10.Info_10_038_COM_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10.Info_10_039_T10_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_040_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_041_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_023_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_042_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_043_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_044_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_045_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields.Field_XX_902_ANN_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields.Field_XX_903_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields.Field_XX_904_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_993_SAN_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields.Field_XX_995_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_996_HAS_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields.Field_XX_997_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields.Field_XX_998_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10.Info_10_999_DATA_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Reserved))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.UserDefinedTaggedField))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.LegacyValueField))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_024_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_025_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_001_LEN_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_002_IDC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10.Info_10_003_IMT_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_004_SRC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_XX_005_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_006_HLL_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_007_VLL_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_008_SLC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_009_THPS_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_010_TVPS_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10.Info_10_011_CGA_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_YYY_CSP_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10.Info_10_013_SAP_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_014_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_015_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_016_SHPS_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_017_SVPS_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_018_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields.Field_10_019_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10.Info_10_020_POS_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10.Info_10_021_POA_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10.Info_10_022_PXS_2007))]
    public class Type10 : TaggedRecord
    {
        /// <summary>
        /// Constructor
        /// </summary>
		public Type10()
			: base()
		{
			// Every instance, including one built from bytes, starts with this description and
			// record number.
			Description = "Face, other body part, or scar, mark tattoo (SMT) image";
			// RecordType and RecordTypeNumber are both set to 10 by the chained assignment. Refine
			// and several tests pass RecordType into the shared Info_XX_ descriptions, so it must
			// already be 10 before any field is refined.
			RecordType = RecordTypeNumber = 10;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="input"></param>
		public Type10(byte[] input)
			: this()
		{
			// The constructor chains to the parameterless one first, so Description and RecordType
			// are already set when the raw bytes are assigned to Data.
			Data = input;
        }

        /// <summary>
        /// Conditional 10.011-12-13 SAP
        /// </summary>
        public virtual void AddTestConditionalValueCga()
        {
            // Supplies fresh descriptions for fields 3, 11 and 13 to ConditionalValueCga below.
            // That method reads the three fields itself and uses the descriptions only for titles
            // and value tests.
            this.ConditionalValueCga
                (new Info_10_003_IMT_2011(), new Info_10_011_CGA_2011(), new Info_10_013_SAP_2011());
        }

        /// <summary>
        /// "10.014 LHC" "10.014 RHC" "10.014 TVC" "10.014 BVC" "10.006 HLL" "10.007 VLL" "1" true
        /// </summary>
        public virtual void Add_Test_Values_10_014()
        {
            // Field 14's four coordinate items are checked against the image size in fields 6 and
            // 7. The string "1" is the lower bound for the left and top items, and true is passed
            // on as upperEqualPasses to the size comparisons in Test_Values_10_014.
            Test_Values_10_014(new Info_10_014_LHC_2011(), new Info_10_014_RHC_2011(),
                new Info_10_014_TVC_2011(), new Info_10_014_BVC_2011(),
                new Info_XX_006_HLL_2011(RecordType), new Info_XX_007_VLL_2011(RecordType),
                "1", true);
        }

        /// <summary>
        /// Test_ConditionalFace(...)
        /// </summary>
        /// <param name="ifFldNum"></param>
        /// <param name="ifFldMnem"></param>
        /// <param name="negative"></param>
        /// <param name="iff"></param>
        public virtual void ConditionalFace(uint ifFldNum, string ifFldMnem, bool negative = false, bool iff = false)
        {
            // The IMT description fixes which field carries the image type. Test_ConditionalFace
            // looks that field up by the description's FieldNumber (field 3) and builds an
            // Equals("FACE", negative) constraint on it.
            this.Test_ConditionalFace(new Info_10_003_IMT_2011(), ifFldNum, ifFldMnem, negative, iff);
        }

        /// <summary>
        /// 13
        /// </summary>
        public virtual void Conditional_10_013_SapValues()
        {
            // Only the first occurrence of field 13 is used. When the record has no field 13, none
            // of the four rules below is added.
            var f13 = this.GetFirstOccurrenceByNumber<ValueTaggedField>(13);
            var info13 = new Info_10_013_SAP_2011();
            if (f13 == null) { }
            else
            {
                // One GreaterThan "40" constraint is shared by three rules. Each rule says that
                // when field 13's value satisfies it, the named field must be present. For
                // example, a SAP value of 50 satisfies it, so fields 23 (PAS), 27 (SEC) and 28
                // (SHC) are all expected.
                var gt40 = new GreaterThan("40", true);
                RecordLevelTester.AddTestCondValueConstraintThenFieldPresent
                    (
                        this, f13, info13, gt40,
                        23, "PAS", false, false, false
                    );
                RecordLevelTester.AddTestCondValueConstraintThenFieldPresent
                    (
                        this, f13, info13, gt40,
                        27, "SEC", false, false, false
                    );
                RecordLevelTester.AddTestCondValueConstraintThenFieldPresent
                    (
                        this, f13, info13, gt40,
                        28, "SHC", false, false, false
                    );
                // Field 26 (SXS) is tied to a set of values rather than a threshold. A SAP of 50
                // or 51 requires SXS. A SAP of 42 passes the GreaterThan rules above but does not
                // require SXS from this rule.
                var inConditionalTargetValues = new MemberOf(new List<string> { "40", "50", "51" }, false);
                RecordLevelTester.AddTestCondValueConstraintThenFieldPresent
                    (
                        this, f13, info13, inConditionalTargetValues,
                        26, "SXS", false, false, false
                    );
            }
        }

        /// <summary>
        /// 14,15
        /// </summary>
        public virtual void Conditional_10_014_15()
        {
            // The rules run in the opposite direction to Conditional_10_013_SapValues: presence of
            // field 14 or 15 is the condition, and field 13's value is the constraint. Field 13 is
            // not null-checked here and is passed to the tester as found.
            var f13 = this.GetFirstOccurrenceByNumber<ValueTaggedField>(13);
            var info13 = new Info_10_013_SAP_2011();
            // The same seven SAP values appear again in Test_Conditional_10_014_015, so a change
            // to the allowed codes has to be made in both lists.
            var sapValues = new List<string> { "30", "32", "40", "42", "50", "51", "52" };
            var sapValueConstraint = new MemberOf(sapValues, true);
            RecordLevelTester.AddTestCondFieldPresentThenValueConstraint
                (this, 14, "FIP", f13, info13, sapValueConstraint, false, false);
            RecordLevelTester.AddTestCondFieldPresentThenValueConstraint
                (this, 15, "FPFI", f13, info13, sapValueConstraint, false, false);
        }

        /// <summary>
        /// 20
        /// </summary>
        public virtual void Conditional_10_020_POA()
        {
            // Field 20 is fetched only to attach the result. Test_Conditional_10_020_POA fetches
            // field 20 again as a ValueTaggedField to evaluate it. When field 20 is absent, no
            // result is added.
            var f20 = GetFirstOccurrenceByNumber<TraditionalField>(20);
            if (f20 == null) { }
            else f20.Results.Add
                (
                    Test_Conditional_10_020_POA
                        (
                            "Type10-10.020-CondCode Dependent-POA",
                            new Info_10_020_POS_2011()
                        )
                );
        }

        /// <summary>
        /// 20
        /// </summary>
        public virtual void Conditional_10_020_SPA()
        {
            // Same pattern as Conditional_10_020_POA, but the result comes from the SPA rule,
            // which ties field 20 to field 25.
            var f20 = GetFirstOccurrenceByNumber<TraditionalField>(20);
            if (f20 == null) { }
            else f20.Results.Add
                (
                    Test_Conditional_10_020_SPA
                        (
                            "Type10-10.020-CondCode Dependent-SPA",
                            new Info_10_020_POS_2011()
                        )
                );
        }

        /// <summary>
        /// 31,33
        /// </summary>
        public virtual void Conditional_10_033_10_031()
        {
            // The description's FieldNumber selects field 31. The rule is: when field 31 equals
            // "5", field 33 (FEC) must be present. Any other TMC value, or a missing field 31,
            // places no demand on field 33 through this rule.
            var vd1 = new Info_10_031_TMC_2011();
            var f31 = this.GetFirstOccurrenceByNumber<ValueTaggedField>(vd1.FieldNumber);
            var equals5 = new Equals("5", false);
            RecordLevelTester.AddTestCondValueConstraintThenFieldPresent
                (
                    this, f31, vd1, equals5,
                    33, "FEC",
                    false, false, false
                );
        }

        /// <summary>
        /// 40 42
        /// </summary>
        public virtual void Conditional_10_040_042()
        {
            // The IMT description is passed so that Test_Conditional_10_040_042 can check the
            // image type in field 3 whenever field 40 or 42 is present.
            Test_Conditional_10_040_042(new Info_10_003_IMT_2011());
        }

        /// <summary>
        /// 43
        /// </summary>
        public virtual void Conditional_10_043()
        {
            // The test name given here is the label stored on field 43's result by
            // Test_Conditional_10_043.
            Test_Conditional_10_043("Type10-10.043-10.042-Subfield Count Matches");
        }

        /// <summary>
        /// 21,25 -> YAW
        /// </summary>
        public virtual void ValuesOpposite_10_021_025()
        {
            // The test name given here labels the results that TestValuesOpposite_10_021_025 adds
            // to both field 25's first item and field 21.
            TestValuesOpposite_10_021_025("10.025-YAW-10.021-Opposite");
        }

        /// <summary>
        /// 29,32
        /// </summary>
        public virtual void Values_10_029_032()
        {
            // The two figures and one table are fetched once and shared by both calls. Field 29
            // and field 32 check feature point codes against the same reference data.
            var fig1 = AnsiPelsalioTables2011.FigureEyeAndNostrilCenterFeaturePoints;
            var fig2 = AnsiPelsalioTables2011.FigureFeaturePointCodesDefinedInIsoIec14496_2;
            var table = AnsiPelsalioTables2011.TableIsoDefinitionsOfAnthropometricLandmarks;
            // The same checker runs for field 29 and then for field 32. Only the field number and
            // the four item descriptions differ, and the test name prefix is built from the field
            // actually found.
            Test_Values_10_029_032(29, "ValueDependent",
                new Info_10_029_FPT_2011(), new Info_10_029_FPC_2011(),
                new Info_10_029_HCX_2011(), new Info_10_029_HCY_2011(),
                fig1, fig2, table);
            Test_Values_10_029_032(32, "ValueDependent",
                new Info_10_032_FPT_2011(), new Info_10_032_FPC_2011(),
                new Info_10_032_HCX_2011(), new Info_10_032_HCY_2011(),
                fig1, fig2, table);
        }

        /// <summary>
        /// Fields are refined based upon field number.
        /// </summary>
        /// <param name="field">tagged field</param>
        public override TaggedField Refine(TaggedField field)
        {
            // A null input gets an UndefinedTaggedField made without a source field, so callers
            // always receive a non-null field.
            if (field == null) return new UndefinedTaggedField(); // failure exit 
            TaggedField refinedField;
            // Dispatch is by field number alone. Leading zeros such as 08 and 09 are plain decimal
            // literals in C#. Field 12 uses the generic CSP description with an explicit field
            // number and an Optional condition. Field 22 uses a LegacyValueField with a 2007
            // description. Reserved covers 34–37, 46–199, 901, 905–992 and 994, matching
            // reservedFields in FieldOccurrences. Numbers 200–900 become UserDefinedTaggedField.
            // For example, field 27 gets a ValueTaggedField with the SEC description, field 150 a
            // Reserved, and field 0 or any number above 999 falls through to UndefinedTaggedField.
            if (field.FieldNumber == 01) refinedField = new ValueTaggedField(field, new Info_XX_001_LEN_2011(RecordType));
            else if (field.FieldNumber == 02) refinedField = new ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordType));
            else if (field.FieldNumber == 03) refinedField = new ValueTaggedField(field, new Info_10_003_IMT_2011());
            else if (field.FieldNumber == 04) refinedField = new ValueTaggedField(field, new Info_XX_004_SRC_2011(RecordType));
            else if (field.FieldNumber == 05) refinedField = new Field_XX_005_An2011(field, "PHD", "Photo Capture Date");
            else if (field.FieldNumber == 06) refinedField = new ValueTaggedField(field, new Info_XX_006_HLL_2011(RecordType));
            else if (field.FieldNumber == 07) refinedField = new ValueTaggedField(field, new Info_XX_007_VLL_2011(RecordType));
            else if (field.FieldNumber == 08) refinedField = new ValueTaggedField(field, new Info_XX_008_SLC_2011(RecordType));
            else if (field.FieldNumber == 09) refinedField = new ValueTaggedField(field, new Info_XX_009_THPS_2011(RecordType));
            else if (field.FieldNumber == 10) refinedField = new ValueTaggedField(field, new Info_XX_010_TVPS_2011(RecordType));
            else if (field.FieldNumber == 11) refinedField = new ValueTaggedField(field, new Info_10_011_CGA_2011());
            else if (field.FieldNumber == 12)
                refinedField = new ValueTaggedField(field, new Info_XX_YYY_CSP_2011(RecordType, 12, eCondition.Optional));
            else if (field.FieldNumber == 13) refinedField = new ValueTaggedField(field, new Info_10_013_SAP_2011());
            else if (field.FieldNumber == 14) refinedField = new Field_10_014_An2011(field);
            else if (field.FieldNumber == 15) refinedField = new Field_10_015_An2011(field);
            else if (field.FieldNumber == 16) refinedField = new ValueTaggedField(field, new Info_XX_016_SHPS_2011(RecordType));
            else if (field.FieldNumber == 17) refinedField = new ValueTaggedField(field, new Info_XX_017_SVPS_2011(RecordType));
            else if (field.FieldNumber == 18) refinedField = new Field_10_018_An2011(field);
            else if (field.FieldNumber == 19) refinedField = new Field_10_019_An2011(field);
            else if (field.FieldNumber == 20) refinedField = new ValueTaggedField(field, new Info_10_020_POS_2011());
            else if (field.FieldNumber == 21) refinedField = new ValueTaggedField(field, new Info_10_021_POA_2011());
            else if (field.FieldNumber == 22) refinedField = new LegacyValueField(field, new Info_10_022_PXS_2007());
            else if (field.FieldNumber == 23) refinedField = new Field_10_023_An2011(field);
            else if (field.FieldNumber == 24) refinedField = new Field_10_024_An2011(field);
            else if (field.FieldNumber == 25) refinedField = new Field_10_025_An2011(field);
            else if (field.FieldNumber == 26) refinedField = new Field_10_026_An2011(field);
            else if (field.FieldNumber == 27) refinedField = new ValueTaggedField(field, new Info_10_027_SEC_2011());
            else if (field.FieldNumber == 28) refinedField = new Field_10_028_An2011(field);
            else if (field.FieldNumber == 29) refinedField = new Field_10_029_An2011(field);
            else if (field.FieldNumber == 30) refinedField = new ValueTaggedField(field, new Info_XX_030_DMM_2011(RecordType));
            else if (field.FieldNumber == 31) refinedField = new ValueTaggedField(field, new Info_10_031_TMC_2011());
            else if (field.FieldNumber == 32) refinedField = new Field_10_032_An2011(field);
            else if (field.FieldNumber == 33) refinedField = new Field_10_033_An2011(field);
            else if (field.FieldNumber >= 34 && field.FieldNumber <= 37) refinedField = new Reserved(field);
            else if (field.FieldNumber == 38) refinedField = new ValueTaggedField(field, new Info_10_038_COM_2011());
            else if (field.FieldNumber == 39) refinedField = new ValueTaggedField(field, new Info_10_039_T10_2011());
            else if (field.FieldNumber == 40) refinedField = new Field_10_040_An2011(field);
            else if (field.FieldNumber == 41) refinedField = new Field_10_041_An2011(field);
            else if (field.FieldNumber == 42) refinedField = new Field_10_042_An2011(field);
            else if (field.FieldNumber == 43) refinedField = new Field_10_043_An2011(field);
            else if (field.FieldNumber == 44) refinedField = new Field_10_044_An2011(field);
            else if (field.FieldNumber == 45) refinedField = new Field_10_045_An2011(field);
            else if (field.FieldNumber >= 46 && field.FieldNumber <= 199) refinedField = new Reserved(field);
            else if (field.FieldNumber >= 200 && field.FieldNumber <= 900) refinedField = new UserDefinedTaggedField(field);
            else if (field.FieldNumber == 901) refinedField = new Reserved(field);
            else if (field.FieldNumber == 902) refinedField = new Field_XX_902_ANN_An2011(field);
            else if (field.FieldNumber == 903) refinedField = new Field_XX_903_An2011(field);
            else if (field.FieldNumber == 904) refinedField = new Field_XX_904_An2011(field);
            else if (field.FieldNumber >= 905 && field.FieldNumber <= 992) refinedField = new Reserved(field);
            else if (field.FieldNumber == 993) refinedField = new ValueTaggedField(field, new Info_XX_993_SAN_2011(RecordType));
            else if (field.FieldNumber == 994) refinedField = new Reserved(field);
            else if (field.FieldNumber == 995) refinedField = new Field_XX_995_An2011(field);
            else if (field.FieldNumber == 996) refinedField = new ValueTaggedField(field, new Info_XX_996_HAS_2011(RecordType));
            else if (field.FieldNumber == 997) refinedField = new Field_XX_997_An2011(field);
            else if (field.FieldNumber == 998) refinedField = new Field_XX_998_An2011(field);
            else if (field.FieldNumber == 999) refinedField = new ValueTaggedField(field, new Info_10_999_DATA_2011());
            else refinedField = new UndefinedTaggedField(field); // failure exit
            // Every branch above assigns refinedField, so the result is never null.
            return refinedField;
        }

        /// <summary>
        /// Generic test method to test all ANSI PELSALIO defined fields and conditionals.
        /// </summary>
        public override void Test()
        {
            // The inherited checks run first. Everything after this line only appends further
            // results, so the order below decides the order in which results appear on each field.
            base.Test(); // runs all record, field, and conditional test defined for all records

            // Presence of fields 1 to 12 and 999 is checked before any rule that reads them,
            // although later rules still skip quietly when those fields are absent.
            MandatoryFields();
            FieldOccurrences();
            // The length stated in field 1 must equal the record's actual length.
            RecordLevelTester.AddTestTaggedRecordHeaderEqLength(this, "Field001EqualsRecordLength");
            // Field 999 has to be the last field in the record.
            FieldLevelTester.Field999Last(this);
            // The SLC rules tie fields 9, 10, 16 and 17 to the scale units in field 8.
            SlcConditionals();

            // The compression algorithm in field 11 is checked against the image type in field 3
            // and the SAP code in field 13.
            AddTestConditionalValueCga();
            Conditional_10_014_15();
            Conditional_10_013_SapValues();
            Conditional_10_020_SPA();
            Conditional_10_020_POA();
            // Pairs field 31 (TMC) with field 29 (FFP) as a presence dependency between the two
            // fields.
            RecordLevelTester.AddTestConditionalFieldPresent(this, 31, "TMC", 29, "FFP",
                false, false);
            // Field 33 (FEC) is required when field 31 equals "5".
            Conditional_10_033_10_031();

            // Fields 40 and 42 require the image type to be SCAR, MARK or TATTOO. Field 43 is then
            // paired with field 42, and field 43's subfield count must match field 42's.
            Conditional_10_040_042();
            RecordLevelTester.AddTestConditionalFieldPresent(this, 43, "COL", 42, "SMD",
                false, false);
            Conditional_10_043();

            // A batch of presence rules ties many optional fields to the FACE image type.
            FaceConditionals();

            // Image tests
            // DATA is checked against its hash.
            RecordLevelTester.AddTestIsHashOfData(this, new Info_10_999_DATA_2011());

            // Test data unwrapped matches lengthUnc in metadata
            FieldLevelTester.ImageDataUncompressedLength(this, 11, 06, 07, 999);
            // Field 999 must hold a valid image format. The false flag is passed through
            // unchanged.
            FieldLevelTester.ImageFormatValid(this, 999, false);

            // Width, height, scale units, densities and compression stated in fields 6 to 11 are
            // compared with the metadata of the image in field 999.
            AddImageMetaDataTests();

            // The four field 14 coordinates are checked against lower bounds, against each other
            // and against the image size.
            Add_Test_Values_10_014();

            // Fields 15, 33 and 45 get the HPO/VPO value tests.
            HpoVpoConstrainedValues();
            // The yaw in field 25 must be the negative of the pose offset angle in field 21.
            ValuesOpposite_10_021_025();
            // Feature point codes and coordinates in fields 29 and 32 are checked.
            Values_10_029_032();
        }

        /// <summary>
        /// 3,11,13
        /// </summary>
        public void ConditionalValueCga(ValueDescriptions fld3Desc, ValueDescriptions fld11Desc, ValueDescriptions fld13Desc)
        {
            // Field 11 is read through the IHasValueDescription interface. A null reference casts
            // to null. A present field whose class lacks the interface would throw
            // InvalidCastException here.
            var f11 = (IHasValueDescription)this.GetFirstOccurrenceByNumber<TraditionalField>(11);
            var f3 = this.GetFirstOccurrenceByNumber<ValueTaggedField>(3);
            var f13 = this.GetFirstOccurrenceByNumber<ValueTaggedField>(13);
            // Nothing is recorded when field 11 or field 3 is missing. Field 13 may be absent;
            // that case gets its own message below.
            if (f11 == null || f3 == null) { }
            else
            {
                var f11Testable = (ITestable)f11;
                // format holds the image type from field 3. It is compared with "FACE" to choose
                // which list of allowed compression values applies.
                var format = f3.GetValueString(true);
                var testName = f11Testable.TestNameFormat("Value-Dependent");
                var value11 = ((IHasValue)f11).GetValueString(false);
                // The six-value default list is used for non-FACE images, for FACE images without
                // a readable SAP, and for FACE images with SAP below 30. The branches for SAP
                // 30/32 and SAP 40 and above replace it with shorter lists.
                var formatsNon = new List<string>
                {
                    "NONE", "JPEGB",
                    "JPEGL", "JP2",
                    "JP2L", "PNG"
                };
                // The CSV text appears only inside the result messages. The actual check uses
                // inFormatNonTargetValues.
                var formatsNonList 
                    = CsvFormat.GetCsvFromList(formatsNon.ToList(), true);
                // This constraint is rebuilt whenever formatsNon is replaced, so the message text
                // and the test always use the same list.
                IValueTest inFormatNonTargetValues = new MemberOf(formatsNon.ToList());
                eResult r2;
                // string.Equals(string) is ordinal and case-sensitive, so "face" or "FACE " with a
                // trailing space takes the non-FACE branch.
                if (format.Equals("FACE"))
                {
                    // check for absent SAP field:
                    if (f13 == null || !f13.GetValueUint(out var sapValue, false))
                    {
                        // Reached when field 13 is missing or its value cannot be read as an
                        // unsigned integer. Field 11 must then be one of the six default formats.
                        // In the format string, {4} is the SAP title and {2} is field 11's value.
                        var message2 = string.Format("{0} The {4} value is not defined, so {1} value ({2}) is a member of default values [{3}]",
                            $"For FACE types ({fld3Desc.TestTitle()} is {format}), the {f11Testable.TestTitle} value depends on " +
                            $"the {fld13Desc.TestTitle()} value present.", f11Testable.TestTitle, value11, formatsNonList, fld13Desc.TestTitle());
                        // CondValueTest evaluates field 11 against the list. Status true becomes
                        // Ok and false becomes Error, and the L1 result is stored on field 11.
                        r2 = new CondValueTest(inFormatNonTargetValues, f11, fld11Desc).Status ? eResult.Ok : eResult.Error;
                        f11Testable.Results.Add(new Result(eLevel.L1, testName, r2, message2));
                    }
                    else // sapValue defined:
                    {
                        // This shared prefix is reused in all three SAP branches below, with the
                        // SAP value and the allowed list appended to it.
                        var message = $"For FACE types ({fld3Desc.TestTitle()} is {format}), the {f11Testable.TestTitle} value depends on " +
                                      $"the {fld13Desc.TestTitle()} value present."; // continue
                        // A SAP value below 30 keeps the six-value default list.
                        if (sapValue < 30) // Scars, marks or tattoos.
                        {
                            var message3 = string.Format("{0} For {5} value ({4}), the {1} value ({2}) is a member of values [{3}]",
                                message, f11Testable.TestTitle, value11, formatsNonList, sapValue, fld13Desc.TestTitle());
                            r2 = new CondValueTest(inFormatNonTargetValues, f11, fld11Desc).Status ? eResult.Ok : eResult.Error;
                            f11Testable.Results.Add(new Result(eLevel.L1, testName, r2, message3));
                        }
                        else if (sapValue == 30 || sapValue == 32) // sap
                        {
                            // SAP 30 or 32 narrows the allowed formats to NONE, JPEGB and JPEGL.
                            // SAP values 31 and 33 to 39 match none of the three branches, so for
                            // example SAP 35 adds no field 11 result at all.
                            formatsNon = new List<string>
                            {
                                "NONE", "JPEGB", "JPEGL"
                            };
                            formatsNonList 
                                = CsvFormat.GetCsvFromList(formatsNon.ToList(), true);
                            inFormatNonTargetValues = new MemberOf(formatsNon.ToList());
                            var message3 = string.Format("{0} For {5} value ({4}), the {1} value ({2}) is a member of values [{3}]",
                                message, f11Testable.TestTitle, value11, formatsNonList, sapValue, fld13Desc.TestTitle());
                            r2 = new CondValueTest(inFormatNonTargetValues, f11, fld11Desc).Status ? eResult.Ok : eResult.Error;
                            f11Testable.Results.Add(new Result(eLevel.L1, testName, r2, message3));
                        }
                        else if (sapValue >= 40) // Photos
                        {
                            // SAP 40 and above narrows the allowed formats to NONE, JP2 and JP2L.
                            // For example, SAP 50 with field 11 set to "JPEGB" records an Error.
                            formatsNon = new List<string>
                            {
                                "NONE",
                                "JP2",
                                "JP2L"
                            };
                            formatsNonList 
                                = CsvFormat.GetCsvFromList(formatsNon.ToList(), true);
                            inFormatNonTargetValues = new MemberOf(formatsNon.ToList());
                            var message3 = string.Format("{0} For {5} value ({4}), the {1} value ({2}) is a member of values [{3}]",
                                message, f11Testable.TestTitle, value11, formatsNonList, sapValue, fld13Desc.TestTitle());
                            r2 = new CondValueTest(inFormatNonTargetValues, f11, fld11Desc).Status ? eResult.Ok : eResult.Error;
                            f11Testable.Results.Add(new Result(eLevel.L1, testName, r2, message3));
                        }
                    }
                } // IMT = FACE
                else
                {
                    // formatsNon is never reassigned on this path, so non-FACE images are always
                    // checked against the six-value default list.
                    var messageNonFace = string.Format("For non-FACE types ({3} is {0}), {1} is a member of [{2}]",
                        format, value11, formatsNonList, fld3Desc.TestTitle());
                    r2 = new CondValueTest(inFormatNonTargetValues, f11, fld11Desc).Status ? eResult.Ok : eResult.Error;
                    f11Testable.Results.Add(new Result(eLevel.L1, testName, r2, messageNonFace));
                }
            }
        } // cga

        /// <summary>
        /// Collects and adds all conditional tests for Field-10.xxx image data fields.
        /// </summary>
        protected virtual void AddImageMetaDataTests()
        {
            // Each call compares one stated property with the same property of the image held in
            // field 999. The pairs are: width with field 6, height with field 7, scale units with
            // field 8, horizontal and vertical density with fields 9 and 10, and compression with
            // field 11.
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.Width,
                6, 999);
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.Height,
                7, 999);
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.ScaleUnits,
                8, 999);
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.HorizontalDensityUnits,
                9, 999);
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.VerticalDensityUnits,
                10, 999);
            FieldLevelTester.AddTestMatchesImageMetadata(this, eImageFeature.CompressionAlgorithm,
                11, 999);
        }

        /// <summary>
        /// Collects and adds all conditional tests for image and frontal related fields.
        /// </summary>
        protected virtual void FaceConditionals()
        {
            // Field 13 (SAP) is the only call with iff set. Each call ties presence of the
            // numbered field to field 3 being "FACE".
            this.ConditionalFace(13, "SAP", false, true);
            this.ConditionalFace(14, "FIP");
            this.ConditionalFace(15, "FPFI");
            this.ConditionalFace(18, "DIST");
            this.ConditionalFace(19, "LAF");
            this.ConditionalFace(20, "POS");
            this.ConditionalFace(21, "POA");
            this.ConditionalFace(23, "PAS");
            this.ConditionalFace(24, "SQS");
            this.ConditionalFace(25, "SPA");
            this.ConditionalFace(26, "SXS");
            this.ConditionalFace(27, "SEC");
            this.ConditionalFace(28, "SHC");
            this.ConditionalFace(29, "FFP");
            this.ConditionalFace(31, "TMC");
            this.ConditionalFace(32, "3DF");
            this.ConditionalFace(33, "FEC");
            // Field 41 (SMS) is the only call that sets negative, which is passed to the
            // Equals("FACE", ...) constraint built in Test_ConditionalFace.
            this.ConditionalFace(41, "SMS", negative: true);
            this.ConditionalFace(45, "OCC");
        }

        /// <summary>
        /// Tests the occurrence limits of reserved, single-occurrence and repeatable fields.
        /// </summary>
        protected virtual void FieldOccurrences()
        {
            // these fields occur once: 1-12 and 999
            List<uint> limitOneOccurrences = ListUtilities.GetListFromRange(1, 12);
            // Fields 1 to 12 and 999 may occur once. These are the same numbers that
            // MandatoryFields requires.
            limitOneOccurrences.Add(999);
            // these type-10 fields are reserved
            List<uint> reservedFields = ListUtilities.GetListFromRange(34, 37);
            // The reserved ranges follow the Reserved branches in Refine, so a change to one
            // should be mirrored in the other.
            reservedFields.AddRange(ListUtilities.GetListFromRange(46, 199));
            // Single reserved numbers sit between ranges of defined fields: 901 before 902, and
            // 994 below.
            reservedFields.Add(901);
            // The range 905–992 lies between field 904 and field 993.
            reservedFields.AddRange(ListUtilities.GetListFromRange(905, 992));
            // 994 sits between field 993 and field 995.
            reservedFields.Add(994);
            // these type-10 fields have no occurrence limit
            List<uint> unlimitedOccurrences = ListUtilities.GetListFromRange(13, 33);
            // Fields 13 to 33 and 38 to 45 are the type-specific fields with no occurrence limit.
            // The reserved 34 to 37 are left out of this list.
            unlimitedOccurrences.AddRange(ListUtilities.GetListFromRange(38, 45));
            // The shared fields 902 to 904, 993 and 995 to 998 are also unlimited. The
            // user-defined range 200–900 appears in none of the three lists.
            unlimitedOccurrences.AddRange(ListUtilities.GetListFromRange(902, 904));
            unlimitedOccurrences.Add(993);
            unlimitedOccurrences.AddRange(ListUtilities.GetListFromRange(995, 998));

            // The three lists are handed over together so that one call can classify each field
            // number the record contains.
            RecordLevelTester.FieldOccurrences(this,
                reservedFields, limitOneOccurrences, unlimitedOccurrences);
        }

        /// <summary>
        /// Adds the HPO/VPO value tests for fields 10.015, 10.033 and 10.045.
        /// </summary>
        protected virtual void HpoVpoConstrainedValues()
        {
            // Fields 15, 33 and 45 are checked together, and "0" is passed as the constraint value
            // for HPO/VPO.
            RecordLevelTester.AddTest_ValuesHpoVpo(this, new List<uint> { 15, 33, 45 }, "0");
        }

        /// <summary>
        /// There are more optional fields possible (based upon IMT),
        /// thus some should be listed below that are not optional (IMT based).
        /// </summary>
        protected virtual void MandatoryFields()
        {
            // Only fields 1 to 12 and 999 are required regardless of image type. Fields that
            // depend on the image type are covered by FaceConditionals and the other conditional
            // rules.
            List<uint> fieldNumbers = ListUtilities.GetListFromRange(1, 12);
            fieldNumbers.Add(999);
            // MandatoryFieldsPresent receives the list and checks that each listed field number is
            // present in this record.
            RecordLevelTester.MandatoryFieldsPresent(this, fieldNumbers);
        }

        /// <summary>
        /// Field 08 > 0 as conditions 09,10,16,17. But the conditions are tested
        /// by the test logic directly, not as conditionals. "10.009","10.010","10.016","10.017")
        /// </summary>
        protected virtual void SlcConditionals()
        {
            // Both calls share the SLC description for field 8. This first one checks fields 9 and
            // 10 (THPS, TVPS) against it.
            FieldLevelTester.ConditionalSlc
            (
                this,
                new Info_XX_008_SLC_2011(RecordType),
                new Info_XX_009_THPS_2011(RecordType),
                new Info_XX_010_TVPS_2011(RecordType)
            );
            // The second call applies the same field 8 rule to fields 16 and 17 (SHPS, SVPS).
            FieldLevelTester.ConditionalSlc
            (
                this,
                new Info_XX_008_SLC_2011(RecordType),
                new Info_XX_016_SHPS_2011(RecordType),
                new Info_XX_017_SVPS_2011(RecordType)
            );
        }

        /// <summary>
        /// Test_10_014_015(...)
        /// </summary>
        protected virtual Result Test_Conditional_10_014_015(string testName, uint fldNum)
        {
            // Unlike Conditional_10_014_15, this method returns the Result instead of attaching
            // it. The caller decides which field stores it.
            var f13 = this.GetFirstOccurrenceByNumber<ValueTaggedField>(13);
            var f13Info = new Info_10_013_SAP_2011();
            var sapValues = new List<string> { "30", "32", "40", "42", "50", "51", "52" };
            // The MemberOf list with true is wrapped as a value condition on field 13, using the
            // same seven codes as Conditional_10_014_15.
            var condSap = new CondValueTest(new MemberOf(sapValues, true), f13, f13Info);
            var condFldPresent = new CondFieldPresent(this, RecordType, fldNum);
            // The if/then order is: presence of field fldNum is the condition, and field 13's
            // value is the consequence.
            var result = ConditionalTests.TestIfThen(testName, condFldPresent, condSap);
            return result;
        }

        /// <summary>
        /// Conditional_10_020_POA
        /// </summary>
        protected virtual Result Test_Conditional_10_020_POA(string testName, ValueDescriptions fld20Info)
        {
            // Field 20 is looked up again by number. Only the first occurrence is tested, even if
            // the record repeats the field.
            var f20 = this.GetFirstOccurrenceByNumber<ValueTaggedField>(20);
            // Branch A: POS equal to "A" requires field 21 (POA) to be present.
            var condA = new CondValueTest(new Equals("A"), f20, fld20Info);
            // Branch C: POS in F, L, R or D requires field 21 to be absent. For example, "F" with
            // field 21 present fails, and "A" without field 21 fails.
            var condAConstraints = new List<string> { "F", "L", "R", "D" };
            var condBMemberOf = new MemberOf(condAConstraints);
            var cond1 = new CondValueTest(condBMemberOf, f20, fld20Info);
            var cond2Present = new CondFieldPresent(this, RecordType, 21);
            // The last constructor argument true turns the presence test into an absence test for
            // field 21.
            var cond3NotPresent = new CondFieldPresent(this, RecordType, 21, true);
            // The arguments are in the order expected by the A/B/C/D helper: A then B, else if C
            // then D.
            return ConditionalTests.TestIfAThenBElseIfCThenD(testName, condA, cond2Present, cond1, cond3NotPresent);
        }

        /// <summary>
        /// Conditional_10_020_SPA
        /// </summary>
        protected virtual Result Test_Conditional_10_020_SPA(string testName, ValueDescriptions fld20Info)
        {
            // Same structure as the POA rule, but the trigger value is "D" and the dependent field
            // is 25 (SPA).
            var f20 = this.GetFirstOccurrenceByNumber<ValueTaggedField>(20);
            var condA = new CondValueTest(new Equals("D"), f20, fld20Info);
            // "D" is absent from the else-branch list, since it is handled by the first branch.
            // For example, POS "L" requires field 25 to be absent.
            var condAConstraints = new List<string> { "F", "L", "R" };
            var condBMemberOf = new MemberOf(condAConstraints);
            var cond1 = new CondValueTest(condBMemberOf, f20, fld20Info);
            var cond2Present = new CondFieldPresent(this, RecordType, 25);
            // The last constructor argument true turns the presence test into an absence test for
            // field 25.
            var cond3NotPresent = new CondFieldPresent(this, RecordType, 25, true);
            return ConditionalTests.TestIfAThenBElseIfCThenD(testName, condA, cond2Present, cond1, cond3NotPresent);
        }

        /// <summary>
        /// "10.025-YAW-10.021-Opposite"
        /// </summary>
        protected void TestValuesOpposite_10_021_025(string testName)
        {
            // Field 25 is read as a plain TaggedField because only its first information item is
            // used. Field 21 is read as a value field.
            var f25 = this.GetFirstOccurrenceByNumber<TaggedField>(25);
            var f21 = this.GetFirstOccurrenceByNumber<ValueTaggedField>(21);
            if (f21 == null || f25 == null) { }
            else
            {
                var si25_0_0 = SubFieldUtilities.GetInformationItemAt(f25, 0, 0);
                // An empty or missing first item of field 25 ends the check without any result.
                if (SubFieldUtilities.InformationItemIsNullOrEmpty(si25_0_0)) return;
                var b = si25_0_0.GetValueDouble(out var f25_0_0Value, false);
                var c = f21.GetValueDouble(out var f21_0_0Value, false);
                // If either value cannot be parsed as a double, no result is added to either
                // field.
                if (!b || !c) return;
                // Exact double equality with the negated field 21 value. For example, field 21 at
                // -15 and yaw at 15 gives Ok, while yaw 15.0001 gives Error.
                var r2 = f25_0_0Value == -1*f21_0_0Value;
                var message = string.Format("YAW Value {0} Equals Field 10.021 Value {1} * -1",
                    f25_0_0Value, f21_0_0Value);
                // The same result and message are added to both the field 25 item and field 21, so
                // each shows the outcome.
                si25_0_0.Results.Add(new Result(eLevel.L1, testName,
                    r2 ? eResult.Ok : eResult.Error, message));
                f21.Results.Add(new Result(eLevel.L1, testName,
                    r2 ? eResult.Ok : eResult.Error, message));
            }
        }

        /// <summary>
        /// Conditional_10
        /// </summary>
        /// <param name="vd"></param>
        /// <param name="ifFldNum"></param>
        /// <param name="ifFldMnem"></param>
        /// <param name="negative"></param>
        /// <param name="iff"></param>
        protected void Test_ConditionalFace(ValueDescriptions vd, uint ifFldNum, string ifFldMnem, bool negative = false, bool iff = false)
        {
            // The image-type field is the one whose number the description gives, which is field 3
            // through ConditionalFace.
            var f3 = this.GetFirstOccurrenceByNumber<ValueTaggedField>(vd.FieldNumber);
            // The negative flag is handed straight to the Equals constraint, so one helper serves
            // both the "must be FACE" case and the inverted case.
            var formatIsFaceTest = new Equals("FACE", negative);
            // The presence of field ifFldNum is the condition, and the image-type value is the
            // constraint. iff is passed through for the tester to use.
            RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(this, ifFldNum, ifFldMnem, f3, vd, formatIsFaceTest, iff, false);
        }

        /// <summary>
        /// If 10.040 or 10.042 is present, the image type is SCAR, MARK or TATTOO.
        /// </summary>
        /// <param name="fldInfo"></param>
        protected void Test_Conditional_10_040_042(ValueDescriptions fldInfo)
        {
            // f42 holds the field named by fldInfo's FieldNumber. In the only call in this file,
            // that is field 3 through the IMT description.
            var f42 = this.GetFirstOccurrenceByNumber<ValueTaggedField>(fldInfo.FieldNumber);
            var conditionalTargetValues = new List<string> { "SCAR", "MARK", "TATTOO" };
            // One MemberOf constraint is reused for both rules, so fields 40 and 42 accept exactly
            // the same three image types.
            var equalsSet42 = new MemberOf(conditionalTargetValues);
            // The first argument pair names the field whose presence triggers the rule: 40 (SMT)
            // here and 42 (SMD) on the next line.
            RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(this, 40, "SMT", f42, fldInfo, equalsSet42, false, false);
            RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(this, 42, "SMD", f42, fldInfo, equalsSet42, false, false);
        }

        /// <summary>
        /// Number of subfields match with Field 10.042 occurrences.
        /// </summary>
        /// <param name="testName"></param>
        protected void Test_Conditional_10_043(string testName)
        {
            // Both fields are taken as plain TaggedFields, since only their subfield counts matter
            // here.
            var f43 = this.GetFirstOccurrenceByNumber<TaggedField>(43);
            var f42 = this.GetFirstOccurrenceByNumber<TaggedField>(42);
            // No result is added unless both field 43 and field 42 are present.
            if (f43 == null || f42 == null) { }
            else
            {
                // Only the count is compared, not the contents. Three COL subfields against three
                // SMD subfields gives Ok, and two against three gives Error.
                int p24Reps = f43.SubFields.Count;
                int s34Reps = f42.SubFields.Count;
                var result = s34Reps == p24Reps ? eResult.Ok : eResult.Error;
                // The message and result are attached to field 43 only. Field 42 receives nothing
                // from this check.
                var message = string.Format("10.043 Subfield Count{0} Equals 10.042 Subfield Count {1}", p24Reps, s34Reps);
                f43.Results.Add(new Result(eLevel.L1, testName, result, message));
            }
        }

        /// <summary>
        /// "10","014" "1" -> HLL .. rec 10
        /// </summary>
        /// <param name="infoLhc"></param>
        /// <param name="infoRhc"></param>
        /// <param name="infoTvc"></param>
        /// <param name="infoBvc"></param>
        /// <param name="infoHll"></param>
        /// <param name="infoVll"></param>
        /// <param name="lowConstraint"></param>
        /// <param name="upperEqualPasses"></param>
        protected void Test_Values_10_014(
            ValueDescriptions infoLhc, ValueDescriptions infoRhc,
            ValueDescriptions infoTvc, ValueDescriptions infoBvc,
            ValueDescriptions infoHll, ValueDescriptions infoVll,
            string lowConstraint, bool upperEqualPasses = true)
        {
            // Fields 6 and 7 supply the image width and height that the right and bottom
            // coordinates are compared with. Each may be null if the record lacks it.
            var f14 = this.GetFirstOccurrenceByNumber<TaggedField>(14);
            var f6 = this.GetFirstOccurrenceByNumber<ValueTaggedField>(6);
            var f7 = this.GetFirstOccurrenceByNumber<ValueTaggedField>(7);
            // Without field 14 nothing is checked. Each item below is checked only when it exists
            // in the first subfield.
            if (f14 == null) { }
            else
            {
                // Items 0 to 3 of subfield 0 are, in order, the left, right, top and bottom
                // coordinates. Later subfields are not examined.
                var lhcItem = SubFieldUtilities.GetInformationItemAt<InformationItem>(f14, 0, 0);
                var rhcItem = SubFieldUtilities.GetInformationItemAt<InformationItem>(f14, 0, 1);
                var tvcItem = SubFieldUtilities.GetInformationItemAt<InformationItem>(f14, 0, 2);
                var bvcItem = SubFieldUtilities.GetInformationItemAt<InformationItem>(f14, 0, 3);
                if (lhcItem != null)
                {
                    // The test name uses the item's own Mnemonic, so each coordinate gets a
                    // distinct result name.
                    var testName = $"10.014-{lhcItem.Mnemonic}-ValueDependent";
                    // The left coordinate must pass the lower bound and also compare with field 6
                    // (HLL) using direction -1 and upperEqualPasses. Both conditions are grouped
                    // into one result.
                    var cond0Value = new CondValueTest(new GreaterThan(lowConstraint, true), lhcItem, infoLhc);
                    var cond1CompareValues = new CondVcValueCompare(lhcItem, infoLhc, f6, infoHll, -1, upperEqualPasses, false, false);
                    var condGroup = new ConditionGroup(new List<IConditional> { cond0Value, cond1CompareValues }, true, false, false);
                    lhcItem.Results.Add(ConditionalTests.TestConditional(testName, condGroup));
                }

                if (rhcItem != null)
                {
                    var testName = $"10.014-{rhcItem.Mnemonic}-ValueDependent";
                    // The right coordinate has no lower-bound test of its own. It is compared with
                    // the left item using direction 1 and with field 6 using direction -1.
                    var condCompareRightItem = new CondVcValueCompare(rhcItem, infoRhc, lhcItem, infoLhc, 1, false, false, false);
                    var condCompare2RightItem = new CondVcValueCompare(rhcItem, infoRhc, f6, infoHll, -1, upperEqualPasses, false, false);
                    var condGroup = new ConditionGroup(new List<IConditional> { condCompareRightItem, condCompare2RightItem }, true, false, false);
                    rhcItem.Results.Add(ConditionalTests.TestConditional(testName, condGroup));
                }

                if (tvcItem != null)
                {
                    var testName = $"10.014-{tvcItem.Mnemonic}-ValueDependent";
                    // The top coordinate mirrors the left one, with field 7 (VLL) as the vertical
                    // limit.
                    var cond0Value = new CondValueTest(new GreaterThan(lowConstraint,true), tvcItem, infoTvc);
                    var cond1CompareValues = new CondVcValueCompare(tvcItem, infoTvc, f7, infoVll, -1, upperEqualPasses, false, false);
                    var condGroup = new ConditionGroup(new List<IConditional> { cond0Value, cond1CompareValues }, true, false, false);
                    tvcItem.Results.Add(ConditionalTests.TestConditional(testName, condGroup));
                }

                if (bvcItem != null)
                {
                    var testName = $"10.014-{bvcItem.Mnemonic}-ValueDependent";
                    // The bottom coordinate mirrors the right one. It is compared with the top
                    // item using direction 1 and with field 7 using direction -1.
                    var condCompareBottomItemTvc = new CondVcValueCompare(bvcItem, infoBvc, tvcItem, infoTvc, 1, false, false, false);
                    var condCompareBottomItemVll = new CondVcValueCompare(bvcItem, infoBvc, f7, infoVll, -1, upperEqualPasses, false, false);
                    var condGroup = new ConditionGroup(new List<IConditional> { condCompareBottomItemTvc, condCompareBottomItemVll }, true, false, false);
                    bvcItem.Results.Add(ConditionalTests.TestConditional(testName, condGroup));
                }
            }
        }

        /// <summary>
        /// "10", "029" "ValueDependent" infoFptInfo,infoFpcInfo,infoHcxInfo,infoHcyInfo, "AnsiPelsalioTables2011.FigureEyeAndNostrilCenterFeaturePoints" etc, "rec type 10"  -> HCX .. (for field 10.029)
        /// </summary>
        /// <param name="fldNum"></param>
        /// <param name="testDesc"></param>
        /// <param name="iiFptInfo"></param>
        /// <param name="iiFpcInfo"></param>
        /// <param name="iiHcxInfo"></param>
        /// <param name="iiHcyInfo"></param>
        /// <param name="fig1"></param>
        /// <param name="fig2"></param>
        /// <param name="table"></param>
        protected void Test_Values_10_029_032(uint fldNum, string testDesc, ValueDescriptions iiFptInfo, ValueDescriptions iiFpcInfo,
            ValueDescriptions iiHcxInfo, ValueDescriptions iiHcyInfo, Table<string> fig1, Table<string> fig2, Table<string> table)
        {
            // Fields 6 and 7 are looked up once. Every subfield's HCX and HCY items are compared
            // with these same two fields.
            var hll = this.GetFirstOccurrenceByNumber<ValueTaggedField>(06);
            var vll = this.GetFirstOccurrenceByNumber<ValueTaggedField>(07);
            var f29 = this.GetFirstOccurrenceByNumber<TaggedField>(fldNum);
            if (f29 == null) { }
            else
            {
                // The prefix is built from the field found, with three-digit padding. Record 10
                // with field 29 gives "10.029", and with field 32 gives "10.032".
                var prefix = $"{f29.RecordType}.{f29.FieldNumber:000}";
                // Every subfield is checked. Each carries one feature point with items FPT, FPC,
                // HCX and HCY at positions 0 to 3.
                foreach (var ss29 in f29.SubFields)
                {
                    // FPT 10.029 switch
                    var item0 = SubFieldUtilities.GetInformationItemAt<InformationItem>(ss29, 0); // FPT
                    var item1 = SubFieldUtilities.GetInformationItemAt<InformationItem>(ss29, 1); // FPC

                    // The FPC test runs only when item 1 has a value. An empty code is not checked
                    // against any table.
                    if (!SubFieldUtilities.InformationItemIsNullOrEmpty(item1))
                    {
                        var testNameFPC = $"{prefix}-{iiFpcInfo.Mnemonic}-{testDesc}";
                        item0.GetValueUint(out var value0, false);

                        // If FPT is "1", FPC must appear in one of the two figures. Else if FPT is
                        // "2", FPC must appear in the landmark table. Any other FPT value
                        // satisfies neither branch condition.
                        var twoCondGroup = new CondValueTest(new Equals("1"), item0, iiFptInfo);
                        var otherCondGroup = new CondValueTest(new Equals("2"), item0, iiFptInfo);
                        var figsCondVt = new CondValueTest(new MemberOfTables<string>(new List<Table<string>> { fig1, fig2 }), item1, iiFpcInfo);
                        // MemberOfTable receives the table with the flags false and true, while
                        // MemberOfTables receives both figures as a list.
                        var table255CondVt = new CondValueTest(new MemberOfTable<string>(table, false, true), item1, iiFpcInfo);
                        item1.Results.Add(ConditionalTests.TestIfAThenBElseIfCThenD(testNameFPC,
                            twoCondGroup, figsCondVt,
                            otherCondGroup, table255CondVt));
                    }

                    // switch HCX / HCY
                    var hcxItem = SubFieldUtilities.GetInformationItemAt<InformationItem>(ss29, 2);
                    var hcyItem = SubFieldUtilities.GetInformationItemAt<InformationItem>(ss29, 3);

                    // HCX must pass a GreaterThan "1" test and be compared with field 6 (HLL)
                    // using direction -1. Both conditions form one grouped result on the item.
                    if (!SubFieldUtilities.InformationItemIsNullOrEmpty(hcxItem))
                    {
                        var inandaboveOneCondition = new CondValueTest(new GreaterThan("1", true), hcxItem, iiHcxInfo);
                        var c2 = new CondVcValueCompare(hcxItem, hll, -1, true, false, false);
                        var cg2 = new ConditionGroup(new List<IConditional> { inandaboveOneCondition, c2 }, true, false, false);
                        var ttr2 = $"{prefix}-{iiHcxInfo.Mnemonic}-ValueDependent";
                        hcxItem.Results.Add(ConditionalTests.TestConditional(ttr2, cg2));
                    }
                    // HCY follows the same pattern as HCX, but is compared with field 7 (VLL). An
                    // empty item is skipped without any result.
                    if (!SubFieldUtilities.InformationItemIsNullOrEmpty(hcyItem))
                    {
                        var inandaboveOneCondition = new CondValueTest(new GreaterThan("1", true), hcyItem, iiHcyInfo);
                        var c3 = new CondVcValueCompare(hcyItem, vll, -1, true, false, false);
                        ConditionGroup cg2 = new ConditionGroup(new List<IConditional> { inandaboveOneCondition, c3 }, true, false, false);
                        // The name is built the same way as for HCX, giving for example "10.029-"
                        // followed by the HCY mnemonic and "-ValueDependent".
                        var ttr3 = string.Format("{0}-{1}-ValueDependent", prefix, iiHcyInfo.Mnemonic);
                        hcyItem.Results.Add(ConditionalTests.TestConditional(ttr3, cg2));
                    }
                }
            }
        }
    } // End of Class
} // End of namespace
