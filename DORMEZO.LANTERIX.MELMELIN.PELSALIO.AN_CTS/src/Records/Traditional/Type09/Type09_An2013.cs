/*
 * Holds record type 9 ("Minutiae data") and checks it in two stages. Refine runs once per parsed
 * field. It replaces a generic TaggedField with a class chosen by field number, or with an
 * InvalidFormat that records why no class applies. Test runs after the fields are in place: it
 * first runs the base checks, then adds record-level checks that look up fields with
 * GetFirstOccurrenceByNumber. Those checks cover field occurrence per block, a code conditional
 * between fields 302 and 342, and bounds for field 380 taken from fields 128 and 129. Each check
 * adds its results to Results or to the Results of the item it tests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.INCITS378;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.OtherFeatureSets;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09
{
    // XmlSerializer can only write or read a TaggedField subtype that it has been told about. This
    // list names the field classes and value descriptors that Refine can produce, plus the generic
    // wrappers. A class added to Refine but not listed here makes serialization of the record
    // throw an InvalidOperationException for the unknown type.
    [XmlInclude(typeof(Info_09_003_IMP_2011))]
    [XmlInclude(typeof(Field_09_316_FQM_An2011))]
    [XmlInclude(typeof(Field_09_317_PGS_An2013))]
    [XmlInclude(typeof(Info_09_314_TRV_2011))]
    [XmlInclude(typeof(Info_09_315_PLR_2011))]
    [XmlInclude(typeof(Field_09_312_RWM_An2013))]
    [XmlInclude(typeof(Info_XX_001_LEN_2013))]
    [XmlInclude(typeof(Info_XX_002_IDC_2011))]
    [XmlInclude(typeof(InvalidFormat))]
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
    [XmlInclude(typeof(Field_09_137_FMD_An2013))]
    [XmlInclude(typeof(Field_09_138_RCI_An2013))]
    [XmlInclude(typeof(Field_09_139_CIN_An2013))]
    [XmlInclude(typeof(Field_09_140_DIN_An2013))]
    [XmlInclude(typeof(Field_09_141_ADA_An2011))]
    [XmlInclude(typeof(Field_09_142_150))]
    [XmlInclude(typeof(Field_09_151_175))]
    [XmlInclude(typeof(Info_09_176_OOD_2011))]
    [XmlInclude(typeof(Field_09_177_PAG_An2011))]
    [XmlInclude(typeof(Field_09_178_SOD_An2011))]
    [XmlInclude(typeof(Info_09_179_DTX_2011))]
    [XmlInclude(typeof(Field_09_180_225))]
    [XmlInclude(typeof(Field_09_300_ROI_An2013))]
    [XmlInclude(typeof(Field_09_301_ORT_An2011))]
    [XmlInclude(typeof(Field_09_302_FPP_An2013))]
    [XmlInclude(typeof(Field_09_303_FSP_An2011))]
    [XmlInclude(typeof(Field_09_307_PAT_An2011))]
    [XmlInclude(typeof(Field_09_308_RQM_An2013))]
    [XmlInclude(typeof(Field_09_309_RQF_An2011))]
    [XmlInclude(typeof(Field_09_310_RFM_An2013))]
    [XmlInclude(typeof(Field_09_311_RFF_An2011))]
    [XmlInclude(typeof(Field_09_313_RWF_An2011))]
    [XmlInclude(typeof(Info_09_004_FMT_2011))]
    [XmlInclude(typeof(Field_09_320_COR_An2011))]
    [XmlInclude(typeof(Field_09_321_DEL_An2013))]
    [XmlInclude(typeof(Field_09_322_CDR_An2013))]
    [XmlInclude(typeof(Field_09_323_CPR_An2013))]
    [XmlInclude(typeof(Field_09_324_DIS_An2011))]
    [XmlInclude(typeof(Info_09_325_NCOR_2011))]
    [XmlInclude(typeof(Info_09_326_NDEL_2011))]
    [XmlInclude(typeof(Info_09_327_NDIS_2011))]
    [XmlInclude(typeof(Field_09_331_MIN_An2011))]
    [XmlInclude(typeof(Info_09_332_MRA_2011))]
    [XmlInclude(typeof(Field_09_333_MRC_An2013))]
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
    [XmlInclude(typeof(Field_09_352_LPM_An2013))]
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
    [XmlInclude(typeof(Field_09_373_RPS_An2013))]
    [XmlInclude(typeof(Field_09_380_TPL_An2013))]
    [XmlInclude(typeof(Field_09_381_FCC_An2013))]
    [XmlInclude(typeof(Field_09_901_ULA_An2011))]
    [XmlInclude(typeof(Field_XX_902_ANN_An2013))]
    [XmlInclude(typeof(Field_XX_903_An2011))]
    [XmlInclude(typeof(Field_XX_904_An2011))]
    [XmlInclude(typeof(Reserved))]
    [XmlInclude(typeof(LegacyValueField))]
    [XmlInclude(typeof(ValueTaggedField))]
    [XmlInclude(typeof(UserDefinedTaggedField))]
    public class Type09_An2013 : Type09
    {
        // The parameterless constructor sets the record's description and its type number 9.
        // Refine uses that number when it builds field 1, and the 342 presence condition in the
        // conditional test uses it too.
        public Type09_An2013()
            : base()
        {
            this.Description = "Minutiae data";
            this.RecordType = 9;
        }

        // Chains to the parameterless constructor, so Description and RecordType are already set
        // before the raw bytes go into Data.
        public Type09_An2013(Byte[] input)
            : this()
        {
            this.Data = input;
        }

        // Returns the field-specific replacement for a parsed field, or an InvalidFormat when the
        // field's record type or number has no definition here. The chain covers every number from
        // 1 to 999 with no gap. Ranges marked reserved in the standard become Reserved rather than
        // staying undefined, so only numbers outside 1–999 leave Result null.
        public override TaggedField Refine(TaggedField field)
        {
            // A field that is already invalid goes back unchanged, so it is not wrapped or marked
            // a second time.
            if (field is InvalidFormat)
                return field;

            // Null after the chain means the number matched no branch; the code below treats that
            // as an undefined field number.
            TaggedField Result = null;
            // Fields 1–4 and the single-value info fields are wrapped in ValueTaggedField with a
            // descriptor object. Field 1's descriptor receives this record's RecordType; field 2's
            // receives the literal 9. Structured fields get their own class built from the raw
            // field. Blocks such as 13–30 or 180–225 share one class for the whole range.
            if (field.FieldNumber == 1)
                Result = new ValueTaggedField(field, new Info_XX_001_LEN_2013(RecordType));
            else if (field.FieldNumber == 2)
                Result = new ValueTaggedField(field, new Info_XX_002_IDC_2011(9));
            else if (field.FieldNumber == 3)
                Result = new ValueTaggedField(field, new Info_09_003_IMP_2011());
            else if (field.FieldNumber == 4)
                Result = new ValueTaggedField(field, new Info_09_004_FMT_2011());
            else if (field.FieldNumber == 5)
                Result = new Field_09_005_An2007(field);
            else if (field.FieldNumber == 6)
                Result = new Field_09_006_An2007(field);
            else if (field.FieldNumber == 7)
                Result = new Field_09_007_An2007(field);
            else if (field.FieldNumber == 8)
                Result = new Field_09_008_An2007(field);
            else if (field.FieldNumber == 9)
                Result = new Field_09_009_An2007(field);
            else if (field.FieldNumber == 10)            
                Result = new ValueTaggedField(field, new Info_09_010_MIN_2007());            
            else if (field.FieldNumber == 11)            
                Result = new ValueTaggedField(field, new Info_09_011_RDG_2007());
            else if (field.FieldNumber == 12)
                Result = new Field_09_012_An2007(field);
            else if (field.FieldNumber >= 13 && field.FieldNumber <= 30)
                Result = new Field_09_013_030(field);
            else if (field.FieldNumber >= 31 && field.FieldNumber <= 55)
                Result = new Field_09_031_055(field);
            else if (field.FieldNumber >= 56 && field.FieldNumber <= 70)
                Result = new Field_09_056_070(field);
            else if (field.FieldNumber >= 71 && field.FieldNumber <= 99)
                Result = new Field_09_071_099(field);
            else if (field.FieldNumber >= 100 && field.FieldNumber <= 125)
                Result = new Field_09_100_125(field);
            else if (field.FieldNumber == 126)
                Result = new Field_09_126_CBI_An2011(field);
            else if (field.FieldNumber == 127)
                Result = new Field_09_127_CEI_An2011(field);
            else if (field.FieldNumber == 128)
                Result = new ValueTaggedField(field, new Info_09_128_HLL_2011());
            else if (field.FieldNumber == 129)
                Result = new ValueTaggedField(field, new Info_09_129_VLL_2011());
            else if (field.FieldNumber == 130)
                Result = new ValueTaggedField(field, new Info_09_130_SLC_2011());
            else if (field.FieldNumber == 131)
                Result = new ValueTaggedField(field, new Info_09_131_THPS_2011());
            else if (field.FieldNumber == 132)
                Result = new ValueTaggedField(field, new Info_09_132_TVPS_2011());            
            else if (field.FieldNumber == 133)            
                Result = new ValueTaggedField(field, new Info_09_133_FVW_2011());
            else if (field.FieldNumber == 134)
                Result = new ValueTaggedField(field, new Info_09_134_FGP_2011());
            else if (field.FieldNumber == 135)
                Result = new Field_09_135_FQD_An2011(field);
            else if (field.FieldNumber == 136)
                Result = new ValueTaggedField(field, new Info_09_136_NOM_2011());
            else if (field.FieldNumber == 137)
                Result = new Field_09_137_FMD_An2013(field);
            else if (field.FieldNumber == 138)
                Result = new Field_09_138_RCI_An2013(field);
            else if (field.FieldNumber == 139)
                Result = new Field_09_139_CIN_An2013(field);
            else if (field.FieldNumber == 140)
                Result = new Field_09_140_DIN_An2013(field);
            else if (field.FieldNumber == 141)
                Result = new Field_09_141_ADA_An2011(field);
            else if (field.FieldNumber >= 142 && field.FieldNumber <= 150)
                Result = new Field_09_142_150(field);
            else if (field.FieldNumber >= 151 && field.FieldNumber <= 175)
                Result = new Field_09_151_175(field);
            else if (field.FieldNumber == 176)
                Result = new ValueTaggedField(field, new Info_09_176_OOD_2011());
            else if (field.FieldNumber == 177)
                Result = new Field_09_177_PAG_An2011(field);
            else if (field.FieldNumber == 178)
                Result = new Field_09_178_SOD_An2011(field);
            else if (field.FieldNumber == 179)
                Result = new ValueTaggedField(field, new Info_09_179_DTX_2011());
            else if (field.FieldNumber >= 180 && field.FieldNumber <= 225)
                Result = new Field_09_180_225(field);
            else if (field.FieldNumber >= 226 && field.FieldNumber <= 299)
                Result = new Reserved(field);
            else if (field.FieldNumber == 300)
                Result = new Field_09_300_ROI_An2013(field);
            else if (field.FieldNumber == 301)
                Result = new Field_09_301_ORT_An2011(field);
            else if (field.FieldNumber == 302)
                Result = new Field_09_302_FPP_An2013(field);
            else if (field.FieldNumber == 303)
                Result = new Field_09_303_FSP_An2011(field);
            else if (field.FieldNumber >= 304 && field.FieldNumber <= 306)
                Result = new Reserved(field);
            else if (field.FieldNumber == 307)
                Result = new Field_09_307_PAT_An2011(field);
            else if (field.FieldNumber == 308)
                Result = new Field_09_308_RQM_An2013(field);
            else if (field.FieldNumber == 309)
                Result = new Field_09_309_RQF_An2011(field);
            else if (field.FieldNumber == 310)
                Result = new Field_09_310_RFM_An2013(field);
            else if (field.FieldNumber == 311)
                Result = new Field_09_311_RFF_An2011(field);
            else if (field.FieldNumber == 312)
                Result = new Field_09_312_RWM_An2013(field);
            else if (field.FieldNumber == 313)
                Result = new Field_09_313_RWF_An2011(field);
            else if (field.FieldNumber == 314)
                Result = new ValueTaggedField(field, new Info_09_314_TRV_2011());
            else if (field.FieldNumber == 315)
                Result = new ValueTaggedField(field, new Info_09_315_PLR_2011());
            else if (field.FieldNumber == 316)
                Result = new Field_09_316_FQM_An2011(field);
            else if (field.FieldNumber == 317)
                Result = new Field_09_317_PGS_An2013(field);
            else if (field.FieldNumber == 318 || field.FieldNumber == 319)
                Result = new Reserved(field);
            else if (field.FieldNumber == 320)
                Result = new Field_09_320_COR_An2011(field);
            else if (field.FieldNumber == 321)
                Result = new Field_09_321_DEL_An2013(field);
            else if (field.FieldNumber == 322)
                Result = new Field_09_322_CDR_An2013(field);
            else if (field.FieldNumber == 323)
                Result = new Field_09_323_CPR_An2013(field);
            else if (field.FieldNumber == 324)
                Result = new Field_09_324_DIS_An2011(field);
            else if (field.FieldNumber == 325)
                Result = new ValueTaggedField(field, new Info_09_325_NCOR_2011());
            else if (field.FieldNumber == 326)
                Result = new ValueTaggedField(field, new Info_09_326_NDEL_2011());
            else if (field.FieldNumber == 327)
                Result = new ValueTaggedField(field, new Info_09_327_NDIS_2011());
            else if (field.FieldNumber >= 328 && field.FieldNumber <= 330)
                Result = new Reserved(field);
            else if (field.FieldNumber == 331)
                Result = new Field_09_331_MIN_An2011(field);
            else if (field.FieldNumber == 332)
                Result = new ValueTaggedField(field, new Info_09_332_MRA_2011());
            else if (field.FieldNumber == 333)
                Result = new Field_09_333_MRC_An2013(field);
            else if (field.FieldNumber == 334)
                Result = new ValueTaggedField(field, new Info_09_334_NMIN_2011());
            else if (field.FieldNumber == 335)
                Result = new Field_09_335_RCC_An2011(field);
            else if (field.FieldNumber >= 336 && field.FieldNumber <= 339)
                Result = new Reserved(field);
            else if (field.FieldNumber == 340)
                Result = new Field_09_340_DOT_An2011(field);
            else if (field.FieldNumber == 341)
                Result = new Field_09_341_INR_An2011(field);
            else if (field.FieldNumber == 342)
                Result = new Field_09_342_CLD_An2011(field);
            else if (field.FieldNumber == 343)
                Result = new Field_09_343_REF_An2011(field);
            else if (field.FieldNumber == 344)
                Result = new ValueTaggedField(field, new Info_09_344_NPOR_2011());
            else if (field.FieldNumber == 345)
                Result = new Field_09_345_POR_An2011(field);
            else if (field.FieldNumber == 346)
                Result = new ValueTaggedField(field, new Info_09_346_NDOT_2011());
            else if (field.FieldNumber == 347)
                Result = new ValueTaggedField(field, new Info_09_347_NINR_2011());
            else if (field.FieldNumber == 348)
                Result = new ValueTaggedField(field, new Info_09_348_NCLD_2011());
            else if (field.FieldNumber == 349)
                Result = new ValueTaggedField(field, new Info_09_349_NREF_2011());
            else if (field.FieldNumber == 350)
                Result = new Field_09_350_MDF_An2011(field);
            else if (field.FieldNumber == 351)
                Result = new ValueTaggedField(field, new Info_09_351_COM_2011());
            else if (field.FieldNumber == 352)
                Result = new Field_09_352_LPM_An2013(field);
            else if (field.FieldNumber == 353)
                Result = new Field_09_353_EAA_An2011(field);
            else if (field.FieldNumber == 354)
                Result = new Field_09_354_EOF_An2011(field);
            else if (field.FieldNumber == 355)
                Result = new Field_09_355_LSB_An2011(field);
            else if (field.FieldNumber == 356)
                Result = new Field_09_356_LMT_An2011(field);
            else if (field.FieldNumber == 357)
                Result = new Field_09_357_LQI_An2011(field);
            else if (field.FieldNumber == 358 || field.FieldNumber == 359)
                Result = new Reserved(field);
            else if (field.FieldNumber == 360)
                Result = new Field_09_360_AOC_An2011(field);
            else if (field.FieldNumber == 361)
                Result = new Field_09_361_CPF_An2011(field);
            else if (field.FieldNumber == 362)
                Result = new Field_09_362_ECD_An2011(field);
            else if (field.FieldNumber == 363)
                Result = new Field_09_363_RRC_An2011(field);
            else if (field.FieldNumber >= 364 && field.FieldNumber <= 371)
                Result = new Reserved(field);
            else if (field.FieldNumber == 372)
                Result = new ValueTaggedField(field, new Info_09_372_SIM_2011());
            else if (field.FieldNumber == 373)
                Result = new Field_09_373_RPS_An2013(field);
            else if (field.FieldNumber >= 374 && field.FieldNumber <= 379)
                Result = new Reserved(field);
            else if (field.FieldNumber == 380)
                Result = new Field_09_380_TPL_An2013(field);
            else if (field.FieldNumber == 381)
                Result = new Field_09_381_FCC_An2013(field);
            else if (field.FieldNumber >= 382 && field.FieldNumber <= 399)
                Result = new Reserved(field);
            else if (field.FieldNumber >= 400 && field.FieldNumber <= 900)
                Result = new Reserved(field);
            else if (field.FieldNumber == 901)
                Result = new Field_09_901_ULA_An2011(field);
            else if (field.FieldNumber == 902)
                Result = new Field_XX_902_ANN_An2013(field);
            else if (field.FieldNumber == 903)
                Result = new Field_XX_903_An2011(field);
            else if (field.FieldNumber == 904)
                Result = new Field_XX_904_An2011(field);
            else if (field.FieldNumber >= 905 && field.FieldNumber <= 999)
                Result = new Reserved(field);

            // The record-type check is separate from the number lookup. A field tagged with
            // another record type is rejected even if its number matched a branch above.
            bool valid = field.RecordType == 9;
            // A field is returned refined only when both checks pass; otherwise the matched Result
            // is discarded.
            if (Result != null && valid)
                return Result;

            // The InvalidFormat wraps the original field, not Result, and it collects every
            // failing reason. For example, a field numbered 1200 that belongs to record type 10
            // gets both RecordTypeUndefined and FieldNumberUndefined.
            InvalidFormat i = new InvalidFormat(field);
            // Set when the field's RecordType is not 9, whatever its number.
            if (!valid)
                i.InvalidTypes.Add(Enumerations.eInvalidType.RecordTypeUndefined);
            // Set only for numbers outside 1–999, since every number inside that range reaches
            // some branch.
            if (Result == null)
                i.InvalidTypes.Add(Enumerations.eInvalidType.FieldNumberUndefined);

            // Every path ends with a non-null field: the input itself, a refined field, or this
            // InvalidFormat.
            return i;

        }

        // Adds record-level checks on top of the base record tests. It relies on the fields
        // already having been refined, because the helpers below look fields up by number and read
        // their items.
        public override void Test()
        {
            // Runs the inherited checks first, so the results added below come after the base
            // results in order.
            base.Test();
            // Checks field 335 ("RCC") against field 333 ("MRC") through the shared record-level
            // tester. The two boolean flags pass straight through to that tester.
            TraditionalCts.RecordLevelTester.AddTestConditionalFieldPresent(this, 335, "RCC", 333, "MRC", false, true);
            // Adds the combined code test between fields 302 and 342.
            AddTest_9_342_TPD_Conditional();
            // Adds the bound checks for field 380's values against fields 128 and 129; it adds
            // nothing when field 380 is absent.
            AddTest_9_380_TPL_Dependent();
        }

        // Runs the occurrence checks once for the whole record, then once for each optional
        // feature block. A block is checked only when at least one of its field numbers is
        // present, so a record that leaves a block out entirely gets no complaints about that
        // block's fields.
        protected override void FieldOccurrencesAndMandatoryFields()
        {
            // The ranges here mirror those in Refine: 1–4 and 901–904 are handled separately, 5–12
            // are passed in the universal slot, and 226–299, 400–900 and 905–999 are the reserved
            // ranges passed in the third slot.
            List<uint> Type_Fields = ListUtilities.GetListFromRange(1, 4);
            // Field numbers 901–904 go in the second list argument.
            List<uint> PELSALIO_Fields = ListUtilities.GetListFromRange(901, 904);
            List<uint> Universal_Fields = ListUtilities.GetListFromRange(5, 12);
            // These three reserved ranges are merged into one list so they fill a single argument
            // of the detailed check.
            List<uint> ZeroOccurance1Fields = ListUtilities.GetListFromRange(226, 299);
            ZeroOccurance1Fields.AddRange(ListUtilities.GetListFromRange(400, 900));
            ZeroOccurance1Fields.AddRange(ListUtilities.GetListFromRange(905, 999));

            ((RecordLevelTests_An2013)TraditionalCts.RecordLevelTester).FieldOccurrencesDetailed(
                this, Type_Fields, PELSALIO_Fields, ZeroOccurance1Fields, null, Universal_Fields, null, "");
            
            // The first 378-block list is 126–137 and the second is 138–141. The detailed call
            // receives them as separate arguments, so the two sets can be treated differently. The
            // cast to RecordLevelTests_An2013 throws an InvalidCastException if the tester in
            // place is a different class.
            List<uint> INCITS378_Fields = ListUtilities.GetListFromRange(126, 137);
            List<uint> INCITS378_Fields_N = ListUtilities.GetListFromRange(138, 141);
            // The combined list is used only to decide whether the block is present; the detailed
            // call still receives the two lists separately.
            List<uint> INCITS378_Fields_All = new List<uint>();
            INCITS378_Fields_All.AddRange(INCITS378_Fields);
            INCITS378_Fields_All.AddRange(INCITS378_Fields_N);
            // If none of 126–141 occurs, the block check is skipped entirely.
            if (TraditionalCts.RecordLevelTester.AnyFieldPresent(this, INCITS378_Fields_All))
                ((RecordLevelTests_An2013)TraditionalCts.RecordLevelTester).FieldOccurrencesDetailed(
                    this, INCITS378_Fields, INCITS378_Fields_N, null, null, null, null, "INCITS 378 Block");

            // Other feature sets: 176, 177 and 179 fill the first list and 178 fills the second.
            List<uint> OthF_Fields = new List<uint> { 176, 177, 179 };
            List<uint> OthF_Fields_N = new List<uint> { 178 };
            // The range 180–225 is only in the trigger list. A field such as 190 therefore
            // switches on the block check, but 180–225 are not passed to the detailed check
            // themselves.
            List<uint> OthF_Fields_All = ListUtilities.GetListFromRange(180, 225);
            OthF_Fields_All.AddRange(OthF_Fields);
            OthF_Fields_All.AddRange(OthF_Fields_N);
            if (TraditionalCts.RecordLevelTester.AnyFieldPresent(this, OthF_Fields_All))
                ((RecordLevelTests_An2013)TraditionalCts.RecordLevelTester).FieldOccurrencesDetailed(
                    this, OthF_Fields, OthF_Fields_N, null, null, null, null, "Other Feature Sets Block");

            // EFS block: 300 and 302 fill the first list, and the remaining defined EFS numbers
            // fill the second.
            List<uint> EFS_Fields = new List<uint> { 300, 302 };
            List<uint> EFS_Fields_N = new List<uint> { 301, 303 };
            // These ranges and the four single numbers match the EFS branches of Refine that build
            // a field class.
            EFS_Fields_N.AddRange(ListUtilities.GetListFromRange(307, 317));
            EFS_Fields_N.AddRange(ListUtilities.GetListFromRange(320, 327));
            EFS_Fields_N.AddRange(ListUtilities.GetListFromRange(331, 335));
            EFS_Fields_N.AddRange(ListUtilities.GetListFromRange(340, 357));
            EFS_Fields_N.AddRange(ListUtilities.GetListFromRange(360, 363));
            EFS_Fields_N.AddRange(new List<uint> { 372, 373, 380, 381 });
            // The third list holds the reserved numbers inside 300–399, the same numbers that
            // Refine turns into Reserved. They are passed in the slot that the top-level call used
            // for the reserved ranges.
            List<uint> EFS_Fields_Z = new List<uint> { 304, 305, 306 };
            EFS_Fields_Z.AddRange(new List<uint> { 318, 319 });
            EFS_Fields_Z.AddRange(new List<uint> { 328, 329, 330 });
            EFS_Fields_Z.AddRange(new List<uint> { 336, 337, 338, 339 });
            EFS_Fields_Z.AddRange(new List<uint> { 358, 359 });
            EFS_Fields_Z.AddRange(ListUtilities.GetListFromRange(364, 371));
            EFS_Fields_Z.AddRange(ListUtilities.GetListFromRange(374, 379));
            EFS_Fields_Z.AddRange(ListUtilities.GetListFromRange(382, 399));            
            // All three EFS lists are merged to decide presence. A lone reserved number such as
            // 305 is enough to run the EFS block check.
            List<uint> EFS_Fields_All = new List<uint>();
            EFS_Fields_All.AddRange(EFS_Fields);
            EFS_Fields_All.AddRange(EFS_Fields_N);
            EFS_Fields_All.AddRange(EFS_Fields_Z);
            // The block label "EFS Block" is passed as the last argument, as the other two blocks
            // pass theirs.
            if (TraditionalCts.RecordLevelTester.AnyFieldPresent(this, EFS_Fields_All))
                ((RecordLevelTests_An2013)TraditionalCts.RecordLevelTester).FieldOccurrencesDetailed(
                    this, EFS_Fields, EFS_Fields_N, EFS_Fields_Z, null, null, null, "EFS Block");
        }

        // Left empty, so this hook adds no checks for this record.
        protected override void FieldsNotPresent()
        {
            // NA
        }

        // Uses the adjustable form with -1 and false; the shown code gives no meaning for these
        // two arguments.
        protected override void AddTestValueDependentOnHllVll()
        {
            // The override only fixes the arguments; the checks themselves live in the inherited
            // method.
            AddTestValueDependentOnHllVllAdjustable(-1, false);
        }

        // Same pattern, with the single flag set to true.
        protected override void AddTestValueDependentOnEhoEvo()
        {
            AddTestValueDependentOnEhoEvoAdjustable(true);
        }

        // Tests the code in field 342 against the position code in field 302, as one conditional
        // test with one result added to Results under the name "Conditional-FGP-TPD".
        protected void AddTest_9_342_TPD_Conditional()
        {
            // These descriptor objects are passed to the value tests alongside the items, and they
            // describe the values being tested in each test's results.
            Info_09_342_TPD_2011 _09_342 = new Info_09_342_TPD_2011();
            Info_09_302_FGP_2011 _09_302 = new Info_09_302_FGP_2011();

            // Only the first occurrence of 302 and of 342 is examined; later repeats of either
            // field are not checked here.
            TraditionalField fieldContainingIV1 = GetFirstOccurrenceByNumber(302);
            TraditionalField fieldContainingIV2 = GetFirstOccurrenceByNumber(342);

            // Takes the items at index 0 of field 302 and at index 4 of field 342. These are the
            // values that the table tests below compare.
            List<InformationItem> ItemsContainingIV1 = SubFieldUtilities.GetInformationItemsAt(fieldContainingIV1, 0);
            List<InformationItem> ItemsContainingIV2 = SubFieldUtilities.GetInformationItemsAt(fieldContainingIV2, 4);

            // a1 is true when the 302 value appears in the palm / no-finger position table; the
            // two true flags go to MemberOfTable.
            CondValueTest a1 = new CondValueTest(new MemberOfTable<uint>(AnsiPelsalioTables2013.TableFingerPositionCodesPalmNoFinger, true, true), ItemsContainingIV1, _09_302, false, false);
            // b1 uses the single-finger (no thumb) table. It differs from a1 only in the fourth
            // CondValueTest argument, which is true here.
            CondValueTest b1 = new CondValueTest(new MemberOfTable<uint>(AnsiPelsalioTables2013.TableFingerPositionCodesSingleFingerNoThumb, true, true), ItemsContainingIV1, _09_302, true, false);

            // b2 is the presence of field 342 in this record. It is used twice below, once in each
            // branch.
            CondFieldPresent b2 = new CondFieldPresent(this, RecordType, 342, false);

            // a2 and b3 check the 342 item against the palm-only and finger-type-only crease code
            // tables.
            CondValueTest a2 = new CondValueTest(new MemberOfTable<string>(AnsiPelsalioTables2013.TableEfsCodesForPermanentFlexionCreasesPalmOnly, true, true), ItemsContainingIV2, _09_342, false, false);
            CondValueTest b3 = new CondValueTest(new MemberOfTable<string>(AnsiPelsalioTables2013.TableEfsCodesForPermanentFlexionCreasesFingerTypeOnly, true, true), ItemsContainingIV2, _09_342, false, false);

            // The name is built once and shared by the single result that the call below returns.
            string name;
            name = TestNameFormat("Conditional-FGP-TPD");

            // Arguments fill the method's slots in order: A1=a1, B1=b2, C1=a2, A2=b1, B2=b2,
            // C2=b3. So if 302 holds a palm code and 342 is present, 342 must hold a palm-only
            // code. Otherwise, if 302 holds a single-finger code and 342 is present, 342 must hold
            // a finger-type code.
            Results.Add(ConditionalTests.TestIfA1ThenIfB1ThenC1ElseIfA2ThenIfB2ThenC2(name, a1, b2, a2, b1, b2, b3));
        }

        // Compares field 380's coordinates, given in 10 micrometer units, with the image size in
        // fields 128 and 129. It attaches a PASS or WARNING to each coordinate item that has a
        // value, rather than adding a record-level result.
        protected void AddTest_9_380_TPL_Dependent()
        {
            // These descriptors are used only for their TestTitle text in the result messages.
            Info_09_128_HLL_2011 _09_128_HLL_2011 = new Info_09_128_HLL_2011();
            Info_09_129_VLL_2011 _09_129_VLL_2011 = new Info_09_129_VLL_2011();
            Info_09_380_TXA_2013 _09_380_TXA_2013 = new Info_09_380_TXA_2013();
            Info_09_380_TYA_2013 _09_380_TYA_2013 = new Info_09_380_TYA_2013();
            Info_09_380_TXB_2013 _09_380_TXB_2013 = new Info_09_380_TXB_2013();
            Info_09_380_TYB_2013 _09_380_TYB_2013 = new Info_09_380_TYB_2013();

            // Only the first occurrence of 380 is read. Fields 128 and 129 are fetched as
            // ValueTaggedField, so a null here means the field is absent or not of that type.
            TraditionalField t380 = GetFirstOccurrenceByNumber(380);
            ValueTaggedField _128 = GetFirstOccurrenceByNumber<ValueTaggedField>(128);
            ValueTaggedField _129 = GetFirstOccurrenceByNumber<ValueTaggedField>(129);

            // Without field 380 there is nothing to compare, so no results are added at all.
            if (t380 == null)
                return;

            // Field 128's value bounds items 0 and 2 of 380's first subfield. If 128 is missing,
            // those items get no result.
            if (_128 != null)
            {
                uint h;
                // If 128's value does not parse as an unsigned integer, both of its item checks
                // are skipped silently.
                if (_128.GetValueUint(out h))
                {
                    string testName;
                    // The items are read from subfield 0 only, so any later subfields of 380 are
                    // not compared.
                    InformationItem TXA = SubFieldUtilities.GetInformationItemAt(t380, 0, 0);
                    InformationItem TYA = SubFieldUtilities.GetInformationItemAt(t380, 0, 2);
                    // An item that is null or empty gets no result, neither PASS nor WARNING.
                    if (!SubFieldUtilities.InformationItemIsNullOrEmpty(TXA))
                    {
                        testName = TXA.TestNameFormat("Value-Dependent");
                        uint a;
                        if (TXA.GetValueUint(out a))
                        {
                            // The factor equals 500/2540, the conversion quoted in the message.
                            // For example, a=1000 gives 196.85 pixels, which passes when h is 200
                            // and warns when h is 196.
                            double convert = a * 0.1968503937007874;
                            // The comparison is strictly less-than. A converted value equal to h,
                            // for example a=2540 giving 500.00 against h=500, yields WARNING.
                            Library.Enumerations.eResult r = convert < h ? Library.Enumerations.eResult.PASS : Library.Enumerations.eResult.WARNING;
                            TXA.Results.Add(new Result(Library.Enumerations.eLevel.CONFORMANCE, testName, r,
                                String.Format("The value present is ({0}) in 10 micrometer units, which is equal to {3:0.00} pixels at 500ppi ({0} * 500/2540). Is the converted value ({3:0.00}) Less Than the {1} value ({2}) present?",
                                a, _09_128_HLL_2011.TestTitle(), h, convert)));
                        }
                        else
                        {
                            // An item that is not a non-negative integer is reported as WARNING
                            // with a separate message; no conversion is attempted.
                            Library.Enumerations.eResult r = Library.Enumerations.eResult.WARNING;
                            TXA.Results.Add(new Result(Library.Enumerations.eLevel.CONFORMANCE, testName, r,
                                String.Format("The {0} value is not a non-negative Integer.", _09_380_TXA_2013.TestTitle())));
                        }
                    }

                    // Same check for item 2, again bounded by field 128's value h.
                    if (!SubFieldUtilities.InformationItemIsNullOrEmpty(TYA))
                    {
                        testName = TYA.TestNameFormat("Value-Dependent");
                        uint a;
                        if (TYA.GetValueUint(out a))
                        {
                            // Same conversion. For example, a=254 gives 50.00 pixels, which passes
                            // against any h above 50.
                            double convert = a * 0.1968503937007874;
                            Library.Enumerations.eResult r = convert < h ? Library.Enumerations.eResult.PASS : Library.Enumerations.eResult.WARNING;
                            TYA.Results.Add(new Result(Library.Enumerations.eLevel.CONFORMANCE, testName, r,
                                String.Format("The value present is ({0}) in 10 micrometer units, which is equal to {3:0.00} pixels at 500ppi ({0} * 500/2540). Is the converted value ({3:0.00}) Less Than the {1} value ({2}) present?",
                                a, _09_128_HLL_2011.TestTitle(), h, convert)));
                        }
                        else
                        {
                            // A non-numeric item 2 also gets a WARNING.
                            Library.Enumerations.eResult r = Library.Enumerations.eResult.WARNING;
                            TYA.Results.Add(new Result(Library.Enumerations.eLevel.CONFORMANCE, testName, r,
                                String.Format("The {0} value is not a non-negative Integer.", _09_380_TXB_2013.TestTitle())));
                        }
                    }
                }
            }

            // Field 129's value bounds items 1 and 3 of 380's first subfield. The variables reuse
            // the names TXA and TYA but hold those two items.
            if (_129 != null)
            {
                // Here the items are fetched before the 129 value is parsed, but they are used
                // only if that parse succeeds.
                InformationItem TXA = SubFieldUtilities.GetInformationItemAt(t380, 0, 1);
                InformationItem TYA = SubFieldUtilities.GetInformationItemAt(t380, 0, 3);
                uint h;
                // If 129's value is not an unsigned integer, items 1 and 3 get no result.
                if (_129.GetValueUint(out h))
                {
                    string testName;
                    // An empty item 1 is skipped, as in the block for 128.
                    if (!SubFieldUtilities.InformationItemIsNullOrEmpty(TXA))
                    {
                        testName = TXA.TestNameFormat("Value-Dependent");
                        uint a;
                        if (TXA.GetValueUint(out a))
                        {
                            // Same factor. For example, a=5080 converts to 1000.00, which warns
                            // against an h of 1000 because the test needs strictly less.
                            double convert = a * 0.1968503937007874;
                            // PASS only when the converted value is below field 129's value h.
                            Library.Enumerations.eResult r = convert < h ? Library.Enumerations.eResult.PASS : Library.Enumerations.eResult.WARNING;
                            TXA.Results.Add(new Result(Library.Enumerations.eLevel.CONFORMANCE, testName, r,
                                String.Format("The value present is ({0}) in 10 micrometer units, which is equal to {3:0.00} pixels at 500ppi ({0} * 500/2540). Is the converted value ({3:0.00}) Less Than the {1} value ({2}) present?",
                                a, _09_129_VLL_2011.TestTitle(), h, convert)));
                        }
                        else
                        {
                            // A value that is not an integer gives a WARNING; the message uses the
                            // descriptor title given here.
                            Library.Enumerations.eResult r = Library.Enumerations.eResult.WARNING;
                            TXA.Results.Add(new Result(Library.Enumerations.eLevel.CONFORMANCE, testName, r,
                                String.Format("The {0} value is not a non-negative Integer.", _09_380_TYA_2013.TestTitle())));
                        }
                    }

                    // Item 3 is bounded by the same h taken from field 129.
                    if (!SubFieldUtilities.InformationItemIsNullOrEmpty(TYA))
                    {
                        testName = TYA.TestNameFormat("Value-Dependent");
                        uint a;
                        if (TYA.GetValueUint(out a))
                        {
                            // Same conversion and strict comparison as above.
                            double convert = a * 0.1968503937007874;
                            Library.Enumerations.eResult r = convert < h ? Library.Enumerations.eResult.PASS : Library.Enumerations.eResult.WARNING;
                            TYA.Results.Add(new Result(Library.Enumerations.eLevel.CONFORMANCE, testName, r,
                                String.Format("The value present is ({0}) in 10 micrometer units, which is equal to {3:0.00} pixels at 500ppi ({0} * 500/2540). Is the converted value ({3:0.00}) Less Than the {1} value ({2}) present?",
                                a, _09_129_VLL_2011.TestTitle(), h, convert)));
                        }
                        else
                        {
                            // A non-integer item 3 also gets a WARNING rather than a failure.
                            Library.Enumerations.eResult r = Library.Enumerations.eResult.WARNING;
                            TYA.Results.Add(new Result(Library.Enumerations.eLevel.CONFORMANCE, testName, r,
                                String.Format("The {0} value is not a non-negative Integer.", _09_380_TYB_2013.TestTitle())));
                        }
                    }
                }
            }
        }
    }
}
