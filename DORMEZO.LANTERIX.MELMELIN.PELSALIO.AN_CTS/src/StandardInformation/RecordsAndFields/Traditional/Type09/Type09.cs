/*
 * Validates a Type-9 record, whose description is set to "Minutiae data". Refine maps each raw
 * field to a typed field class by its field number. Test runs the inherited checks, then block
 * occurrence and mandatory-field checks, then a fixed series of cross-field, conditional and
 * value-dependent checks. Each check appends Result objects to the record, a field, a subfield or
 * an information item. Every check looks up fields with GetFirstOccurrenceByNumber, so only the
 * first occurrence of each field number is examined. Protected virtual hooks let a derived record
 * change how the value comparisons are set up.
 */
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.INCITS378;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.OtherFeatureSets;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

using System;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09
{
	// XmlSerializer can only write or read a derived field type that it was told about, so every
	// field class that Refine can return has to be listed here. A new class added to Refine
	// without a matching XmlInclude cannot be serialized through the TaggedRecord field
	// collections.
	[XmlInclude(typeof(Field_09_331_MIN_An2011))]
	[XmlInclude(typeof(Field_09_317_PGS_An2011))]
	[XmlInclude(typeof(Field_09_321_DEL_An2011))]
	[XmlInclude(typeof(Field_09_322_CDR_An2011))]
	[XmlInclude(typeof(Field_09_323_CPR_An2011))]
	[XmlInclude(typeof(Field_09_324_DIS_An2011))]
	[XmlInclude(typeof(Info_09_325_NCOR_2011))]
	[XmlInclude(typeof(Info_09_326_NDEL_2011))]
	[XmlInclude(typeof(Info_09_327_NDIS_2011))]
	[XmlInclude(typeof(Info_XX_001_LEN_2011))]
	[XmlInclude(typeof(Info_09_332_MRA_2011))]
	[XmlInclude(typeof(Field_09_333_MRC_An2011))]
	[XmlInclude(typeof(Info_09_334_NMIN_2011))]
	[XmlInclude(typeof(Field_09_335_RCC_An2011))]
	[XmlInclude(typeof(Field_09_340_DOT_An2011))]
	[XmlInclude(typeof(Field_09_341_INR_An2011))]
	[XmlInclude(typeof(Field_09_342_CLD_An2011))]
	[XmlInclude(typeof(Field_09_343_REF_An2011))]
	[XmlInclude(typeof(Info_09_344_NPOR_2011))]
	[XmlInclude(typeof(Field_09_345_POR_An2011))]
	[XmlInclude(typeof(Info_09_346_NDOT_2011))]
	[XmlInclude(typeof(Info_09_347_NINR_2011))]
	[XmlInclude(typeof(Info_09_348_NCLD_2011))]
	[XmlInclude(typeof(Info_09_349_NREF_2011))]
	[XmlInclude(typeof(Field_09_350_MDF_An2011))]
	[XmlInclude(typeof(Info_09_351_COM_2011))]
	[XmlInclude(typeof(Field_09_352_LPM_An2011))]
	[XmlInclude(typeof(Field_09_353_EAA_An2011))]
	[XmlInclude(typeof(Field_09_354_EOF_An2011))]
	[XmlInclude(typeof(Field_09_355_LSB_An2011))]
	[XmlInclude(typeof(Field_09_356_LMT_An2011))]
	[XmlInclude(typeof(Field_09_357_LQI_An2011))]
	[XmlInclude(typeof(Field_09_360_AOC_An2011))]
	[XmlInclude(typeof(Field_09_361_CPF_An2011))]
	[XmlInclude(typeof(Field_09_362_ECD_An2011))]
	[XmlInclude(typeof(Field_09_363_RRC_An2011))]
	[XmlInclude(typeof(Info_09_372_SIM_2011))]
	[XmlInclude(typeof(Field_09_373_RPS_An2011))]
	[XmlInclude(typeof(Field_09_901_ULA_An2011))]
	[XmlInclude(typeof(Field_XX_902_ANN_An2011))]
	[XmlInclude(typeof(Field_XX_903_An2011))]
	[XmlInclude(typeof(Field_XX_904_An2011))]
	[XmlInclude(typeof(Classes.Traditional.Reserved))]
	[XmlInclude(typeof(Classes.Traditional.LegacyValueField))]
	[XmlInclude(typeof(Classes.Traditional.Tagged.ValueTaggedField))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.UserDefinedTaggedField))]
	[XmlInclude(typeof(Field_09_320_COR_An2011))]
	[XmlInclude(typeof(Info_XX_002_IDC_2011))]
	[XmlInclude(typeof(Info_09_003_IMP_2011))]
	[XmlInclude(typeof(Info_09_004_FMT_2011))]
	[XmlInclude(typeof(Field_09_005_An2007))]
    [XmlInclude(typeof(Field_09_006_An2007))]
	[XmlInclude(typeof(Field_09_007_An2007))]
	[XmlInclude(typeof(Field_09_008_An2007))]
	[XmlInclude(typeof(Field_09_009_An2007))]
	[XmlInclude(typeof(Info_09_010_MIN_2007))]
	[XmlInclude(typeof(Info_09_011_RDG_2007))]
	[XmlInclude(typeof(Field_09_012_An2007))]
	[XmlInclude(typeof(Field_09_013_030))]
	[XmlInclude(typeof(Field_09_031_055))]
	[XmlInclude(typeof(Field_09_056_070))]
	[XmlInclude(typeof(Field_09_071_099))]
	[XmlInclude(typeof(Field_09_100_125))]
	[XmlInclude(typeof(Field_09_126_CBI_An2011))]
    [XmlInclude(typeof(Field_09_127_CEI_An2011))]
    [XmlInclude(typeof(Info_09_128_HLL_2011))]
    [XmlInclude(typeof(Info_09_129_VLL_2011))]
    [XmlInclude(typeof(Info_09_130_SLC_2011))]
    [XmlInclude(typeof(Info_09_131_THPS_2011))]
    [XmlInclude(typeof(Info_09_132_TVPS_2011))]
    [XmlInclude(typeof(Info_09_133_FVW_2011))]
    [XmlInclude(typeof(Info_09_134_FGP_2011))]
    [XmlInclude(typeof(Field_09_135_FQD_An2011))]
    [XmlInclude(typeof(Info_09_136_NOM_2011))]
    [XmlInclude(typeof(Field_09_137_FMD_An2011))]
    [XmlInclude(typeof(Field_09_138_RCI_An2011))]
    [XmlInclude(typeof(Field_09_139_CIN_An2011))]
    [XmlInclude(typeof(Field_09_140_DIN_An2011))]
    [XmlInclude(typeof(Field_09_141_ADA_An2011))]
	[XmlInclude(typeof(Field_09_142_150))]
	[XmlInclude(typeof(Field_09_151_175))]
    [XmlInclude(typeof(Info_09_176_OOD_2011))]
	[XmlInclude(typeof(Field_09_177_PAG_An2011))]
	[XmlInclude(typeof(Field_09_178_SOD_An2011))]
    [XmlInclude(typeof(Info_09_179_DTX_2011))]
	[XmlInclude(typeof(Field_09_180_225))]
	[XmlInclude(typeof(Field_09_300_ROI_An2011))]
	[XmlInclude(typeof(Field_09_301_ORT_An2011))]
	[XmlInclude(typeof(Field_09_302_FPP_An2011))]
	[XmlInclude(typeof(Field_09_303_FSP_An2011))]
	[XmlInclude(typeof(Field_09_307_PAT_An2011))]
	[XmlInclude(typeof(Field_09_308_RQM_An2011))]
	[XmlInclude(typeof(Field_09_309_RQF_An2011))]
	[XmlInclude(typeof(Field_09_310_RFM_An2011))]
	[XmlInclude(typeof(Field_09_311_RFF_An2011))]
	[XmlInclude(typeof(Field_09_312_RWM_An2011))]
	[XmlInclude(typeof(Field_09_313_RWF_An2011))]
	[XmlInclude(typeof(Info_09_314_TRV_2011))]
	[XmlInclude(typeof(Info_09_315_PLR_2011))]
	[XmlInclude(typeof(Field_09_316_FQM_An2011))]
	public class Type09 : TaggedRecord
	{
        // Sets the record-type identity used throughout the class. Both the record type and the
        // record type number are set to 9 here and are not changed elsewhere in this class.
        public Type09()
        {
			Description = "Minutiae data";
            // The chained assignment gives RecordType and RecordTypeNumber the same value. Refine
            // passes RecordType to the 9.001 description and RecordTypeNumber to the 9.002
            // description, and FieldsNotPresent formats RecordType into its test names, so all
            // three see 9.
            RecordType = RecordTypeNumber = 9;
        }

        // Chaining to this() runs the default constructor first, so the description and type
        // numbers are already set when the raw bytes are assigned.
        public Type09(byte[] input) : this()
        {
            // The raw record bytes are handed to the inherited Data member. Any parsing that
            // follows from this assignment happens there.
            Data = input;
        }

        /// <summary>
        /// Refine the passed field.
        /// </summary>
        /// <param name="field">The field to be refined.</param>
        /// <returns>The refined field, as a Field object.</returns>
        public override TaggedField Refine(TaggedField field)
        {
            // Return undefined if null.
            if (field == null)
            {
                // A null input produces a new undefined field rather than an exception. Every
                // other path also returns a newly created object, so callers never receive null
                // from this method.
                return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.UndefinedTaggedField();
            }

            // Undefined
            TaggedField output = null;

            // 9.001
            if (((TraditionalField)field).FieldNumber == 1)
            {
                // Fields 1 and 2 are the only ones whose value descriptions are built with the
                // record type passed in. Both constructors therefore receive 9 for this record.
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField(field, new Info_XX_001_LEN_2011(RecordType));
            }
            // 9.002
            else if (((TraditionalField)field).FieldNumber == 2)
            {
                // The identification field description is given RecordTypeNumber rather than
                // RecordType. Both hold 9 after construction, so the two calls agree.
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField(field, new Info_XX_002_IDC_2011(this.RecordTypeNumber));
            }
            // 9.003
            else if (((TraditionalField)field).FieldNumber == 3)
            {
                // Later tests read 9.003 back as IHasValueDescription, both by direct cast and
                // through CondValueTest. That lookup relies on 9.003 being wrapped here as a
                // ValueTaggedField with its own value description.
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField(field, new Info_09_003_IMP_2011());
            }
            // 9.004
            else if (((TraditionalField)field).FieldNumber == 4)
            {
                // 9.004 is read back by AddTestConditional_FMT and AddTestConditional_09_007 and
                // compared with the string "S". It has to stay a value-described field for those
                // reads to find a value.
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField(field, new Info_09_004_FMT_2011());
            }
            // 9.005
            else if (((TraditionalField)field).FieldNumber == 5)
            {
                // 9.005 gets a dedicated class. AddTest_09_012_MR3_Dependent reads subfield 0,
                // item 1 of it and compares that value with "M".
                output = new Field_09_005_An2007(field);
            }
            // 9.006
            else if (((TraditionalField)field).FieldNumber == 6)
            {
                output = new Field_09_006_An2007(field);
            }
            // 9.007
            else if (((TraditionalField)field).FieldNumber == 7)
            {
                // 9.007 has no test of its own in this class. Its presence is the outcome of the
                // conditional in AddTestConditional_09_007 and one member of the presence group in
                // AddTestConditional_FMT.
                output = new Field_09_007_An2007(field);
            }
            // 9.008
            else if (((TraditionalField)field).FieldNumber == 8)
            {
                // 9.008 and 9.009 are required to be present by
                // AddTestConditional_09_008_And_09_009 when the impression type is palm or
                // plantar.
                output = new Field_09_008_An2007(field);
            }
            // 9.009
            else if (((TraditionalField)field).FieldNumber == 9)
            {
                output = new Field_09_009_An2007(field);
            }
            // 9.010
            else if (((TraditionalField)field).FieldNumber == 10)
            {
                // 9.010 is read as an unsigned integer by two checks.
                // AddTest_09_012_SubFieldCountDependent compares the 9.012 subfield count with it.
                // AddTest_MRC5CountLessThan_9_010 compares each subfield's extra item count with
                // it.
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField(field, new Info_09_010_MIN_2007());
            }
            // 9.011
            else if (((TraditionalField)field).FieldNumber == 11)
            {
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField(field, new Info_09_011_RDG_2007());
            }
            // 9.012
            else if (((TraditionalField)field).FieldNumber == 12)
            {
                // 9.012 gets its own class because the record tests walk its subfields. They read
                // item 1 for the minutia format check and item 2 for the 9.005-dependent check,
                // and count items past the fourth.
                output = new Field_09_012_An2007(field);
            }
            // 9.013 - 9.030
            else if (((TraditionalField)field).FieldNumber >= 13 && ((TraditionalField)field).FieldNumber <= 30) 
            {
                // Each range branch is inclusive at both ends, so one class covers a whole block
                // of numbers. For example, field 20 and field 30 both become Field_09_013_030,
                // while field 31 falls to the next branch.
                output = new Field_09_013_030(field);
            }
            // 9.031 - 9.055
            else if (((TraditionalField)field).FieldNumber >= 31 && ((TraditionalField)field).FieldNumber <= 55) 
            {
                output = new Field_09_031_055(field);
            }
            // 9.056 - 9.070
            else if (((TraditionalField)field).FieldNumber >= 56 && ((TraditionalField)field).FieldNumber <= 70) 
            {
                output = new Field_09_056_070(field);
            }
            // 9.071 - 9.099
            else if (((TraditionalField)field).FieldNumber >= 71 && ((TraditionalField)field).FieldNumber <= 99) 
            {
                output = new Field_09_071_099(field);
            }
            // 9.100 - 9.125
            else if (((TraditionalField)field).FieldNumber >= 100 && ((TraditionalField)field).FieldNumber <= 125) 
            {
                // This range stops at 125 so that 9.126 and 9.127 reach their own branches below.
                output = new Field_09_100_125(field);
            }
            // 9.126
            else if (((TraditionalField)field).FieldNumber == 126)
            {
                // AddTestDependentOnCft reads subfield 0, item 1 of this field and checks it
                // against a fixed list. It does so only when 9.138, 9.139 or 9.140 is present.
                output = new Field_09_126_CBI_An2011(field);
            }
            // 9.127
            else if (((TraditionalField)field).FieldNumber == 127)
            {
                output = new Field_09_127_CEI_An2011(field);
            }
            // 9.128
            else if (((TraditionalField)field).FieldNumber == 128)
            {
                // 9.128 and 9.129 are the upper bounds for the coordinate items of 9.137, 9.139
                // and 9.140 in AddTestValueDependentOnHllVllAdjustable. 9.128 is held there in the
                // variable vll and 9.129 in hll.
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField(field, new Info_09_128_HLL_2011());
            }
            // 9.129
            else if (((TraditionalField)field).FieldNumber == 129)
            {
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField(field, new Info_09_129_VLL_2011());
            }
            // 9.130
            else if (((TraditionalField)field).FieldNumber == 130)
            {
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField(field, new Info_09_130_SLC_2011());
            }
            // 9.131
            else if (((TraditionalField)field).FieldNumber == 131)
            {
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField(field, new Info_09_131_THPS_2011());
            }
            // 9.132
            else if (((TraditionalField)field).FieldNumber == 132)
            {
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField(field, new Info_09_132_TVPS_2011());
            }
            // 9.133
            else if (((TraditionalField)field).FieldNumber == 133)
            {
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField(field, new Info_09_133_FVW_2011());
            }
            // 9.134
            else if (((TraditionalField)field).FieldNumber == 134)
            {
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField(field, new Info_09_134_FGP_2011());
            }
            // 9.135
            else if (((TraditionalField)field).FieldNumber == 135)
            {
                // 9.135 has a dedicated class and no record-level test in this class.
                output = new Field_09_135_FQD_An2011(field);
            }
            // 9.136
            else if (((TraditionalField)field).FieldNumber == 136)
            {
                // 9.136 is read as an unsigned integer by AddTestValueDependentOnNomAdjustable. It
                // fixes the required subfield count of 9.137 and the allowed range for 9.138.
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField(field, new Info_09_136_NOM_2011());
            }
            // 9.137
            else if (((TraditionalField)field).FieldNumber == 137)
            {
                // 9.137 is checked twice. Its subfield count must equal the 9.136 value, and items
                // 1 and 2 of each subfield are compared with 9.128 and 9.129.
                output = new Field_09_137_FMD_An2011(field);
            }
            // 9.138
            else if (((TraditionalField)field).FieldNumber == 138)
            {
                // 9.138 must have between 2 and 8 * NOM + 1 subfields. Its items are compared with
                // 9.136 for every subfield after the first.
                output = new Field_09_138_RCI_An2011(field);
            }
            // 9.139
            else if (((TraditionalField)field).FieldNumber == 139)
            {
                output = new Field_09_139_CIN_An2011(field);
            }
            // 9.140
            else if (((TraditionalField)field).FieldNumber == 140)
            {
                output = new Field_09_140_DIN_An2011(field);
            }
            // 9.141
            else if (((TraditionalField)field).FieldNumber == 141)
            {
                // 9.141 is only tested for its relation to 9.140, through the conditional-present
                // call in Test.
                output = new Field_09_141_ADA_An2011(field);
            }
            // 9.142-9.150
            else if (((TraditionalField)field).FieldNumber >= 142 && ((TraditionalField)field).FieldNumber <= 150)
            {
                // This branch returns at once instead of assigning output. Nothing runs between
                // the assignment and the return in the other branches, so the result is the same.
                return new Field_09_142_150(field);
            }
            // 9.151-9.175
            else if (((TraditionalField)field).FieldNumber >= 151 && ((TraditionalField)field).FieldNumber <= 175)
            {
                output = new Field_09_151_175(field);
            }
            // 9.176
            else if (((TraditionalField)field).FieldNumber == 176)
            {
                // Fields 176, 177 and 179 make up the mandatory list of the other-feature-sets
                // block in FieldOccurrencesAndMandatoryFields. 178 is passed there as a separate
                // list.
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField(field, new Info_09_176_OOD_2011());
            }
            // 9.177
            else if (((TraditionalField)field).FieldNumber == 177)
            {
                output = new Field_09_177_PAG_An2011(field);
            }
            // 9.178
            else if (((TraditionalField)field).FieldNumber == 178)
            {
                output = new Field_09_178_SOD_An2011(field);
            }
            // 9.179
            else if (((TraditionalField)field).FieldNumber == 179)
            {
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField(field, new Info_09_179_DTX_2011());
            }
            // 9.180-9.225
            else if (((TraditionalField)field).FieldNumber >= 180 && ((TraditionalField)field).FieldNumber <= 225)
            {
                // The 180–225 range completes the other-feature-sets block. Any field present from
                // 176 to 225 triggers that block's occurrence and mandatory checks.
                output = new Field_09_180_225(field);
            }
            // 9.226-9.299
            else if (((TraditionalField)field).FieldNumber >= 226 && ((TraditionalField)field).FieldNumber <= 299)
            {
                // Numbers 226–299 are wrapped as Reserved. The same span is the first part of the
                // fld26 list that FieldOccurrencesAndMandatoryFields passes for the common fields
                // and again for the EFS block.
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Reserved(field);
            }
			// 9.300 Extended feature set region of interest
			else if (((TraditionalField)field).FieldNumber == 300)
			{
				// 9.300 is central to the EFS checks. Subfield 0 items 0 and 1 are read as EWI and
				// EHI. Items 2 and 3 are negated to give the lower bounds of the 9.323 check.
				output = new Field_09_300_ROI_An2011(field);
			}
            // 9.301 Extended feature set extended regions of interest
            else if (((TraditionalField)field).FieldNumber == 301)
            {
                output = new Field_09_301_ORT_An2011(field);
            }
            // 9.302 Extended fingerprint and palmprint feature set
            else if (((TraditionalField)field).FieldNumber == 302)
            {
                // 9.300 and 9.302 form the mandatory list of the EFS block. Either one being
                // absent is reported once any EFS-range field is present.
                output = new Field_09_302_FPP_An2011(field);
            }
            // 9.303 Extended friction ridge skin feature set
            else if (((TraditionalField)field).FieldNumber == 303)
            {
                output = new Field_09_303_FSP_An2011(field);
            }
            // 9.304-9.306 Reserved
            else if (((TraditionalField)field).FieldNumber >= 304 && ((TraditionalField)field).FieldNumber <= 306)
            {
                // Reserved numbers inside the 300s are not just wrapped here.
                // FieldOccurrencesAndMandatoryFields also puts them in the EFS trigger list, so
                // one such field makes the EFS block checks run.
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Reserved(field);
            }
			// 9.307 Pattern Level Extended Feature
			else if (((TraditionalField)field).FieldNumber == 307)
			{
				// Test adds a check for 9.307 that is applied when this field is present and
				// requires 9.003 to hold a fingerprint-only impression type.
				output = new Field_09_307_PAT_An2011(field);
			}
            // 9.308 Extended Feature Set Friction Ridge Quality Metrics
            else if (((TraditionalField)field).FieldNumber == 308)
            {
                // 9.308's subfield count is limited by EHI divided by the 9.309 item read as GSZ,
                // rounded up. The character length of each subfield is checked against EWI divided
                // by GSZ when 9.309's second item equals "UNC".
                output = new Field_09_308_RQM_An2011(field);
            }
            // 9.309 Friction Ridge Quality Feature
            else if (((TraditionalField)field).FieldNumber == 309)
            {
                // 9.309 supplies GSZ from subfield 0 item 0 and the RDF value from subfield 0 item
                // 1. Test also requires 9.308 when this field is present, with the flags as passed
                // there.
                output = new Field_09_309_RQF_An2011(field);
            }
            // 9.310 RFM
            else if (((TraditionalField)field).FieldNumber == 310)
            {
                // 9.310's subfield count and per-subfield character length are both derived from
                // the 9.311 item read as SFQ and from the EHI and EWI values of 9.300.
                output = new Field_09_310_RFM_An2011(field);
            }
            // 9.311 RFF
            else if (((TraditionalField)field).FieldNumber == 311)
            {
                // 9.311 supplies SFQ from subfield 0 item 0 and RDF from subfield 0 item 1. The
                // RDF value decides whether the 9.310 length check applies.
                output = new Field_09_311_RFF_An2011(field);
            }
            // 9.312 Extended Feature Set Ridge Width Metrics
            else if (((TraditionalField)field).FieldNumber == 312)
            {
                // 9.312's subfield count and per-subfield character length are derived from the
                // 9.313 item read as FWS.
                output = new Field_09_312_RWM_An2011(field);
            }
            // 9.313 Ridge Width Feature
            else if (((TraditionalField)field).FieldNumber == 313)
            {
                // 9.313 supplies FWS from subfield 0 item 0. No RDF condition gates the 9.312
                // length check that uses it.
                output = new Field_09_313_RWF_An2011(field);
            }
            // 9.314 TRV
            else if (((TraditionalField)field).FieldNumber == 314)
            {
                // 9.314 and 9.315 are plain value-described fields. Neither is checked by any
                // record-level test in this class.
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField(field, new Info_09_314_TRV_2011());
            }
            // 9.315 PLR
            else if (((TraditionalField)field).FieldNumber == 315)
            {
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField(field, new Info_09_315_PLR_2011());
            }
            // 9.316 FQM
            else if (((TraditionalField)field).FieldNumber == 316)
            {
                output = new Field_09_316_FQM_An2011(field);
            }
            // 9.317 PGS
            else if (((TraditionalField)field).FieldNumber == 317)
            {
                output = new Field_09_317_PGS_An2011(field);
            }
            // 9.318 - 9.319 Reserved.
            else if (((TraditionalField)field).FieldNumber == 318 || ((TraditionalField)field).FieldNumber == 319)
            {
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Reserved(field);
            }
            // 9.320 COR
            else if (((TraditionalField)field).FieldNumber == 320)
            {
                // 9.320 items 0 and 1 of each subfield are compared with EWI and EHI. Test also
                // pairs 9.320 with its count field 9.325 through the NAND presence check.
                output = new Field_09_320_COR_An2011(field);
            }
            // 9.321 Extended Feature Set Deleted Minutiae
            else if (((TraditionalField)field).FieldNumber == 321)
            {
                output = new Field_09_321_DEL_An2011(field);
            }
            // 9.322 CDR
            else if (((TraditionalField)field).FieldNumber == 322)
            {
                output = new Field_09_322_CDR_An2011(field);
            }
            // 9.323 CPR
            else if (((TraditionalField)field).FieldNumber == 323)
            {
                // Items 1 and 2 of every 9.323 subfield must be greater than the negated 9.300
                // items 2 and 3. This is the only check that uses those 9.300 items.
                output = new Field_09_323_CPR_An2011(field);
            }
            // 9.324 DIS
            else if (((TraditionalField)field).FieldNumber == 324)
            {
                // 9.324 and its count field 9.327 are only tested as a NAND presence pair. Its
                // item values are not compared with 9.300.
                output = new Field_09_324_DIS_An2011(field);
            }
            // 9.325 NCOR
            else if (((TraditionalField)field).FieldNumber == 325)
            {
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField(field, new Info_09_325_NCOR_2011());
            }
            // 9.326 Number of Deleted Minutiae (NDEL)
            else if (((TraditionalField)field).FieldNumber == 326)
            {
                // 9.325, 9.326 and 9.327 are count fields. Each is paired with its detail field in
                // the NAND presence checks in Test.
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField(field, new Info_09_326_NDEL_2011());
            }
            // 9.327 NDIS
            else if (((TraditionalField)field).FieldNumber == 327)
            {
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField(field, new Info_09_327_NDIS_2011());
            }
            // 9.328-9.330 Reserved
            else if (((TraditionalField)field).FieldNumber >= 328 && ((TraditionalField)field).FieldNumber <= 330)
            {
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Reserved(field);
            }
            // 9.331 Extended Feature Set Minutia Details
            else if (((TraditionalField)field).FieldNumber == 331)
            {
                // 9.331 items 0 and 1 are compared with EWI and EHI for each subfield. The field
                // is paired with 9.334 in the NAND presence checks.
                output = new Field_09_331_MIN_An2011(field);
            }
            // 9.332 MRA
            else if (((TraditionalField)field).FieldNumber == 332)
            {
                // 9.332 and 9.333 are joined by a conditional presence check in Test, with the
                // flags true and false.
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField(field, new Info_09_332_MRA_2011());
            }
            // 9.333 MRC
            else if (((TraditionalField)field).FieldNumber == 333)
            {
                output = new Field_09_333_MRC_An2011(field);
            }
            // 9.334 Number of Minutiae (NMIN)
            else if (((TraditionalField)field).FieldNumber == 334)
            {
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField(field, new Info_09_334_NMIN_2011());
            }
            // 9.335 RCC
            else if (((TraditionalField)field).FieldNumber == 335)
            {
                // 9.335 carries two coordinate pairs per subfield. Items 0 and 2 are compared with
                // EWI, and items 1 and 3 with EHI.
                output = new Field_09_335_RCC_An2011(field);
            }
            // 9.336-9.339 Reserved
            else if (((TraditionalField)field).FieldNumber >= 336 && ((TraditionalField)field).FieldNumber <= 339)
            {
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Reserved(field);
            }
            // 9.340 Extended Feature Set Dot Minutiae Details
            else if (((TraditionalField)field).FieldNumber == 340)
            {
                // 9.340 items 0 and 1 are compared with EWI and EHI, and the field is NAND-paired
                // with 9.346.
                output = new Field_09_340_DOT_An2011(field);
            }
            // 9.341 Extended Feature Set Interruption Minutiae Details
            else if (((TraditionalField)field).FieldNumber == 341)
            {
                // 9.341 carries two coordinate pairs like 9.335. It is processed after 9.343 in
                // the comparison method, which only changes the order in which results are
                // created.
                output = new Field_09_341_INR_An2011(field);
            }
            // 9.342 CLD
            else if (((TraditionalField)field).FieldNumber == 342)
            {
                // 9.342 carries two coordinate pairs per subfield. Items 0 and 2 are compared with
                // EWI, and items 1 and 3 with EHI.
                output = new Field_09_342_CLD_An2011(field);
            }
            // 9.343 REF
            else if (((TraditionalField)field).FieldNumber == 343)
            {
                output = new Field_09_343_REF_An2011(field);
            }
            // 9.344 Number of Points of Reference (NPOR)
            else if (((TraditionalField)field).FieldNumber == 344)
            {
                // 9.344 is the count partner of 9.345. In the NAND call for this pair the detail
                // field is given first, as in the other pairs.
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField(field, new Info_09_344_NPOR_2011());
            }
            // 9.345 Extended Feature Set Points of Reference
            else if (((TraditionalField)field).FieldNumber == 345)
            {
                output = new Field_09_345_POR_An2011(field);
            }
            // 9.346 Number of Dot minutiae (NDOT)
            else if (((TraditionalField)field).FieldNumber == 346)
            {
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField(field, new Info_09_346_NDOT_2011());
            }
            // 9.347 Number of Interruption Minutiae (NINR)
            else if (((TraditionalField)field).FieldNumber == 347)
            {
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField(field, new Info_09_347_NINR_2011());
            }
            // 9.348 NCLD
            else if (((TraditionalField)field).FieldNumber == 348)
            {
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField(field, new Info_09_348_NCLD_2011());
            }
            // 9.349 NREF
            else if (((TraditionalField)field).FieldNumber == 349)
            {
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField(field, new Info_09_349_NREF_2011());
            }
            // 9.350 MDF
            else if (((TraditionalField)field).FieldNumber == 350)
            {
                // Fields 350 through 357 belong to the EFS main list used in
                // FieldOccurrencesAndMandatoryFields. None of them is checked by a value test in
                // this class.
                output = new Field_09_350_MDF_An2011(field);
            }
            // 9.351 COM
            else if (((TraditionalField)field).FieldNumber == 351)
            {
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField(field, new Info_09_351_COM_2011());
            }
            // 9.352 LPM
            else if (((TraditionalField)field).FieldNumber == 352)
            {
                output = new Field_09_352_LPM_An2011(field);
            }
            // 9.353 EAA
            else if (((TraditionalField)field).FieldNumber == 353)
            {
                output = new Field_09_353_EAA_An2011(field);
            }
            // 9.354 EOF
            else if (((TraditionalField)field).FieldNumber == 354)
            {
                output = new Field_09_354_EOF_An2011(field);
            }
            // 9.355 LSB
            else if (((TraditionalField)field).FieldNumber == 355)
            {
                output = new Field_09_355_LSB_An2011(field);
            }
            // 9.356 LMT
            else if (((TraditionalField)field).FieldNumber == 356)
            {
                output = new Field_09_356_LMT_An2011(field);
            }
            else if (((TraditionalField)field).FieldNumber == 357)
            {
                // 9.357 is handled like its neighbours even though it carries no label. It is
                // inside the 340–357 range of the EFS main list.
                output = new Field_09_357_LQI_An2011(field);
            }
            // 9.358-9.359 Reserved.
            else if (((TraditionalField)field).FieldNumber == 358 || ((TraditionalField)field).FieldNumber == 359)
            {
                // 9.358 and 9.359 are wrapped as Reserved and also sit in the EFS reserved trigger
                // list.
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Reserved(field);
            }
            // 9.360 AOC
            else if (((TraditionalField)field).FieldNumber == 360)
            {
                output = new Field_09_360_AOC_An2011(field);
            }
            // 9.361 CPF
            else if (((TraditionalField)field).FieldNumber == 361)
            {
                // 9.361 is the one EFS field whose compared items are not at the front of the
                // subfield. Items 4 and 5 are checked against EWI and EHI.
                output = new Field_09_361_CPF_An2011(field);
            }
            // 9.362 ECD
            else if (((TraditionalField)field).FieldNumber == 362)
            {
                output = new Field_09_362_ECD_An2011(field);
            }
            // 9.363 RRC
            else if (((TraditionalField)field).FieldNumber == 363)
            {
                output = new Field_09_363_RRC_An2011(field);
            }
            // 9.364-9.371 Reserved.
            else if (((TraditionalField)field).FieldNumber >= 364 && ((TraditionalField)field).FieldNumber <= 371)
            {
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Reserved(field);
            }
            // 9.372 SIM
            else if (((TraditionalField)field).FieldNumber == 372)
            {
                // 9.372 and 9.373 close the EFS main list. After them, 374 to 399 are reserved.
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField(field, new Info_09_372_SIM_2011());
            }
            // 9.373 RPS
            else if (((TraditionalField)field).FieldNumber == 373)
            {
                output = new Field_09_373_RPS_An2011(field);
            }
            // 9.374-9.399 Reserved.
            else if (((TraditionalField)field).FieldNumber >= 374 && ((TraditionalField)field).FieldNumber <= 399)
            {
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Reserved(field);
            }
            // 9.400-9.900 Reserved.
            else if (((TraditionalField)field).FieldNumber >= 400 && ((TraditionalField)field).FieldNumber <= 900)
            {
                // This span of 400 to 900 is reserved and is also part of fld26, the common-field
                // list passed to the occurrence checks.
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Reserved(field);
            }
            // 9.901 ULA
            else if (((TraditionalField)field).FieldNumber == 901)
            {
                // 9.901 to 9.904 form part of the second common-field list in
                // FieldOccurrencesAndMandatoryFields, together with 9.005 to 9.012.
                output = new Field_09_901_ULA_An2011(field);
            }
            // 9.902 ANN
            else if (((TraditionalField)field).FieldNumber == 902)
            {
                // 9.902 to 9.904 use the XX classes, whose names mark them as shared with other
                // record types, rather than Type-9-specific ones.
                output = new Field_XX_902_ANN_An2011(field);
            }
            // 9.903
            else if (((TraditionalField)field).FieldNumber == 903)
            {
                output = new Field_XX_903_An2011(field);
            }
            // 9.904
            else if (((TraditionalField)field).FieldNumber == 904)
            {
                output = new Field_XX_904_An2011(field);
            }
            // 9.905-9.999 Reserved.
            else if (((TraditionalField)field).FieldNumber >= 905 && ((TraditionalField)field).FieldNumber <= 999)
            {
                // 9.995 to 9.999 are wrapped as Reserved here, and FieldsNotPresent separately
                // reports whether each of them is absent.
                output = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Reserved(field);
            }
            // User defined field
            else
            {
                // The chain above covers every number from 1 to 999 without a gap. Only numbers
                // outside that range reach this branch, such as 0 or 1000.
                output = new UndefinedTaggedField(field);
            }

			// Every branch except 142–150 arrives here with output set to a new field.
			return output;
        }

        // Runs the inherited checks and then the Type-9 checks in a fixed order. Results are
        // appended to the record, fields, subfields and items in the order the calls are made, so
        // reordering these lines changes the order of reported results.
        public override void Test()
        {
            base.Test();

            // Occurrence and mandatory-field checks run first. They cover the common fields and
            // only those optional blocks that have at least one field present.
            this.FieldOccurrencesAndMandatoryFields();

            // Registers the header check under the name "Field001EqualsRecordLength". The
            // comparison itself is carried out by RecordLevelTester.
            RecordLevelTester.AddTestTaggedRecordHeaderEqLength(this, "Field001EqualsRecordLength");

            // Adds one result per field number from 995 to 999 to the record's own results.
            this.FieldsNotPresent();

            // The 9.012 subfield count check runs before the other 9.012 checks. Its results go on
            // field 9.012; the MRC5 results go on each subfield.
            this.AddTest_09_012_SubFieldCountDependent();

            // The 9.003/9.004-driven checks follow. They decide whether 9.007 to 9.009 must be
            // present and whether 9.005 to 9.012 should appear with the format value.
            this.AddTestConditional_09_007();
            this.AddTestConditional_FMT();
            this.AddTestConditional_09_008_And_09_009();
            this.AddTest_09_012_MR2_DependentAndConditional();
            this.AddTest_09_012_MR3_Dependent();
            this.AddTest_MRC5CountLessThan_9_010();

            // CFT/CBEFF
            this.AddTestDependentOnCft(138, "RCI");
            this.AddTestDependentOnCft(139, "CIN");
            this.AddTestDependentOnCft(140, "DIN");
            // 9.141 is checked only against the presence of 9.140. Both flags are false here,
            // unlike the 9.309 and 9.332 calls below, which pass true as the first flag.
            RecordLevelTester.AddTestConditionalFieldPresent(this, 141, "ADA", 140, "DIN", false, false);

            // EFS 
            this.AddTestConditional_OnlyFpType(307, "PAT");

            RecordLevelTester.AddTestConditionalFieldPresent(this, 309, "RQF", 308, "EFS", true, false);
            RecordLevelTester.AddTestConditionalFieldPresent(this, 332, "RQF", 333, "EFS", true, false);

            // Each NAND call pairs a detail field with its count field, passing both numbers and
            // mnemonics, so every pair is reported under both names.
            RecordLevelTester.AddTestConditionalFieldPresentNand(this, 320, "COR", 325, "NCOR");
            RecordLevelTester.AddTestConditionalFieldPresentNand(this, 321, "DEL", 326, "NDEL");
            RecordLevelTester.AddTestConditionalFieldPresentNand(this, 324, "DIS", 327, "NDIS");

            RecordLevelTester.AddTestConditionalFieldPresentNand(this, 331, "MIN", 334, "NMIN");
            RecordLevelTester.AddTestConditionalFieldPresentNand(this, 340, "DOT", 346, "NDOT");
            RecordLevelTester.AddTestConditionalFieldPresentNand(this, 341, "INR", 347, "NINR");
            RecordLevelTester.AddTestConditionalFieldPresentNand(this, 342, "CLD", 348, "NCLD");
            RecordLevelTester.AddTestConditionalFieldPresentNand(this, 343, "REF", 349, "NREF");
            RecordLevelTester.AddTestConditionalFieldPresentNand(this, 345, "POR", 344, "NPOR");

            // Value dependendent tests
            this.AddTestValueDependentOnHllVll();
            this.AddTestValueDependentOnEwiEhi();
            this.AddTestValueDependentOnEhoEvo();
            this.AddTestValueDependentOnNom();
            this.AddTestValueFlds08_13_Dependent();
        }

        // Builds one if/else-if test. Field 9.007 is checked one way when 9.003 is in the
        // fingerprint-only table and 9.004 equals "S". It is checked with the opposite presence
        // flag when 9.003 is in the palm-only table and 9.004 equals "S".
        public void AddTestConditional_09_007()
        {
            string testName = this.TestNameFormat("Conditional-IMT-FPC");

            // Either lookup may give null if the field is absent or not value-described. The null
            // is passed on to CondValueTest unchanged.
            IHasValueDescription ihvd3 = GetFirstOccurrenceByNumber<TraditionalField>(3) as IHasValueDescription;
            IHasValueDescription ihvd4 = GetFirstOccurrenceByNumber<TraditionalField>(4) as IHasValueDescription;

            // These instances are built only to supply the record type, field number and mnemonic
            // used to label the conditions.
            Info_09_003_IMP_2011 f9003 = new Info_09_003_IMP_2011();
            Info_09_004_FMT_2011 f9004 = new Info_09_004_FMT_2011();

            // Both MemberOfTable tests read the same 9.003 value against different tables. A given
            // value therefore decides which of the two branches of the test applies.
            CondValueTest cond03 = new CondValueTest(new MemberOfTable<uint>(AnsiPelsalioTables2011.TableFrictionRidgeImpressionTypesFpOnly, true, true), ihvd3, f9003.RecordType, f9003.FieldNumber, f9003.Mnemonic, false);
            CondValueTest cond04B = new CondValueTest(new MemberOfTable<uint>(AnsiPelsalioTables2011.TableFrictionRidgeImpressionTypesPalmOnly, true, true), ihvd3, f9003.RecordType, f9003.FieldNumber, f9003.Mnemonic, false);
            // The same 9.004 condition object is placed in both groups, so the format check is
            // shared by the if branch and the else-if branch.
            CondValueTest cond04C = new CondValueTest(new Equals("S"), ihvd4, f9004.RecordType, f9004.FieldNumber, f9004.Mnemonic, false);

            // Each group is built with the flags true, false, false. The palm-or-plantar group in
            // AddTestConditional_09_008_And_09_009 passes false as its first flag instead.
            ConditionGroup condition = new 
                ConditionGroup(new List<IConditional>() { cond03, cond04C }, true, false, false);
            ConditionGroup conditionB = new 
                ConditionGroup(new List<IConditional>() { cond04B, cond04C }, true, false, false);
            // Both presence conditions target record 9, field 7. Only the last flag differs, and
            // it selects the outcome expected in each branch.
            CondFieldPresent condFieldPresent = new CondFieldPresent(this, 9, 7, false);
            CondFieldPresent condFieldPresentB = new CondFieldPresent(this, 9, 7, true);
            // The combined result is attached to the record rather than to 9.007, so it is
            // reported even when 9.007 is absent.
            this.Results.Add(ConditionalTests.TestIfAThenBElseIfCThenD(testName, condition, condFieldPresent, conditionB, condFieldPresentB));
        }

        // Requires 9.008 and 9.009 to be present when 9.003 is in the palm-only or plantar-only
        // table. One condition group is shared by two separate if-then tests.
        public void AddTestConditional_09_008_And_09_009()
        {
            string testName8 = this.TestNameFormat("Conditional-IMT-CRP");
            string testName9 = this.TestNameFormat("Conditional-IMT-DLT");

            IHasValueDescription ihvd3 = GetFirstOccurrenceByNumber<TraditionalField>(3) as IHasValueDescription;

            Info_09_003_IMP_2011 f9003 = new Info_09_003_IMP_2011();

            // Palm and plantar are separate table tests on the same 9.003 value. The group below
            // joins them with its first flag set to false.
            CondValueTest cond03Palm = new CondValueTest(new MemberOfTable<uint>(AnsiPelsalioTables2011.TableFrictionRidgeImpressionTypesPalmOnly, true, true), ihvd3, f9003.RecordType, f9003.FieldNumber, f9003.Mnemonic, false);
            CondValueTest cond03Plantar = new CondValueTest(new MemberOfTable<uint>(AnsiPelsalioTables2011.TableFrictionRidgeImpressionTypesPlantarOnly, true, true), ihvd3, f9003.RecordType, f9003.FieldNumber, f9003.Mnemonic, false);

            ConditionGroup condition = new
                ConditionGroup(new List<IConditional>() { cond03Palm, cond03Plantar }, false, false, false);

            // The last flag is true here, matching the flag used for the palm branch of
            // AddTestConditional_09_007.
            CondFieldPresent ffp8 = new CondFieldPresent(this, 9, 8, true);
            CondFieldPresent ffp9 = new CondFieldPresent(this, 9, 9, true);

            // The two results carry different test names but the same condition, so each of 9.008
            // and 9.009 is reported on its own.
            this.Results.Add(
                ConditionalTests.TestIfThen(testName8, condition, ffp8));

            this.Results.Add(
                ConditionalTests.TestIfThen(testName9, condition, ffp9));
        }

        // Tests in both directions that 9.004 equals "S" exactly when the group of presence
        // conditions for 9.005 to 9.012 holds. The result is stored on 9.004 itself.
        public void AddTestConditional_FMT()
        {
            IHasValueDescription ihvd = GetFirstOccurrenceByNumber<TraditionalField>(4) as IHasValueDescription;
            // Without a value-described 9.004 there is nowhere to store the result, so no result
            // is produced at all.
            if (ihvd == null)
            {
                return;
            }

            string testName = ihvd.TestNameFormat("Value-Dependent");
            ihvd.GetValueString();

            Info_09_004_FMT_2011 f9004 = new Info_09_004_FMT_2011();
            // The condition refers to the 9.004 instance found in the record, so its status
            // follows the record's actual value.
            CondValueTest cond04F = new CondValueTest(new Equals("S"), ihvd, f9004.RecordType, f9004.FieldNumber, f9004.Mnemonic, false);

            // All eight presence conditions use the same last flag, false, and cover each field
            // from 9.005 to 9.012.
            CondFieldPresent ffp05 = new CondFieldPresent(this, 9, 5, false);
            CondFieldPresent ffp06 = new CondFieldPresent(this, 9, 6, false);
            CondFieldPresent ffp07 = new CondFieldPresent(this, 9, 7, false);
            CondFieldPresent ffp08 = new CondFieldPresent(this, 9, 8, false);
            CondFieldPresent ffp09 = new CondFieldPresent(this, 9, 9, false);
            CondFieldPresent ffp10 = new CondFieldPresent(this, 9, 10, false);
            CondFieldPresent ffp11 = new CondFieldPresent(this, 9, 11, false);
            CondFieldPresent ffp12 = new CondFieldPresent(this, 9, 12, false);

            // The group is built with its first flag false, the same flag shape as the
            // palm-or-plantar group.
            ConditionGroup conditionTest = new ConditionGroup(new List<IConditional>()
            {
                ffp05, ffp06, ffp07, ffp08, ffp09, ffp10, ffp11, ffp12
            }, false, false, false);

            // TestIfAndOnlyIf makes the 9.004 value and the field group depend on each other in
            // both directions, rather than only in one as with TestIfThen.
            ihvd.Results.Add(ConditionalTests.TestIfAndOnlyIf(testName, cond04F, conditionTest));
        }

        /// <summary>
        /// Adds a test that, when the given field is present, field 9.003 holds a fingerprint-only impression type.
        /// <param name="dependentFldNum">The field number to tested.</param>
        /// <param name="dependentMnem">The mnemonic of the field to be tested.</param>
        /// </summary>
        public void AddTestConditional_OnlyFpType(uint dependentFldNum, string dependentMnem)
        {
            // Only the first 9.003 is looked up, and only when it is a ValueTaggedField. A missing
            // field gives null, which the cast below passes on unchanged.
            TaggedField dependentField = GetFirstOccurrenceByNumber<ValueTaggedField>(3);
            Info_09_003_IMP_2011 field = new Info_09_003_IMP_2011();
            // The table test is built with both flags true, as in the other fingerprint-only tests
            // in this class.
            ValueTest test = new MemberOfTable<uint>(AnsiPelsalioTables2011.TableFrictionRidgeImpressionTypesFpOnly, true, true);


            // The dependent field is identified only by number and mnemonic. RecordLevelTester
            // pairs its presence with the 9.003 value constraint.
            RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(this, dependentFldNum, dependentMnem, (IHasValueDescription)dependentField, (ValueDescriptions)field, (ValueTest)test, false, false);
        }

        /// <summary>
        /// Adds a test of the CFT value held in field 9.126 that applies when the given field is present.
        /// <param name="dependentFldNum">The field number to tested.</param>
        /// <param name="dependentMnem">The mnemonic of the field to be tested.</param>
        /// </summary>
        public void AddTestDependentOnCft(uint dependentFldNum, string dependentMnem)
        {
            // Reads subfield 0, item 1 of 9.126. The description instance only supplies labelling
            // for the result.
            TraditionalField cftField = GetFirstOccurrenceByNumber<TraditionalField>(126);
            Info_09_126_CFT_2011 field = new Info_09_126_CFT_2011();
            InformationItem cft = SubFieldUtilities.GetInformationItemAt<InformationItem>(cftField, 0, 1);
            // The value must equal one of the two listed strings. The false flag is passed as is
            // to MemberOf.
            ValueTest test = new MemberOf(new List<string> { "514", "515" }, false);

            // One call is made per dependent field, so with 9.138, 9.139 and 9.140 present, three
            // results refer to the same 9.126 item.
            RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(this, dependentFldNum, dependentMnem, (IHasValueDescription)cft, (ValueDescriptions)field, (ValueTest)test, false, false);

        }

		/// <summary>
		/// Verifies the format of the minutia values in field 9.012 against the impression type, and that all
		/// values present share one format.
		/// </summary>
		public void AddTest_09_012_MR2_DependentAndConditional()
		{
            // Nothing is reported when 9.012 is absent. The check needs at least the field to
            // attach its consistency result to.
            TraditionalField f12 = GetFirstOccurrenceByNumber<TraditionalField>(12);
            if (f12 == null)
            {
                return;
            }

            IHasValueDescription ihvd3 = GetFirstOccurrenceByNumber<TraditionalField>(3) as IHasValueDescription;

            Info_09_003_IMP_2011 f9003 = new Info_09_003_IMP_2011();

            // Fingerprint and palm conditions are evaluated per item below. When 9.003 matches
            // neither table, no format result is added for that item.
            CondValueTest cond03Fp = new CondValueTest(new MemberOfTable<uint>(AnsiPelsalioTables2011.TableFrictionRidgeImpressionTypesFpOnly, true, true), ihvd3, f9003.RecordType, f9003.FieldNumber, f9003.Mnemonic, false);
            CondValueTest cond03Palm = new CondValueTest(new MemberOfTable<uint>(AnsiPelsalioTables2011.TableFrictionRidgeImpressionTypesPalmOnly, true, true), ihvd3, f9003.RecordType, f9003.FieldNumber, f9003.Mnemonic, false);
            
            // resultLength holds the length of the first non-empty item. first holds the first
            // item whose length differs from it, and stays null while all lengths agree.
            uint? resultLength = null;
            InformationItem first = null;
            // Used only for its mnemonic in the messages.
            Info_09_012_MRC2_2007 f = new Info_09_012_MRC2_2007();
            foreach (SubField sf in f12.SubFields)
            {
                // Get the value of field 9.012 subfield .012.0 information item 1.
                InformationItem ii = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 1);
                // Empty or missing items are skipped for both the format check and the length
                // comparison, so they cannot cause a mismatch.
                if (SubFieldUtilities.InformationItemIsNullOrEmpty(ii))
                {
                    continue;
                }

                string valueI = ii.GetValueString();

                // The value shall be a valid finger xyt or valid palm xyt.
                string testName = ii.TestNameFormat("Value-Dependent");
                eResult result;
                string msg = null;
                // The fingerprint branch is tried first. A value that matched both tables would
                // only get the fingerprint format check.
                if (cond03Fp.Status)
                {
                    // Only the regex result decides Ok or Error. The message is built either way,
                    // so it also explains a passing value.
                    result = new RegExDataFormatTests().FingerMinutia_X_Y_Theta(valueI) ? eResult.Ok : eResult.Error;
                    msg = $"Since {cond03Fp.PassDescription}, the {f.Mnemonic} value present ({valueI}) must be a valid finger X-Y-theta value string in the form xxxxyyyyttt, where x and y are 0-9 and ttt is 000-359.";
                    ii.Results.Add(new Result(eLevel.L2, testName, result, msg));
                } 
                else if (cond03Palm.Status)
                {
                    result = new RegExDataFormatTests().PalmMinutia_X_Y_Theta(valueI) ? eResult.Ok : eResult.Error;
                    msg = $"Since {cond03Palm.PassDescription}, the {f.Mnemonic} value present ({valueI}) must be a valid palm X-Y-theta value string in the form xxxxxyyyyyttt, where x and y are 0-9 and ttt is 000-359.";
                    ii.Results.Add(new Result(eLevel.L2, testName, result, msg));
                }

                // Once a mismatch has been found, later items still get their format check above
                // but are no longer compared for length. Only the first differing item is named.
                if (first != null)
                {
                    continue;
                }

                // All the values shall be the same length; they may not mix palm and fingerprint data.
                uint resultBufferLength = (uint)ii.GetValueString().Length;
                if (!resultLength.HasValue)
                {
                    resultLength = resultBufferLength;
                }

                if (resultLength != resultBufferLength)
                {
                    first = ii;
                }
            }

            // The message reads first only when the test failed, so the ternary keeps the null
            // case out of the string.
            bool passTest = first == null;
            string msgTest = $"All {f.Mnemonic} values present must be the same format (cannot mix palm and fingerprint minutiae).{(passTest ? string.Empty : $" The first value present that has a different format from the other values is: {first.GetValueString()}.")}";

            string testNameTest = f12.TestNameFormat("Conditional-string.EmptyMRC2\"");

            // The consistency result goes on 9.012 as a whole, while the format results above are
            // stored on the individual items.
            f12.Results.Add(new Result(eLevel.L2, testNameTest, passTest ? eResult.Ok : eResult.Error, msgTest));
		}

        // For each 9.012 subfield whose item 2 is not empty, adds an if-then test. When 9.005
        // subfield 0 item 1 equals "M", that item must equal "0".
        public void AddTest_09_012_MR3_Dependent()
        {
            TraditionalField f12 = GetFirstOccurrenceByNumber<TraditionalField>(12);
            TraditionalField f05 = GetFirstOccurrenceByNumber<TraditionalField>(5);

            // Both fields must exist. Without 9.005 the condition cannot be built, and without
            // 9.012 there is nothing to test.
            if (f12 == null ||
                f05 == null)
            {
                return;
            }

            Info_09_005_OFR2_2007 f05s2 = new Info_09_005_OFR2_2007();
            InformationItem f05s2f0 = SubFieldUtilities.GetInformationItemAt<InformationItem>(f05, 0, 1);
            // One condition on 9.005 is shared by every subfield test, so all results depend on
            // the same value.
            CondValueTest cond05Or = new CondValueTest(new Equals("M"), f05s2f0, f05s2.RecordType, f05s2.FieldNumber, f05s2.Mnemonic, false);

            foreach (SubField sf in f12.SubFields)
            {
                InformationItem mrc3ii = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 2);
                Info_09_012_MRC3_2007 f12s3 = new Info_09_012_MRC3_2007();
                // Empty items get no result, so only subfields that carry item 2 are reported.
                if (SubFieldUtilities.InformationItemIsNullOrEmpty(mrc3ii))
                {
                    continue;
                }

                string testName = mrc3ii.TestNameFormat("Value-Dependent");
                CondValueTest cond12s3 = new CondValueTest(new Equals("0"), mrc3ii, f12s3.RecordType, f12s3.FieldNumber, f12s3.Mnemonic, false);

                // The result is stored on the item itself, so each non-empty item gets its own
                // pass or fail.
                mrc3ii.Results.Add(ConditionalTests.TestIfThen(testName, cond05Or, cond12s3));
            }
        }

        /// <summary>
        /// Add a test to verify that the number of subfields in field 9.012 equals the value of 9.010.
        /// </summary>
        public void AddTest_09_012_SubFieldCountDependent()
        {
            // 9.010 is read only after the 9.012 null check decides whether there is anything to
            // test.
            TraditionalField f12 = GetFirstOccurrenceByNumber<TraditionalField>(12);
            IHasValueDescription ihvd = GetFirstOccurrenceByNumber<TraditionalField>(10) as IHasValueDescription;

            if (f12 == null)
            {
                return;
            }

            string testName = f12.TestNameFormat("SubFieldCount-Dependent");

            if (ihvd == null)
            {
                // A missing 9.010 is reported as a warning on 9.012, not as an error.
                f12.Results.Add(new Result(eLevel.L2, testName, eResult.Warning, "Mandatory information in Field 9.010 required for this test is not present."));
            }
            else
            {
                uint value10;
                // The return value of GetValueUint is not checked here; value10 holds whatever the
                // out parameter was set to.
                ihvd.GetValueUint(out value10);
                int subfieldCount = f12.SubFields.Count;

                // The uint and the int are both widened for the comparison. For example, 9.010 =
                // 25 with 24 subfields gives Error.
                eResult result = value10 == subfieldCount ? eResult.Ok : eResult.Error;

                string msg = $"The number of subfields ({subfieldCount}) in Field 9.012 must equal the value in Field 9.010 ({value10})";
                f12.Results.Add(new Result(eLevel.L2, testName, result, msg));
            }
        }

        /// <summary>
        /// Adds a test to verify that the number of 9.012 MRC5 occurrences in each subfield is less than
        /// the count of minutiae given in field 9.010.
        /// </summary>
        public void AddTest_MRC5CountLessThan_9_010()
        {
            // Produces one result per 9.012 subfield, whether 9.010 is present or not.
            TraditionalField f12 = GetFirstOccurrenceByNumber<TraditionalField>(12);
            IHasValueDescription ihvd = GetFirstOccurrenceByNumber<TraditionalField>(10) as IHasValueDescription;

            if (f12 == null)
            {
                return;
            }

            Info_09_012_MRC5_2007 f12mrc5 = new Info_09_012_MRC5_2007();

            // When 9.010 is absent, every subfield gets a warning instead of a count test, and the
            // method returns early.
            if (ihvd == null)
            {
                foreach (SubField sf in f12.SubFields)
                {
                    string testName = sf.TestNameFormat("Conditional-string.EmptyMRC5\"");
                    sf.Results.Add(new Result(eLevel.L2, testName, eResult.Warning, "Mandatory information in Field 9.010 required for this test is not present."));
                }
                return;
            }

            uint value9010;
            ihvd.GetValueUint(out value9010);
            foreach (SubField sf in f12.SubFields)
            {
                string testName = sf.TestNameFormat("Conditional-string.EmptyMRC5\"");

                // Items past the first four in a subfield are counted as MRC5 occurrences. For
                // example, 7 items give 3. A subfield with fewer than 4 items gives a negative
                // count.
                int countRcrm = sf.InformationItems.Count - 4;

                // The int count is widened against the uint, so a negative count always passes.
                // With 9.010 = 3, a count of 3 fails because the test is strictly less than.
                eResult result = countRcrm < value9010 ? eResult.Ok : eResult.Error;
                string msg = $"The number of {f12mrc5.Mnemonic} occurrences ({countRcrm}) must be less than the number of minutiae ({value9010}) as indicated by {ihvd.TestTitle}.";

                sf.Results.Add(new Result(eLevel.L2, testName, result, msg));
            }
        }

        /// <summary>
        /// Adds the standard test for 9.323-CPR.
        /// </summary>
        protected virtual void AddTestValueDependentOnEhoEvo()
        {
            // The base record uses the default equalPasses of false. A derived record can override
            // this hook to call the adjustable version with other arguments.
            this.AddTestValueDependentOnEhoEvoAdjustable();
        }

        /// <summary>
        /// Adds the standard test for 9.345-POR, 9.340.DOT, and 9.341-INR.
        /// </summary>
        protected virtual void AddTestValueDependentOnEwiEhi()
        {
            // Uses compareType -1 and equalPasses false by default.
            this.AddTestValueDependentOnEwiEhiAdjustable();
        }

        /// <summary>
        /// Adds the standard test for 9.129-VLL
        /// </summary>
        protected virtual void AddTestValueDependentOnHllVll()
        {
            // Uses compareType -1 and equalPasses true. Equal values therefore pass here but not
            // in the EWI/EHI check.
            this.AddTestValueDependentOnHllVllAdjustable();
        }

        /// <summary>
        /// Adds the standard test for 9.137-NOM
        /// </summary>
        protected virtual void AddTestValueDependentOnNom()
        {
            // Uses the same defaults as the HLL/VLL hook: compareType -1 and equalPasses true.
            this.AddTestValueDependentOnNomAdjustable();
        }


        /// <summary>
        /// Adds the standard field count and mandatory field present tests for Type-9 records, for the common fields
        /// and for each block of fields that is present.
        /// </summary>
        protected virtual void FieldOccurrencesAndMandatoryFields()
        {
            // The endpoint pairs are expanded by ListUtilities. The first list, 1–4, is the only
            // one checked as mandatory for every record.
            List<uint> fld1To4 = ListUtilities.GetListFromRange(1, 4);
            // This second list mixes the 901–904 block with 5–12 before both are passed as one
            // group.
            List<uint> fld9 = ListUtilities.GetListFromRange(901, 904);
            fld9.AddRange(ListUtilities.GetListFromRange(5, 12));
            // fld26 collects the reserved spans 226–299, 400–900 and 905–999. The same list is
            // reused for the EFS block call below.
            List<uint> fld26 = ListUtilities.GetListFromRange(226, 299);
            fld26.AddRange(ListUtilities.GetListFromRange(400, 900));
            fld26.AddRange(ListUtilities.GetListFromRange(905, 999));

            // The common-field checks run whether or not any optional block is present.
            RecordLevelTester.FieldOccurrences(this, fld26, fld1To4, fld9, string.Empty);
            RecordLevelTester.MandatoryFieldsPresent(this, fld1To4, string.Empty);

            // CBEFF Block
            List<uint> fld126To137 = ListUtilities.GetListFromRange(126, 137);
            List<uint> fld138To141 = ListUtilities.GetListFromRange(138, 141);
            List<uint> cbeff = new List<uint>();
            cbeff.AddRange(fld126To137);
            cbeff.AddRange(fld138To141);

            // Block checks run only when at least one block field is present, so a record without
            // these fields gets no block results.
            if (RecordLevelTester.AnyFieldPresent(this, cbeff))
            {
                RecordLevelTester.FieldOccurrences(this, null, fld126To137, fld138To141, "INCITS 378 Block");
                RecordLevelTester.MandatoryFieldsPresent(this, fld126To137, "INCITS 378 Block");
            }

            // Other Information Block
            List<uint> fld176179 = new List<uint>() { 176, 177, 179 };
            List<uint> fld178 = new List<uint>() { 178 };
            List<uint> fld180225 = ListUtilities.GetListFromRange(180, 225);
            fld180225.AddRange(fld176179);
            fld180225.AddRange(fld178);

            if (RecordLevelTester.AnyFieldPresent(this, fld180225))
            {
                // 9.178 is passed separately from the other fields, and 176, 177 and 179 are the
                // mandatory ones.
                RecordLevelTester.FieldOccurrences(this, null, fld180225, fld178, "Other Feature Sets Block");
                RecordLevelTester.MandatoryFieldsPresent(this, fld176179, "Other Feature Sets Block");
            }

            // EFS Block
            List<uint> fld300302 = new List<uint>() { 300, 302 };
            List<uint> fld301303 = new List<uint>() { 301, 303 };
            fld301303.AddRange(ListUtilities.GetListFromRange(307, 317));
            fld301303.AddRange(ListUtilities.GetListFromRange(320, 327));
            fld301303.AddRange(ListUtilities.GetListFromRange(331, 335));
            fld301303.AddRange(ListUtilities.GetListFromRange(340, 357));
            fld301303.AddRange(ListUtilities.GetListFromRange(360, 363));
            fld301303.AddRange(new List<uint>() { 372, 373 });

            // Reserved EFS numbers are gathered so that any of them present also triggers the EFS
            // block checks. This list is not passed to FieldOccurrences itself.
            List<uint> fld304306 = new List<uint>() { 304, 305, 306 };
            fld304306.AddRange(new List<uint>() { 318, 319 });
            fld304306.AddRange(new List<uint>() { 328, 329, 330 });
            fld304306.AddRange(new List<uint>() { 336, 337, 338, 339 });
            fld304306.AddRange(new List<uint>() { 358, 359 });
            fld304306.AddRange(ListUtilities.GetListFromRange(364, 371));
            fld304306.AddRange(ListUtilities.GetListFromRange(374, 399));

            List<uint> efs = new List<uint>();
            efs.AddRange(fld300302);
            efs.AddRange(fld301303);
            efs.AddRange(fld304306);

            if (RecordLevelTester.AnyFieldPresent(this, efs))
            {
                // The EFS occurrence check reuses fld26 as its first list, the same list given to
                // the common-field call.
                RecordLevelTester.FieldOccurrences(this, fld26, fld300302, fld301303, "EFS Block");
                RecordLevelTester.MandatoryFieldsPresent(this, fld300302, "EFS Block");
            }
        }

        /// <summary>
        /// Verifies fields not to be present in Type-9 records.
        /// </summary>
        protected virtual void FieldsNotPresent()
        {
            // Message strings
            this.Results.Add(RecordLevelTester.CommonFieldNotPresent(
                this.TaggedFields, 995, string.Format("Type{0}-Field995NotPresent", this.RecordType)));
            this.Results.Add(RecordLevelTester.CommonFieldNotPresent(
                this.TaggedFields, 996, string.Format("Type{0}-Field996NotPresent", this.RecordType)));
            this.Results.Add(RecordLevelTester.CommonFieldNotPresent(
                this.TaggedFields, 997, string.Format("Type{0}-Field997NotPresent", this.RecordType)));
            this.Results.Add(RecordLevelTester.CommonFieldNotPresent(
                this.TaggedFields, 998, string.Format("Type{0}-Field998NotPresent", this.RecordType)));
            this.Results.Add(RecordLevelTester.CommonFieldNotPresent(
                this.TaggedFields, 999, string.Format("Type{0}-Field999NotPresent", this.RecordType)));
        }

        /// <summary>
        /// Adds the standard test for 9.323-CPR.
        /// </summary>
        /// <param name="equalPasses">Pass when the number values are equal.</param>
        protected void AddTestValueDependentOnEhoEvoAdjustable(bool equalPasses = false)
        {
            // The 9.300 items are read before the 9.323 null check, so that lookup also runs for
            // records without 9.323.
            TraditionalField frd0 = GetFirstOccurrenceByNumber<TraditionalField>(323);
            TraditionalField frd1 = GetFirstOccurrenceByNumber<TraditionalField>(300);

            InformationItem f300s0i2 = SubFieldUtilities.GetInformationItemAt<InformationItem>(frd1, 0, 2);
            InformationItem f300s0i3 = SubFieldUtilities.GetInformationItemAt<InformationItem>(frd1, 0, 3);

            // Nothing is tested when 9.323 is absent.
            if (frd0 == null)
            {
                return;
            }

            foreach (SubField sf in frd0.SubFields)
            {
                // Items 1 and 2 of each 9.323 subfield are the values checked against the negated
                // 9.300 items 2 and 3.
                InformationItem frdii1 = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 1);
                InformationItem frdii2 = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 2);

                string testName2 = frdii1.TestNameFormat("Value-Dependent");
                string testName3 = frdii2.TestNameFormat("Value-Dependent");

                string frdii1String = f300s0i2?.GetValueString() ?? string.Empty;
                string frdii2String = f300s0i3?.GetValueString() ?? string.Empty;
                // The bound is the negative of the 9.300 value, or "0" if that value is missing.
                // For example, EHO "50" gives "-50", so -60 fails and -40 passes. -50 passes only
                // when equalPasses is true.
                string valueConstraint2 = frdii1String == string.Empty ? "0" : $"-{frdii1String}";
                string valueConstraint3 = frdii2String == string.Empty ? "0" : $"-{frdii2String}";

                // The conditions use this record's type and each item's own parent field number
                // and mnemonic for their labels.
                CondValueTest cond05Frdii2 = new CondValueTest(new GreaterThan(valueConstraint2, equalPasses), frdii1, RecordType, frdii1.ParentFieldNumber, frdii1.ValueDescriptions.Mnemonic, false);
                CondValueTest cond06Frdii3 = new CondValueTest(new GreaterThan(valueConstraint3, equalPasses), frdii2, RecordType, frdii2.ParentFieldNumber, frdii2.ValueDescriptions.Mnemonic, false);

                Result frdii2Result = ConditionalTests.TestConditional(testName2, cond05Frdii2);
                Result frdii3Result = ConditionalTests.TestConditional(testName3, cond06Frdii3);
                // Extra text is appended so the message says where the bound came from. Each
                // result is then stored on the item it checks.
                frdii2Result.Message = $"{frdii2Result.Message} The value constraint {valueConstraint2} is the negative of the EHO value.";
                frdii3Result.Message = $"{frdii3Result.Message} The value constraint {valueConstraint3} is the negative of the EVO value.";
                frdii1.Results.Add(frdii2Result);
                frdii2.Results.Add(frdii3Result);
            }
        }

        /// <summary>
        /// Adds the standard test against the 9.300 EWI and EHI values.
        /// </summary>
        /// <param name="compareType">Determines how to perform value comparisons.</param>
        /// <param name="equalPasses">Pass when the number values are equal.</param>
        protected void AddTestValueDependentOnEwiEhiAdjustable(int compareType = -1, bool equalPasses = false)
        {
            // Only the first occurrence of each field is tested. Every one is optional, and each
            // block below runs only when its field exists.
            TraditionalField f320 = GetFirstOccurrenceByNumber<TraditionalField>(320);
            TraditionalField f321 = GetFirstOccurrenceByNumber<TraditionalField>(321);
            TraditionalField f331 = GetFirstOccurrenceByNumber<TraditionalField>(331);
            TraditionalField f335 = GetFirstOccurrenceByNumber<TraditionalField>(335);
            TraditionalField f340 = GetFirstOccurrenceByNumber<TraditionalField>(340);
            TraditionalField f341 = GetFirstOccurrenceByNumber<TraditionalField>(341);
            TraditionalField f342 = GetFirstOccurrenceByNumber<TraditionalField>(342);
            TraditionalField f343 = GetFirstOccurrenceByNumber<TraditionalField>(343);
            TraditionalField f345 = GetFirstOccurrenceByNumber<TraditionalField>(345);
            TraditionalField f361 = GetFirstOccurrenceByNumber<TraditionalField>(361);

            TraditionalField f300 = GetFirstOccurrenceByNumber<TraditionalField>(300);
            // EWI and EHI are read once from 9.300 subfield 0, items 0 and 1, and shared by every
            // comparison in this method.
            InformationItem ewi = SubFieldUtilities.GetInformationItemAt<InformationItem>(f300, 0, 0);
            InformationItem ehi = SubFieldUtilities.GetInformationItemAt<InformationItem>(f300, 0, 1);

            if (f320 != null)
            {
                foreach (SubField sf in f320.SubFields)
                {
                    InformationItem associatedMinutiae = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 0);
                    InformationItem xPrime = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 1);
                    string testName = associatedMinutiae.TestNameFormat("Value-Dependent");
                    string testNameXPrime = xPrime.TestNameFormat("Value-Dependent");

                    // In every block the X-like item is compared with EWI and the Y-like item with
                    // EHI, using the same compareType and equalPasses.
                    CondVcValueCompare cond1 = new CondVcValueCompare(associatedMinutiae, ewi, compareType, equalPasses);
                    CondVcValueCompare cond2 = new CondVcValueCompare(xPrime, ehi, compareType, equalPasses);

                    associatedMinutiae.Results.Add(ConditionalTests.TestConditional(testName, cond1));
                    xPrime.Results.Add(ConditionalTests.TestConditional(testNameXPrime, cond2));
                }
            }
            
            if (f321 != null)
            {
                foreach (SubField sf in f321.SubFields)
                {
                    InformationItem deletedMinutiae = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 0);
                    InformationItem rng = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 1);
                    string testName = deletedMinutiae.TestNameFormat("Value-Dependent");
                    string testNameRng = rng.TestNameFormat("Value-Dependent");

                    CondVcValueCompare cond1 = new CondVcValueCompare(deletedMinutiae, ewi, compareType, equalPasses);
                    CondVcValueCompare cond2 = new CondVcValueCompare(rng, ehi, compareType, equalPasses);

                    deletedMinutiae.Results.Add(ConditionalTests.TestConditional(testName, cond1));
                    rng.Results.Add(ConditionalTests.TestConditional(testNameRng, cond2));
                }
            }

            if (f331 != null)
			{
                foreach (SubField sf in f331.SubFields)
				{
                    // For 9.331, items 0 and 1 of each subfield are the compared pair.
                    InformationItem curX = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 0);
                    InformationItem curY = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 1);
                    string curXTestname = curX.TestNameFormat("Value-Dependent");
                    string curYTestname = curY.TestNameFormat("Value-Dependent");

                    CondVcValueCompare cond1X = new CondVcValueCompare(curX, ewi, compareType, equalPasses);
                    CondVcValueCompare cond1Y = new CondVcValueCompare(curY, ehi, compareType, equalPasses);

                    curX.Results.Add(ConditionalTests.TestConditional(curXTestname, cond1X));
                    curY.Results.Add(ConditionalTests.TestConditional(curYTestname, cond1Y));
				}
			}

            if (f335 != null)
            {
                foreach (SubField sf in f335.SubFields)
                {
                    // 9.335 subfields carry two pairs. Items 0 and 2 go against EWI, and items 1
                    // and 3 against EHI.
                    InformationItem rccX = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 0);
                    InformationItem rccY = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 1);
                    InformationItem rccX2 = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 2);
                    InformationItem rccY2 = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 3);
                    string testNameX = rccX.TestNameFormat("Value-Dependent");
                    string testNameY = rccY.TestNameFormat("Value-Dependent");
                    string testNameX2 = rccX2.TestNameFormat("Value-Dependent");
                    string testNameY2 = rccY2.TestNameFormat("Value-Dependent");

                    CondVcValueCompare condX = new CondVcValueCompare(rccX, ewi, compareType, equalPasses);
                    CondVcValueCompare condY = new CondVcValueCompare(rccY, ehi, compareType, equalPasses);
                    CondVcValueCompare condX2 = new CondVcValueCompare(rccX2, ewi, compareType, equalPasses);
                    CondVcValueCompare condY2 = new CondVcValueCompare(rccY2, ehi, compareType, equalPasses);

                    rccX.Results.Add(ConditionalTests.TestConditional(testNameX, condX));
                    rccY.Results.Add(ConditionalTests.TestConditional(testNameY, condY));
                    rccX2.Results.Add(ConditionalTests.TestConditional(testNameX2, condX2));
                    rccY2.Results.Add(ConditionalTests.TestConditional(testNameY2, condY2));
                }
            }

            if (f340 != null)
            {
                foreach (SubField sf in f340.SubFields)
                {
                    // 9.340 is compared in the same way as 9.331, using items 0 and 1.
                    InformationItem dotX = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 0);
                    InformationItem dotY = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 1);
                    string dotXtestname = dotX.TestNameFormat("Value-Dependent");
                    string dotYtestname = dotY.TestNameFormat("Value-Dependent");

                    CondVcValueCompare cond2X = new CondVcValueCompare(dotX, ewi, compareType, equalPasses);
                    CondVcValueCompare cond2Y = new CondVcValueCompare(dotY, ehi, compareType, equalPasses);

                    dotX.Results.Add(ConditionalTests.TestConditional(dotXtestname, cond2X));
                    dotY.Results.Add(ConditionalTests.TestConditional(dotYtestname, cond2Y));
                }
            }

            if (f342 != null)
            {
                foreach (SubField sf in f342.SubFields)
                {
                    // 9.342 has the same four-item layout as 9.335.
                    InformationItem cldX = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 0);
                    InformationItem cldY = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 1);
                    InformationItem x8 = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 2);
                    InformationItem y8 = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 3);
                    string testNameX = cldX.TestNameFormat("Value-Dependent");
                    string testNameY = cldY.TestNameFormat("Value-Dependent");
                    string testNameX8 = x8.TestNameFormat("Value-Dependent");
                    string testNameY8 = y8.TestNameFormat("Value-Dependent");

                    CondVcValueCompare condX = new CondVcValueCompare(cldX, ewi, compareType, equalPasses);
                    CondVcValueCompare condY = new CondVcValueCompare(cldY, ehi, compareType, equalPasses);
                    CondVcValueCompare condX8 = new CondVcValueCompare(x8, ewi, compareType, equalPasses);
                    CondVcValueCompare condY8 = new CondVcValueCompare(y8, ehi, compareType, equalPasses);

                    cldX.Results.Add(ConditionalTests.TestConditional(testNameX, condX));
                    cldY.Results.Add(ConditionalTests.TestConditional(testNameY, condY));
                    x8.Results.Add(ConditionalTests.TestConditional(testNameX8, condX8));
                    y8.Results.Add(ConditionalTests.TestConditional(testNameY8, condY8));
                }
            }

            if (f343 != null)
            {
                foreach (SubField sf in f343.SubFields)
                {
                    // 9.343 compares items 0 and 1 only.
                    InformationItem orX = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 0);
                    InformationItem orY = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 1);
                    string orXTestname = orX.TestNameFormat("Value-Dependent");
                    string orYTestname = orY.TestNameFormat("Value-Dependent");

                    CondVcValueCompare cond2X = new CondVcValueCompare(orX, ewi, compareType, equalPasses);
                    CondVcValueCompare cond2Y = new CondVcValueCompare(orY, ehi, compareType, equalPasses);

                    orX.Results.Add(ConditionalTests.TestConditional(orXTestname, cond2X));
                    orY.Results.Add(ConditionalTests.TestConditional(orYTestname, cond2Y));
                }
            }

            if (f341 != null)
            {
                foreach (SubField sf in f341.SubFields)
                {
                    // 9.341 has the same four-item layout as 9.335 and 9.342.
                    InformationItem inrX = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 0);
                    InformationItem inrY = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 1);
                    InformationItem inrX2 = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 2);
                    InformationItem inrY2 = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 3);
                    string inrXTestname = inrX.TestNameFormat("Value-Dependent");
                    string inrYTestname = inrY.TestNameFormat("Value-Dependent");
                    string inrX2Testname = inrX2.TestNameFormat("Value-Dependent");
                    string inrY2Testname = inrY2.TestNameFormat("Value-Dependent");

                    CondVcValueCompare cond2X = new CondVcValueCompare(inrX, ewi, compareType, equalPasses);
                    CondVcValueCompare cond2Y = new CondVcValueCompare(inrY, ehi, compareType, equalPasses);
                    CondVcValueCompare cond3X = new CondVcValueCompare(inrX2, ewi, compareType, equalPasses);
                    CondVcValueCompare cond3Y = new CondVcValueCompare(inrY2, ehi, compareType, equalPasses);

                    inrX.Results.Add(ConditionalTests.TestConditional(inrXTestname, cond2X));
                    inrY.Results.Add(ConditionalTests.TestConditional(inrYTestname, cond2Y));
                    inrX2.Results.Add(ConditionalTests.TestConditional(inrX2Testname, cond3X));
                    inrY2.Results.Add(ConditionalTests.TestConditional(inrY2Testname, cond3Y));
                }
            }

            if (f345 != null)
            {
                foreach (SubField sf in f345.SubFields)
                {
                    // 9.345 compares items 0 and 1 only.
                    InformationItem porX = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 0);
                    InformationItem porY = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 1);
                    string porXTestname = porX.TestNameFormat("Value-Dependent");
                    string porYTestname = porY.TestNameFormat("Value-Dependent");

                    CondVcValueCompare cond2X = new CondVcValueCompare(porX, ewi, compareType, equalPasses);
                    CondVcValueCompare cond2Y = new CondVcValueCompare(porY, ehi, compareType, equalPasses);

                    porX.Results.Add(ConditionalTests.TestConditional(porXTestname, cond2X));
                    porY.Results.Add(ConditionalTests.TestConditional(porYTestname, cond2Y));
                }
            }

            if (f361 != null)
            {
                foreach (SubField sf in f361.SubFields)
                {
                    // 9.361 is compared on items 4 and 5 rather than 0 and 1. Items 0 to 3 of its
                    // subfields are not checked here.
                    InformationItem irdtX = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 4);
                    InformationItem irdtY = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 5);
                    string irdtXTestname = irdtX.TestNameFormat("Value-Dependent");
                    string irdtYTestname = irdtY.TestNameFormat("Value-Dependent");

                    CondVcValueCompare cond2X = new CondVcValueCompare(irdtX, ewi, compareType, equalPasses);
                    CondVcValueCompare cond2Y = new CondVcValueCompare(irdtY, ehi, compareType, equalPasses);

                    irdtX.Results.Add(ConditionalTests.TestConditional(irdtXTestname, cond2X));
                    irdtY.Results.Add(ConditionalTests.TestConditional(irdtYTestname, cond2Y));
                }
            }
        }

        /// <summary>
        /// Adds the standard test for 9.128-HLL and 9.129-VLL.
        /// <param name="compareType">Determines how to perform value comparisons.</param>
        /// <param name="equalPasses">Pass when the number values are equal.</param>
        /// </summary>
        protected void AddTestValueDependentOnHllVllAdjustable(int compareType = -1, bool equalPasses = true)
        {
            // Each of the three fields is optional. Only the ones present produce results.
            TraditionalField f137 = GetFirstOccurrenceByNumber<TraditionalField>(137);
            TraditionalField f139 = GetFirstOccurrenceByNumber<TraditionalField>(139);
            TraditionalField f140 = GetFirstOccurrenceByNumber<TraditionalField>(140);

            // The variable vll holds field 9.128 and hll holds field 9.129. Every first-of-pair
            // item below is compared with vll and every second item with hll.
            IHasValueDescription vll = GetFirstOccurrenceByNumber<TraditionalField>(128) as IHasValueDescription;
            IHasValueDescription hll = GetFirstOccurrenceByNumber<TraditionalField>(129) as IHasValueDescription;


            if (f137 != null)
            {
                foreach (SubField sf in f137.SubFields)
                {
                    // 9.137 uses items 1 and 2. 9.139 and 9.140 below use items 0 and 1.
                    InformationItem ilX = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 1);
                    InformationItem ilY = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 2);
                    string ilXTestname = ilX.TestNameFormat("Value-Dependent");
                    string ilYTestname = ilY.TestNameFormat("Value-Dependent");

                    CondVcValueCompare cond2X = new CondVcValueCompare(ilX, vll, compareType, equalPasses);
                    CondVcValueCompare cond2Y = new CondVcValueCompare(ilY, hll, compareType, equalPasses);

                    ilX.Results.Add(ConditionalTests.TestConditional(ilXTestname, cond2X));
                    ilY.Results.Add(ConditionalTests.TestConditional(ilYTestname, cond2Y));
                }
            }

            if (f139 != null)
			{
                foreach (SubField sf in f139.SubFields)
				{
                    InformationItem ciX = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 0);
                    InformationItem ciY = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 1);
                    string ciXTestname = ciX.TestNameFormat("Value-Dependent");
                    string ciYTestname = ciY.TestNameFormat("Value-Dependent");

                    CondVcValueCompare cond2X = new CondVcValueCompare(ciX, vll, compareType, equalPasses);
                    CondVcValueCompare cond2Y = new CondVcValueCompare(ciY, hll, compareType, equalPasses);

                    ciX.Results.Add(ConditionalTests.TestConditional(ciXTestname, cond2X));
                    ciY.Results.Add(ConditionalTests.TestConditional(ciYTestname, cond2Y));
				}
			}

            if (f140 != null)
            {
                foreach (SubField sf in f140.SubFields)
                {
                    InformationItem diX = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 0);
                    InformationItem diY = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 1);
                    string diXTestname = diX.TestNameFormat("Value-Dependent");
                    string diYTestname = diY.TestNameFormat("Value-Dependent");

                    CondVcValueCompare cond2X = new CondVcValueCompare(diX, vll, compareType, equalPasses);
                    CondVcValueCompare cond2Y = new CondVcValueCompare(diY, hll, compareType, equalPasses);

                    diX.Results.Add(ConditionalTests.TestConditional(diXTestname, cond2X));
                    diY.Results.Add(ConditionalTests.TestConditional(diYTestname, cond2Y));
                }
            }
        }

        /// <summary>
        /// Adds the standard test for 9.137-NOM.
        /// </summary>
        /// <param name="compareType">Determines how to perform value comparisons.</param>
        /// <param name="equalPasses">Pass when the number values are equal.</param>
        protected void AddTestValueDependentOnNomAdjustable(int compareType = -1, bool equalPasses = true)
        {
            TraditionalField f137 = GetFirstOccurrenceByNumber<TraditionalField>(137);
            TraditionalField f138 = GetFirstOccurrenceByNumber<TraditionalField>(138);

            // When 9.136 is missing, a fixed title is used in messages and the value is treated as
            // not available.
            IHasValueDescription nom = GetFirstOccurrenceByNumber<TraditionalField>(136) as IHasValueDescription;
            string fNomTitle = nom == null ? "9.136-NOM" : nom.TestTitle;
            string fNomString = nom == null ? string.Empty : nom.GetValueString();
            uint fNomValue = 0;
            // fNomHasValue is false both when 9.136 is absent and when its value cannot be read as
            // an unsigned integer.
            bool fNomHasValue = nom == null ? false : nom.GetValueUint(out fNomValue);

            if (f137 != null)
            {
                string testName = f137.TestNameFormat("SubfieldCount-Dependent");
                int sfCount = f137.SubFields.Count;
                string msgCount = $"The number of Subfields present ({sfCount}) must equal the value of {fNomTitle}{(fNomString == string.Empty ? ", but the value is not specified" : $" ({(fNomString)})")}.";

                // Without a usable NOM value, the result is Error whatever the count. For example,
                // NOM 3 with 3 subfields gives Ok, and with 4 gives Error.
                eResult result = !fNomHasValue ? eResult.Error : (sfCount == fNomValue ? eResult.Ok : eResult.Error);

                f137.Results.Add(new Result(eLevel.L2, testName, result, msgCount));
            }

            if (f138 != null)
            {
                string testName = f138.TestNameFormat("SubfieldCount-Dependent");

                int sfCount = f138.SubFields.Count;

                string msgCount = $"The number of Subfields present ({sfCount}) must be greater than or equal to 2 and less than or equal to 8*NOM + 1. The value of {fNomTitle} is{(fNomString == string.Empty ? " not specified" : $" ({(fNomString)})")}.";

                // For example, NOM = 2 allows 2 to 17 subfields. A missing NOM again gives Error.
                eResult result = !fNomHasValue ? eResult.Error : (sfCount >= 2 && sfCount <= (8 * fNomValue) + 1) ? eResult.Ok : eResult.Error;
                f138.Results.Add(new Result(eLevel.L2, testName, result, msgCount));

                // The loop starts at index 1, so the first subfield of 9.138 never gets the item
                // comparisons with NOM.
                for (int i = 1; i < f138.SubFields.Count; i++)
				{
                    SubField sf = f138.SubFields[i];
                    InformationItem indexCount = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 0);
                    InformationItem radialLengthCount = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 1);

                    // Missing items are skipped, so a short subfield produces fewer results rather
                    // than an exception.
                    if (indexCount != null)
					{
                        string indexCountTestname = indexCount.TestNameFormat("Value-Dependent");
                        CondVcValueCompare condIndCount = new CondVcValueCompare(indexCount, nom, compareType, equalPasses);
                        indexCount.Results.Add(ConditionalTests.TestConditional(indexCountTestname, condIndCount));
                    }

                    if (radialLengthCount != null)
                    {
                        string radialLengthCountTestname = radialLengthCount.TestNameFormat("Value-Dependent");
                        CondVcValueCompare condRadLenCount = new CondVcValueCompare(radialLengthCount, nom, compareType, equalPasses);
                        radialLengthCount.Results.Add(ConditionalTests.TestConditional(radialLengthCountTestname, condRadLenCount));
                    }
                }

            }
        }

        /// <summary>
        /// Adds the standard test for Field 9.308 field present and related fields
        /// </summary>
        protected void AddTestValueFlds08_13_Dependent()
        {
            // In this method the locals f08 to f13 hold fields 9.308 to 9.313, not the
            // low-numbered fields with the same digits.
            TraditionalField f08 = GetFirstOccurrenceByNumber<TraditionalField>(308);
            TraditionalField f09 = GetFirstOccurrenceByNumber<TraditionalField>(309);
            TraditionalField f10 = GetFirstOccurrenceByNumber<TraditionalField>(310);
            TraditionalField f11 = GetFirstOccurrenceByNumber<TraditionalField>(311);
            TraditionalField f12 = GetFirstOccurrenceByNumber<TraditionalField>(312);
            TraditionalField f13 = GetFirstOccurrenceByNumber<TraditionalField>(313);

            TraditionalField f00 = GetFirstOccurrenceByNumber<TraditionalField>(300);
            // EHI limits subfield counts and EWI limits per-subfield character lengths. Both come
            // from 9.300 subfield 0.
            InformationItem ewi = SubFieldUtilities.GetInformationItemAt<InformationItem>(f00, 0, 0);
            InformationItem ehi = SubFieldUtilities.GetInformationItemAt<InformationItem>(f00, 0, 1);
            string fNomTitle = ehi == null ? "9.300-EHI" : ehi.TestTitle;
            string fNomTitle2 = ewi == null ? "9.300-EWI" : ewi.TestTitle;
            string fNomString = ehi == null ? string.Empty : ehi.GetValueString();
            string fnomString2 = ewi == null ? string.Empty : ewi.GetValueString();

            uint fNomValue = 0;
            bool fNomHasValue = ehi == null ? false : ehi.GetValueUint(out fNomValue);

            uint fNomValue2 = 0;
            bool fNomHasValue2 = ewi == null ? false : ewi.GetValueUint(out fNomValue2);

            // The 9.309 item read as GSZ is the divisor for both 9.308 checks.
            InformationItem rdfs = SubFieldUtilities.GetInformationItemAt<InformationItem>(f09, 0, 0);
            string sysFing = rdfs == null ? "9.309-GSZ" : rdfs.TestTitle;
            string sysFingString = rdfs == null ? string.Empty : rdfs.GetValueString();

            uint gsz = 0;
            bool gszHasValue = rdfs == null ? false : rdfs.GetValueUint(out gsz);

            // The 9.309 RDF item is compared with "UNC" to decide whether the 9.308 length check
            // applies.
            InformationItem rdvf = SubFieldUtilities.GetInformationItemAt<InformationItem>(f09, 0, 1);
            string fNomTitle3 = rdvf == null ? "9.309-RDF" : rdvf.TestTitle;
            string fNomString3 = rdvf == null ? string.Empty : rdvf.GetValueString();
            Info_09_309_RDF_2011 f9309Rdf = new Info_09_309_RDF_2011();

            InformationItem rdfs2 = SubFieldUtilities.GetInformationItemAt<InformationItem>(f11, 0, 1);
            string fNomTitle4 = rdfs2 == null ? "9.311-RDF" : rdfs2.TestTitle;
            string fNomString4 = rdfs2 == null ? string.Empty : rdfs2.GetValueString();
            Info_09_311_RDF_2011 f9311Rdf = new Info_09_311_RDF_2011();

            // SFQ from 9.311 plays the role for 9.310 that GSZ plays for 9.308.
            InformationItem rdbf = SubFieldUtilities.GetInformationItemAt<InformationItem>(f11, 0, 0);
            string fNomTitle5 = rdbf == null ? "9.311-SFQ" : rdbf.TestTitle;
            string fNomString5 = rdbf == null ? string.Empty : rdbf.GetValueString();
            uint rdbfVal = 0;
            bool rdbfHasValue = rdbf == null ? false : rdbf.GetValueUint(out rdbfVal);

            // FWS from 9.313 is the divisor for both 9.312 checks.
            InformationItem rwss = SubFieldUtilities.GetInformationItemAt<InformationItem>(f13, 0, 0);
            string fNomTitle6 = rwss == null ? "9.313-FWS" : rwss.TestTitle;
            string fNomString6 = rwss == null ? string.Empty : rwss.GetValueString();
            uint rwssVal = 0;
            bool rwssHasValue = rwss == null ? false : rwss.GetValueUint(out rwssVal);
                        
                
            if (f08 != null)
            {
                // RQM
                string testName = f08.TestNameFormat("SubfieldCount-Dependent");
                int sfCount = f08.SubFields.Count;
				string msgCount;
				msgCount = $"The number of Subfields present ({sfCount}) must be less than or equal to EHI/GSZ rounded up. The value of {fNomTitle} is {(fNomString == string.Empty ? "not specified" : ($"({(fNomString)})"))}, and the value of {sysFing} is {(sysFingString == string.Empty ? "not specified" : ($"({(sysFingString)})"))}.";
                // When EHI or GSZ is missing the result is Ok. Example: EHI 500 and GSZ 64 give
                // ceil(7.81) = 8, so up to 8 subfields pass. A zero GSZ gives positive infinity
                // for a non-zero EHI, so any count passes.
                eResult result = !fNomHasValue || !gszHasValue ? eResult.Ok : (sfCount <= Math.Ceiling((double)fNomValue / (double)gsz) ? eResult.Ok : eResult.Error);
                f08.Results.Add(new Result(eLevel.L2, testName, result, msgCount));
            
                // RQM Bits
                testName = f08.TestNameFormat("CharCount-Dependent");
                // The condition is tied to the 9.309 RDF item and is evaluated once for all
                // subfields.
                CondValueTest condFpOnly = new CondValueTest(new Equals("UNC"), rdvf, f9309Rdf.RecordType, f9309Rdf.FieldNumber, f9309Rdf.Mnemonic, false);
                bool fp = condFpOnly.Status;
                foreach (SubField sf in f08.SubFields)
                {
                    // Each subfield is cast to ValueSubField to read its string; any other
                    // subfield type throws InvalidCastException here.
                    int ehalf = ((ValueSubField)sf).GetValueString().Length;
                    // The result is Error only when RDF equals "UNC", EWI and GSZ both have
                    // values, and the length differs. Example: EWI 400 and GSZ 64 need ceil(6.25)
                    // = 7 characters.
                    result = fp && fNomHasValue2 && gszHasValue && (ehalf != (int)Math.Ceiling((double)fNomValue2 / (double)gsz)) ? eResult.Error : eResult.Ok;
					msgCount = $"If the value of {fNomTitle3} is UNC, then the character count of {f08.TestTitle} must be equal to {fNomTitle2}/{sysFing} rounded up. The value of {fNomTitle3} is ({(fNomString3 == string.Empty ? "not specified" : ($"({(fNomString3)})"))}), so the condition {(fp ? "applies" : "does not apply")}. The character count of {f08.TestTitle} is {ehalf}, the value of {fNomTitle2} is {(fnomString2 == string.Empty ? "not specified" : ($"({(fnomString2)})"))}, and the value of {sysFing} is {(sysFingString == string.Empty ? "not specified" : ($"({(sysFingString)})"))}.";
					sf.Results.Add(new Result(eLevel.L2, testName, result, msgCount));
                }

            }
            
            if (f10 != null)
            {
                // RFM
                string testName = f10.TestNameFormat("SubfieldCount-Dependent");
                int sfCount = f10.SubFields.Count;
                string msgCount;
                msgCount = $"The number of Subfields present ({sfCount}) must be less than or equal to EHI/SFQ rounded up. The value of {fNomTitle} is {(fNomString == string.Empty ? "not specified" : ($"({(fNomString)})"))}, and the value of {fNomTitle5} is {(fNomString5 == string.Empty ? "not specified" : ($"({(fNomString5)})"))}.";
				// Same rule as 9.308, using SFQ as the divisor. A missing EHI or SFQ gives Ok.
				eResult result = fNomHasValue && rdbfHasValue ? (sfCount <= Math.Ceiling((double)fNomValue / (double)rdbfVal) ? eResult.Ok : eResult.Error) : eResult.Ok;
                f10.Results.Add(new Result(eLevel.L2, testName, result, msgCount));
                
                // RFM Bits
                testName = f10.TestNameFormat("CharCount-Dependent");
                // 9.310's length check depends on the 9.311 RDF item rather than the 9.309 one.
                CondValueTest condPalmOnly = new CondValueTest(new Equals("UNC"), rdfs2, f9311Rdf.RecordType, f9311Rdf.FieldNumber, f9311Rdf.Mnemonic, false);
                bool palm = condPalmOnly.Status;
                foreach (SubField sf in f10.SubFields)
                {
                    int ehalf = ((ValueSubField)sf).GetValueString().Length;
                    // The expected length is doubled here. Example: EWI 400 and SFQ 64 give 2 * 7
                    // = 14 characters.
                    result = palm && fNomHasValue2 && rdbfHasValue && (ehalf != 2 * (int)Math.Ceiling((double)fNomValue2 / (double)rdbfVal)) ? eResult.Error : eResult.Ok;
					msgCount = $"If the value of {fNomTitle4} is UNC, then the character count of {f10.TestTitle} must be equal to 2 times the value of {fNomTitle2}/{fNomTitle5} after rounding up. The value of {fNomTitle4} is ({(fNomString4 == string.Empty ? "not specified" : ($"({(fNomString4)})"))}), so the condition {(palm ? "applies" : "does not apply")}. The character count of {f10.TestTitle} is {ehalf}, the value of {fNomTitle2} is {(fnomString2 == string.Empty ? "not specified" : ($"({(fnomString2)})"))}, and the value of {fNomTitle5} is {(fNomString5 == string.Empty ? "not specified" : ($"({(fNomString5)})"))}.";
					sf.Results.Add(new Result(eLevel.L2, testName, result, msgCount));
                }
            }

            if (f12 != null)
            {
                // RWM Count
                string testName = f12.TestNameFormat("SubfieldCount-Dependent");

                int sfCount = f12.SubFields.Count;

                string msgCount = $"The number of Subfields present ({sfCount}) must be less than or equal to EHI/FWS rounded up. The value of {fNomTitle} is {(fNomString == string.Empty ? "not specified" : ($"({(fNomString)})"))}, and the value of {fNomTitle6} is {(fNomString6 == string.Empty ? "not specified" : ($"({(fNomString6)})"))}.";
                // Unlike the 9.308 and 9.310 count checks, a missing EHI or FWS makes this result
                // Error rather than Ok.
                eResult result = fNomHasValue && rwssHasValue ? (sfCount <= Math.Ceiling((double)fNomValue / (double)rwssVal) ? eResult.Ok : eResult.Error) : eResult.Error;
                f12.Results.Add(new Result(eLevel.L2, testName, result, msgCount));
               
                // RWM Bits
                testName = f12.TestNameFormat("CharCount-Dependent");

                // No RDF condition applies, so every 9.312 subfield is length-checked whenever EWI
                // and FWS have values.
                foreach (SubField sf in f12.SubFields)
                {
                    int ehalf = ((ValueSubField)sf).GetValueString().Length;
                    // Example: EWI 400 and FWS 50 give 2 * 8 = 16 characters. Any other length is
                    // reported as Error on that subfield.
                    result = fNomHasValue2 && rwssHasValue && (ehalf != 2 * (int)Math.Ceiling((double)fNomValue2 / (double)rwssVal)) ? eResult.Error : eResult.Ok;
					msgCount = $"The character count of {f12.TestTitle} must be equal to 2 times the value of {fNomTitle2}/{fNomTitle6} after rounding up. The character count of {f12.TestTitle} is {ehalf}, the value of {fNomTitle2} is {(fnomString2 == string.Empty ? "not specified" : ($"({(fnomString2)})"))}, and the value of {fNomTitle6} is {(fNomString6 == string.Empty ? "not specified" : ($"({(fNomString6)})"))}.";
					sf.Results.Add(new Result(eLevel.L2, testName, result, msgCount));
                }
                
            }
        }
    }
}
