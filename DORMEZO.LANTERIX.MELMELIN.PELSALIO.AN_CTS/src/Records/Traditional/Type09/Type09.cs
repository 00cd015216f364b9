/*
 * Validates type-9 minutiae records. Refine turns each raw tagged field into a class chosen by its
 * field number, or into an InvalidFormat that lists why the field was rejected, and Test fills the
 * Results collections. Test runs the base tests and then occurrence and mandatory-field checks for
 * the base fields and for the INCITS 378, Other Feature Sets and EFS blocks. Each block is checked
 * only when one of its fields is present. Cross-field tests follow. They read fields through
 * GetFirstOccurrenceByNumber, so only the first occurrence of a number is judged, and they attach
 * results to the record or to the field, subfield or item concerned.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using ListUtilities = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ListUtilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using eLevel = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel;
using eResult = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult;
using RecordLevelTester = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts.RecordLevelTester;
using SubFieldUtilities = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils.SubFieldUtilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09
{
    /// <summary>
    /// Record Specific Information For Type-9 Records
    /// </summary>
    [XmlInclude(typeof(Info_09_326_NDEL_2011))]
    [XmlInclude(typeof(InvalidFormat))]
    [XmlInclude(typeof(Fields.EFS.Field_09_311_RFF_An2011))]
    [XmlInclude(typeof(Info_XX_001_LEN_2011))]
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
    [XmlInclude(typeof(Fields.INCITS378.Field_09_126_CBI_An2011))]
    [XmlInclude(typeof(Fields.INCITS378.Field_09_127_CEI_An2011))]
    [XmlInclude(typeof(Info_09_128_HLL_2011))]
    [XmlInclude(typeof(Info_09_129_VLL_2011))]
    [XmlInclude(typeof(Info_09_130_SLC_2011))]
    [XmlInclude(typeof(Info_09_131_THPS_2011))]
    [XmlInclude(typeof(Info_09_132_TVPS_2011))]
    [XmlInclude(typeof(Info_09_133_FVW_2011))]
    [XmlInclude(typeof(Info_09_134_FGP_2011))]
    [XmlInclude(typeof(Fields.INCITS378.Field_09_135_FQD_An2011))]
    [XmlInclude(typeof(Info_09_136_NOM_2011))]
    [XmlInclude(typeof(Fields.INCITS378.Field_09_137_FMD_An2011))]
    [XmlInclude(typeof(Fields.INCITS378.Field_09_138_RCI_An2011))]
    [XmlInclude(typeof(Fields.INCITS378.Field_09_139_CIN_An2011))]
    [XmlInclude(typeof(Fields.INCITS378.Field_09_140_DIN_An2011))]
    [XmlInclude(typeof(Fields.INCITS378.Field_09_141_ADA_An2011))]
    [XmlInclude(typeof(Fields.INCITS378.Field_09_142_150))]
    [XmlInclude(typeof(Field_09_151_175))]
    [XmlInclude(typeof(Info_09_176_OOD_2011))]
    [XmlInclude(typeof(Fields.OtherFeatureSets.Field_09_177_PAG_An2011))]
    [XmlInclude(typeof(Fields.OtherFeatureSets.Field_09_178_SOD_An2011))]
    [XmlInclude(typeof(Info_09_179_DTX_2011))]
    [XmlInclude(typeof(Field_09_180_225))]
    [XmlInclude(typeof(Fields.EFS.Field_09_300_ROI_An2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_301_ORT_An2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_302_FPP_An2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_303_FSP_An2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_307_PAT_An2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_308_RQM_An2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_309_RQF_An2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_310_RFM_An2011))]
    [XmlInclude(typeof(Info_09_346_NDOT_2011))]
    [XmlInclude(typeof(UserDefinedTaggedField))]
    [XmlInclude(typeof(Fields.EFS.Field_09_313_RWF_An2011))]
    [XmlInclude(typeof(Info_09_314_TRV_2011))]
    [XmlInclude(typeof(Info_09_315_PLR_2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_316_FQM_An2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_317_PGS_An2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_320_COR_An2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_321_DEL_An2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_322_CDR_An2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_323_CPR_An2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_324_DIS_An2011))]
    [XmlInclude(typeof(Info_09_325_NCOR_2011))]
    [XmlInclude(typeof(Info_09_327_NDIS_2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_331_MIN_An2011))]
    [XmlInclude(typeof(Info_09_332_MRA_2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_333_MRC_An2011))]
    [XmlInclude(typeof(Info_09_334_NMIN_2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_335_RCC_An2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_340_DOT_An2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_341_INR_An2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_342_CLD_An2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_343_REF_An2011))]
    [XmlInclude(typeof(Info_09_344_NPOR_2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_345_POR_An2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_312_RWM_An2011))]
    [XmlInclude(typeof(Info_09_347_NINR_2011))]
    [XmlInclude(typeof(Info_09_348_NCLD_2011))]
    [XmlInclude(typeof(Info_09_349_NREF_2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_350_MDF_An2011))]
    [XmlInclude(typeof(Info_09_351_COM_2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_352_LPM_An2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_353_EAA_An2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_354_EOF_An2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_355_LSB_An2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_356_LMT_An2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_357_LQI_An2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_360_AOC_An2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_361_CPF_An2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_362_ECD_An2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_363_RRC_An2011))]
    [XmlInclude(typeof(Info_09_372_SIM_2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_373_RPS_An2011))]
    [XmlInclude(typeof(Fields.EFS.Field_09_901_ULA_An2011))]
    [XmlInclude(typeof(Field_XX_902_ANN_An2011))]
    [XmlInclude(typeof(Field_XX_903_An2011))]
    [XmlInclude(typeof(Field_XX_904_An2011))]
    [XmlInclude(typeof(Reserved))]
    [XmlInclude(typeof(LegacyValueField))]
    [XmlInclude(typeof(ValueTaggedField))]
    public class Type09 : TaggedRecord
    {
        // Used as the value of RecordType and as the record type that Refine demands of a field
        // before returning its refined class. The conditional tests also pass it to
        // CondFieldPresent, so they look up fields of this record type.
        public const int RecordTypeNumber = 9;
        // Sets Description and RecordType. RecordType is stored as uint, so the constant 9 is cast
        // once here, and later code reads it back through the property.
        public Type09()
        {
            Description = "Minutiae data";
            RecordType = (uint)RecordTypeNumber;
        }
        // Chains to the parameterless constructor, so Description and RecordType are already set
        // before Data is assigned from the given bytes.
        public Type09(Byte[] input)
            : this()
        {
            // Whatever Data does with the bytes, RecordType is already 9 at this point, so
            // anything it triggers that reads RecordType sees the right type.
            Data = input;
        }
        // Picks the concrete field class by testing FieldNumber against an if-else chain in
        // ascending order. Single numbers map to their own classes, or to a ValueTaggedField that
        // wraps an Info_* value description. Grouped ranges such as 13–30 or 180–225 share one
        // class. The gaps 226–299, 304–306, 318–319, 328–330, 336–339, 358–359, 364–371, 374–900
        // and 905–999 map to Reserved. A number outside 1–999 matches no branch.
        public override TaggedField Refine(TaggedField field)
        {
            // An InvalidFormat field goes back unchanged. Its recorded invalid types are kept and
            // the field is not classified again.
            if (field is InvalidFormat)
                return field;
            // Stays null when no branch below matches. That null is what later adds
            // FieldNumberUndefined to the rejected field.
            var _field = default(TaggedField);
            // Fields 1 and 2 use the common XX descriptors. Field 1's descriptor is built from the
            // RecordType property and field 2's from the constant, which are both 9 once the
            // constructor has run. For example, field 150 becomes a Field_09_142_150, field 250
            // becomes Reserved, and field 1000 falls through every branch.
            if (field.FieldNumber == 1)
                _field = new ValueTaggedField(field, new Info_XX_001_LEN_2011(RecordType));
            else if (field.FieldNumber == 2)
                _field = new ValueTaggedField(field, new Info_XX_002_IDC_2011((uint)RecordTypeNumber));
            else if (field.FieldNumber == 3)
                _field = new ValueTaggedField(field, new Info_09_003_IMP_2011());
            else if (field.FieldNumber == 4)
                _field = new ValueTaggedField(field, new Info_09_004_FMT_2011());
            else if (field.FieldNumber == 5)
                _field = new Field_09_005_An2007(field);
            else if (field.FieldNumber == 6)
                _field = new Field_09_006_An2007(field);
            else if (field.FieldNumber == 7)
                _field = new Field_09_007_An2007(field);
            else if (field.FieldNumber == 8)
                _field = new Field_09_008_An2007(field);
            else if (field.FieldNumber == 9)
                _field = new Field_09_009_An2007(field);
            else if (field.FieldNumber == 10)
                _field = new ValueTaggedField(field, new Info_09_010_MIN_2007());
            else if (field.FieldNumber == 11)
                _field = new ValueTaggedField(field, new Info_09_011_RDG_2007());
            else if (field.FieldNumber == 12)
                _field = new Field_09_012_An2007(field);
            else if (field.FieldNumber >= 13 && field.FieldNumber <= 30)
                _field = new Field_09_013_030(field);
            else if (field.FieldNumber >= 31 && field.FieldNumber <= 55)
                _field = new Field_09_031_055(field);
            else if (field.FieldNumber >= 56 && field.FieldNumber <= 70)
                _field = new Field_09_056_070(field);
            else if (field.FieldNumber >= 71 && field.FieldNumber <= 99)
                _field = new Field_09_071_099(field);
            else if (field.FieldNumber >= 100 && field.FieldNumber <= 125)
                _field = new Field_09_100_125(field);
            else if (field.FieldNumber == 126)
                _field = new Fields.INCITS378.Field_09_126_CBI_An2011(field);
            else if (field.FieldNumber == 127)
                _field = new Fields.INCITS378.Field_09_127_CEI_An2011(field);
            else if (field.FieldNumber == 128)
                _field = new ValueTaggedField(field, new Info_09_128_HLL_2011());
            else if (field.FieldNumber == 129)
                _field = new ValueTaggedField(field, new Info_09_129_VLL_2011());
            else if (field.FieldNumber == 130)
                _field = new ValueTaggedField(field, new Info_09_130_SLC_2011());
            else if (field.FieldNumber == 131)
                _field = new ValueTaggedField(field, new Info_09_131_THPS_2011());
            else if (field.FieldNumber == 132)
                _field = new ValueTaggedField(field, new Info_09_132_TVPS_2011());
            else if (field.FieldNumber == 133)
                _field = new ValueTaggedField(field, new Info_09_133_FVW_2011());
            else if (field.FieldNumber == 134)
                _field = new ValueTaggedField(field, new Info_09_134_FGP_2011());
            else if (field.FieldNumber == 135)
                _field = new Fields.INCITS378.Field_09_135_FQD_An2011(field);
            else if (field.FieldNumber == 136)
                _field = new ValueTaggedField(field, new Info_09_136_NOM_2011());
            else if (field.FieldNumber == 137)
                _field = new Fields.INCITS378.Field_09_137_FMD_An2011(field);
            else if (field.FieldNumber == 138)
                _field = new Fields.INCITS378.Field_09_138_RCI_An2011(field);
            else if (field.FieldNumber == 139)
                _field = new Fields.INCITS378.Field_09_139_CIN_An2011(field);
            else if (field.FieldNumber == 140)
                _field = new Fields.INCITS378.Field_09_140_DIN_An2011(field);
            else if (field.FieldNumber == 141)
                _field = new Fields.INCITS378.Field_09_141_ADA_An2011(field);
            else if (field.FieldNumber >= 142 && field.FieldNumber <= 150)
                return new Fields.INCITS378.Field_09_142_150(field);
            else if (field.FieldNumber >= 151 && field.FieldNumber <= 175)
                _field = new Field_09_151_175(field);
            else if (field.FieldNumber == 176)
                _field = new ValueTaggedField(field, new Info_09_176_OOD_2011());
            else if (field.FieldNumber == 177)
                _field = new Fields.OtherFeatureSets.Field_09_177_PAG_An2011(field);
            else if (field.FieldNumber == 178)
                _field = new Fields.OtherFeatureSets.Field_09_178_SOD_An2011(field);
            else if (field.FieldNumber == 179)
                _field = new ValueTaggedField(field, new Info_09_179_DTX_2011());
            else if (field.FieldNumber >= 180 && field.FieldNumber <= 225)
                _field = new Field_09_180_225(field);
            else if (field.FieldNumber >= 226 && field.FieldNumber <= 299)
                _field = new Reserved(field);
            else if (field.FieldNumber == 300)
                _field = new Fields.EFS.Field_09_300_ROI_An2011(field);
            else if (field.FieldNumber == 301)
                _field = new Fields.EFS.Field_09_301_ORT_An2011(field);
            else if (field.FieldNumber == 302)
                _field = new Fields.EFS.Field_09_302_FPP_An2011(field);
            else if (field.FieldNumber == 303)
                _field = new Fields.EFS.Field_09_303_FSP_An2011(field);
            else if (field.FieldNumber >= 304 && field.FieldNumber <= 306)
                _field = new Reserved(field);
            else if (field.FieldNumber == 307)
                _field = new Fields.EFS.Field_09_307_PAT_An2011(field);
            else if (field.FieldNumber == 308)
                _field = new Fields.EFS.Field_09_308_RQM_An2011(field);
            else if (field.FieldNumber == 309)
                _field = new Fields.EFS.Field_09_309_RQF_An2011(field);
            else if (field.FieldNumber == 310)
                _field = new Fields.EFS.Field_09_310_RFM_An2011(field);
            else if (field.FieldNumber == 311)
                _field = new Fields.EFS.Field_09_311_RFF_An2011(field);
            else if (field.FieldNumber == 312)
                _field = new Fields.EFS.Field_09_312_RWM_An2011(field);
            else if (field.FieldNumber == 313)
                _field = new Fields.EFS.Field_09_313_RWF_An2011(field);
            else if (field.FieldNumber == 314)
                _field = new ValueTaggedField(field, new Info_09_314_TRV_2011());
            else if (field.FieldNumber == 315)
                _field = new ValueTaggedField(field, new Info_09_315_PLR_2011());
            else if (field.FieldNumber == 316)
                _field = new Fields.EFS.Field_09_316_FQM_An2011(field);
            else if (field.FieldNumber == 317)
                _field = new Fields.EFS.Field_09_317_PGS_An2011(field);
            else if (field.FieldNumber >= 318 && field.FieldNumber <= 319)
                _field = new Reserved(field);
            else if (field.FieldNumber == 320)
                _field = new Fields.EFS.Field_09_320_COR_An2011(field);
            else if (field.FieldNumber == 321)
                _field = new Fields.EFS.Field_09_321_DEL_An2011(field);
            else if (field.FieldNumber == 322)
                _field = new Fields.EFS.Field_09_322_CDR_An2011(field);
            else if (field.FieldNumber == 323)
                _field = new Fields.EFS.Field_09_323_CPR_An2011(field);
            else if (field.FieldNumber == 324)
                _field = new Fields.EFS.Field_09_324_DIS_An2011(field);
            else if (field.FieldNumber == 325)
                _field = new ValueTaggedField(field, new Info_09_325_NCOR_2011());
            else if (field.FieldNumber == 326)
                _field = new ValueTaggedField(field, new Info_09_326_NDEL_2011());
            else if (field.FieldNumber == 327)
                _field = new ValueTaggedField(field, new Info_09_327_NDIS_2011());
            else if (field.FieldNumber >= 328 && field.FieldNumber <= 330)
                _field = new Reserved(field);
            else if (field.FieldNumber == 331)
                _field = new Fields.EFS.Field_09_331_MIN_An2011(field);
            else if (field.FieldNumber == 332)
                _field = new ValueTaggedField(field, new Info_09_332_MRA_2011());
            else if (field.FieldNumber == 333)
                _field = new Fields.EFS.Field_09_333_MRC_An2011(field);
            else if (field.FieldNumber == 334)
                _field = new ValueTaggedField(field, new Info_09_334_NMIN_2011());
            else if (field.FieldNumber == 335)
                _field = new Fields.EFS.Field_09_335_RCC_An2011(field);
            else if (field.FieldNumber >= 336 && field.FieldNumber <= 339)
                _field = new Reserved(field);
            else if (field.FieldNumber == 340)
                _field = new Fields.EFS.Field_09_340_DOT_An2011(field);
            else if (field.FieldNumber == 341)
                _field = new Fields.EFS.Field_09_341_INR_An2011(field);
            else if (field.FieldNumber == 342)
                _field = new Fields.EFS.Field_09_342_CLD_An2011(field);
            else if (field.FieldNumber == 343)
                _field = new Fields.EFS.Field_09_343_REF_An2011(field);
            else if (field.FieldNumber == 344)
                _field = new ValueTaggedField(field, new Info_09_344_NPOR_2011());
            else if (field.FieldNumber == 345)
                _field = new Fields.EFS.Field_09_345_POR_An2011(field);
            else if (field.FieldNumber == 346)
                _field = new ValueTaggedField(field, new Info_09_346_NDOT_2011());
            else if (field.FieldNumber == 347)
                _field = new ValueTaggedField(field, new Info_09_347_NINR_2011());
            else if (field.FieldNumber == 348)
                _field = new ValueTaggedField(field, new Info_09_348_NCLD_2011());
            else if (field.FieldNumber == 349)
                _field = new ValueTaggedField(field, new Info_09_349_NREF_2011());
            else if (field.FieldNumber == 350)
                _field = new Fields.EFS.Field_09_350_MDF_An2011(field);
            else if (field.FieldNumber == 351)
                _field = new ValueTaggedField(field, new Info_09_351_COM_2011());
            else if (field.FieldNumber == 352)
                _field = new Fields.EFS.Field_09_352_LPM_An2011(field);
            else if (field.FieldNumber == 353)
                _field = new Fields.EFS.Field_09_353_EAA_An2011(field);
            else if (field.FieldNumber == 354)
                _field = new Fields.EFS.Field_09_354_EOF_An2011(field);
            else if (field.FieldNumber == 355)
                _field = new Fields.EFS.Field_09_355_LSB_An2011(field);
            else if (field.FieldNumber == 356)
                _field = new Fields.EFS.Field_09_356_LMT_An2011(field);
            else if (field.FieldNumber == 357)
                _field = new Fields.EFS.Field_09_357_LQI_An2011(field);
            else if (field.FieldNumber >= 358 && field.FieldNumber <= 359)
                _field = new Reserved(field);
            else if (field.FieldNumber == 360)
                _field = new Fields.EFS.Field_09_360_AOC_An2011(field);
            else if (field.FieldNumber == 361)
                _field = new Fields.EFS.Field_09_361_CPF_An2011(field);
            else if (field.FieldNumber == 362)
                _field = new Fields.EFS.Field_09_362_ECD_An2011(field);
            else if (field.FieldNumber == 363)
                _field = new Fields.EFS.Field_09_363_RRC_An2011(field);
            else if (field.FieldNumber >= 364 && field.FieldNumber <= 371)
                _field = new Reserved(field);
            else if (field.FieldNumber == 372)
                _field = new ValueTaggedField(field, new Info_09_372_SIM_2011());
            else if (field.FieldNumber == 373)
                _field = new Fields.EFS.Field_09_373_RPS_An2011(field);
            else if (field.FieldNumber >= 374 && field.FieldNumber <= 399)
                _field = new Reserved(field);
            else if (field.FieldNumber >= 400 && field.FieldNumber <= 900)
                _field = new Reserved(field);
            else if (field.FieldNumber == 901)
                _field = new Fields.EFS.Field_09_901_ULA_An2011(field);
            else if (field.FieldNumber == 902)
                _field = new Field_XX_902_ANN_An2011(field);
            else if (field.FieldNumber == 903)
                _field = new Field_XX_903_An2011(field);
            else if (field.FieldNumber == 904)
                _field = new Field_XX_904_An2011(field);
            else if (field.FieldNumber >= 905 && field.FieldNumber <= 999)
                _field = new Reserved(field);
            // The record type carried by the field itself is checked here, even when a class was
            // found above. A field tagged for another record type is therefore turned into an
            // InvalidFormat instead of its mapped class.
            var isRecType = field.RecordType == RecordTypeNumber;
            // Returns the refined class only when a number matched and the field belongs to record
            // type 9.
            if (_field != null && isRecType)
                return _field;
            // Both reasons can be added to the same InvalidFormat. For example, field 5 tagged as
            // record type 10 gets only RecordTypeUndefined, and field 1000 tagged as type 9 gets
            // only FieldNumberUndefined. Field 1000 tagged as type 10 gets both.
            var invalidField = new InvalidFormat(field);
            if (!isRecType)
                invalidField.InvalidTypes.Add(Enumerations.eInvalidType.RecordTypeUndefined);
            if (_field == null)
                invalidField.InvalidTypes.Add(Enumerations.eInvalidType.FieldNumberUndefined);
            return invalidField;
        }
        // Runs the type-9 checks in a fixed order and leaves the outcome in Results collections
        // rather than returning it. Occurrence checks come first, then header checks on the first
        // two fields, then the fields that must be absent, then the cross-field and
        // value-dependent tests.
        public override void Test()
        {
            // Base-class tests run before anything type-9 specific is added here.
            base.Test();
            // ========= RecordLevelInitializations
            FieldOccurrencesAndMandatoryFields();
            // ========= RecordLevelTests
            RecordLevelTester.AddTestTaggedRecordHeaderEqLength(this, "Field001EqualsRecordLength");
            // Field001First receives the field at position 1, not the field numbered 1, so the
            // check concerns which field comes first. Its returned result is added to the record's
            // Results by this method.
            Results.Add(RecordLevelTester.Field001First(RecordType, GetFieldByPosition(1)));
            // Field002Exists takes the whole record and nothing is added here from it, unlike the
            // two position checks around it, whose returned results are added directly.
            RecordLevelTester.Field002Exists(this);
            // Same pattern as the first-position check, applied to whatever field sits at position
            // 2.
            Results.Add(RecordLevelTester.Field002Second(RecordType, GetFieldByPosition(2)));
            // Adds one record-level result for each of 995 to 999.
            FieldsNotPresent();
            // Compares the subfield count of 9.012 with 9.010. The result lands on field 9.012
            // itself, not on the record.
            AddTest_09_012_SubFieldCountDependent();
            // Adds one record-level result tying the presence of 9.007 to the impression type in
            // 9.003 when 9.004 is S.
            AddTestConditional_09_007();
            // Its single result goes to field 9.004 and is skipped entirely when 9.004 is absent.
            AddTestConditional_FMT();
            // Adds two record-level results, one for 9.008 and one for 9.009, both driven by the
            // impression type.
            AddTestConditional_09_008_And_09_009();
            // Checks each MRC2 value against the finger or palm pattern and checks that all values
            // share one length. Per-item results and one field result are added.
            AddTest_09_012_MR2_DependentAndConditional();
            AddTest_09_012_MR3_Dependent();
            // Adds one result to each subfield of 9.012, comparing its extra items with the
            // minutiae count in 9.010.
            AddTest_MRC5CountLessThan_9_010();
            // Fields 138, 139 and 140 each get the same check against the second item of the first
            // subfield of 9.126. The mnemonic is passed along with the number.
            AddTestDependentOnCft(138, "RCI");
            AddTestDependentOnCft(139, "CIN");
            AddTestDependentOnCft(140, "DIN");
            // ADA (141) is tied to the presence of DIN (140) rather than to a value in another
            // field.
            RecordLevelTester.AddTestConditionalFieldPresent(this, 141, "ADA", 140, "DIN", false, false);
            // PAT (307) is allowed only for impression types in the fingerprint-only table, read
            // from 9.003.
            AddTestConditional_OnlyFpType(307, "PAT");
            // The presence of 9.309 is tied to 9.308, and 9.332 to 9.333. The first flag is true
            // in both, unlike the ADA check above, where both flags are false.
            RecordLevelTester.AddTestConditionalFieldPresent(this, 309, "RQF", 308, "EFS", true, false);
            RecordLevelTester.AddTestConditionalFieldPresent(this, 332, "RQF", 333, "EFS", true, false);
            // Each Nand call pairs an EFS feature field with the Info_09_3xx_N* field that Refine
            // maps for it, such as COR 320 with NCOR 325. In the POR pair the feature field 345 is
            // listed first, although its counterpart 344 has the lower number.
            RecordLevelTester.AddTestConditionalFieldPresentNand(this, 320, "COR", 325, "NCOR");
            RecordLevelTester.AddTestConditionalFieldPresentNand(this, 321, "DEL", 326, "NDEL");
            RecordLevelTester.AddTestConditionalFieldPresentNand(this, 324, "DIS", 327, "NDIS");
            RecordLevelTester.AddTestConditionalFieldPresentNand(this, 331, "MIN", 334, "NMIN");
            RecordLevelTester.AddTestConditionalFieldPresentNand(this, 340, "DOT", 346, "NDOT");
            RecordLevelTester.AddTestConditionalFieldPresentNand(this, 341, "INR", 347, "NINR");
            RecordLevelTester.AddTestConditionalFieldPresentNand(this, 342, "CLD", 348, "NCLD");
            RecordLevelTester.AddTestConditionalFieldPresentNand(this, 343, "REF", 349, "NREF");
            RecordLevelTester.AddTestConditionalFieldPresentNand(this, 345, "POR", 344, "NPOR");
            // The first four calls below are virtual wrappers around an Adjustable method with
            // default comparison settings. A derived record can override any one of them and pass
            // other settings without copying the traversal.
            AddTestValueDependentOnHllVll();
            AddTestValueDependentOnEwiEhi();
            AddTestValueDependentOnEhoEvo();
            AddTestValueDependentOnNom();
            // Runs last. It checks subfield and character counts of 9.308, 9.310 and 9.312 against
            // the region size in 9.300 and the sizes in 9.309, 9.311 and 9.313.
            AddTestValueFlds08_13_Dependent();
        }
        // Builds lists of field numbers and hands them to RecordLevelTester.FieldOccurrences and
        // MandatoryFieldsPresent. Lists ending in Neo go to both calls, while lists ending in Nzo
        // go only to FieldOccurrences. The base lists are always checked. Each optional block is
        // checked only when AnyFieldPresent finds one of its numbers, so a record without INCITS
        // fields gets no INCITS block findings.
        protected virtual void FieldOccurrencesAndMandatoryFields()
        {
            // RECORD LEVEL:
            // Occurrences
            // Mandatory
            var tfldNumsNeo = ListUtilities.GetListFromRange(1, 4);
            // Numbers 5–12 and 901–904 are in this list but not in tfldNumsNeo, so they are
            // counted by FieldOccurrences but never required.
            var tfldNumsNzo = ListUtilities.GetListFromRange(901, 904);
            tfldNumsNzo.AddRange(ListUtilities.GetListFromRange(5, 12));
            // 226–299, 400–900 and 905–999 are the same gaps that Refine maps to Reserved outside
            // the EFS range. The EFS block reuses this list when it calls FieldOccurrences.
            var tfldNumsRsvd = ListUtilities.GetListFromRange(226, 299);
            tfldNumsRsvd.AddRange(ListUtilities.GetListFromRange(400, 900));
            tfldNumsRsvd.AddRange(ListUtilities.GetListFromRange(905, 999));
            // An empty label marks the base block. The blocks below pass their own name as the
            // last argument instead.
            RecordLevelTester.FieldOccurrences(this, tfldNumsRsvd, tfldNumsNeo, tfldNumsNzo, "");
            // Only 1–4 are required in every type-9 record.
            RecordLevelTester.MandatoryFieldsPresent(this, tfldNumsNeo, "");
            // ------------
            // INCITS Block
            var incitsFieldNumsNeo = ListUtilities.GetListFromRange(126, 137);
            // 126–137 are required once the block is present, while 138–141 are only counted.
            var incitsFieldNumsNzo = ListUtilities.GetListFromRange(138, 141);
            var incitsAnyFldPresent = new List<uint>();
            incitsAnyFldPresent.AddRange(incitsFieldNumsNeo);
            incitsAnyFldPresent.AddRange(incitsFieldNumsNzo);
            // AnyFieldPresent over both lists decides whether the block is checked at all. For
            // example, a record holding only 9.139 triggers it, and then 126–137 must all be
            // present.
            if (RecordLevelTester.AnyFieldPresent(this, incitsAnyFldPresent))
            {
                // null is passed for the reserved list, so only the block's own numbers are
                // counted here.
                RecordLevelTester.FieldOccurrences(this, null, incitsFieldNumsNeo, incitsFieldNumsNzo, "INCITS 378 Block");
                RecordLevelTester.MandatoryFieldsPresent(this, incitsFieldNumsNeo, "INCITS 378 Block");
            }
            // ------------
            // Other Feature Sets Block
            var ofsFieldNumsNeo = new List<uint> { 176, 177, 179 };
            var ofsFieldNumsNzo = new List<uint> { 178 };
            // ofsRsvdField ends up holding 180–225 plus all four block numbers. It decides whether
            // the block is checked, and it is passed to FieldOccurrences in the position the other
            // blocks use for their Neo list.
            var ofsRsvdField = ListUtilities.GetListFromRange(180, 225);
            ofsRsvdField.AddRange(ofsFieldNumsNeo);
            ofsRsvdField.AddRange(ofsFieldNumsNzo);
            if (RecordLevelTester.AnyFieldPresent(this, ofsRsvdField))
            {
                RecordLevelTester.FieldOccurrences(this, null, ofsRsvdField, ofsFieldNumsNzo, "Other Feature Sets Block");
                // The required list here is ofsFieldNumsNeo alone, so 180–225 and 178 are never
                // demanded.
                RecordLevelTester.MandatoryFieldsPresent(this, ofsFieldNumsNeo, "Other Feature Sets Block");
            }
            // ------------
            // EFS Block
            var efsFieldNumsNeo = new List<uint> { 300, 302 };
            // Collects the other EFS numbers that Refine maps to a class, from 301 through 373.
            // They are counted but not required.
            var efsFieldNumsNzo = new List<uint> { 301, 303 };
            efsFieldNumsNzo.AddRange(ListUtilities.GetListFromRange(307, 317));
            efsFieldNumsNzo.AddRange(ListUtilities.GetListFromRange(320, 327));
            efsFieldNumsNzo.AddRange(ListUtilities.GetListFromRange(331, 335));
            efsFieldNumsNzo.AddRange(ListUtilities.GetListFromRange(340, 357));
            efsFieldNumsNzo.AddRange(ListUtilities.GetListFromRange(360, 363));
            efsFieldNumsNzo.AddRange(new List<uint> { 372, 373 });
            // Lists the gaps inside 304–399 that Refine maps to Reserved. Because these join
            // efsAnyFieldPresent, even a reserved EFS number triggers the block check.
            var efsRsvdField = new List<uint> { 304, 305, 306 };
            efsRsvdField.AddRange(new List<uint> { 318, 319 });
            efsRsvdField.AddRange(new List<uint> { 328, 329, 330 });
            efsRsvdField.AddRange(new List<uint> { 336, 337, 338, 339 });
            efsRsvdField.AddRange(new List<uint> { 358, 359 });
            efsRsvdField.AddRange(ListUtilities.GetListFromRange(364, 371));
            efsRsvdField.AddRange(ListUtilities.GetListFromRange(374, 399));
            var efsAnyFieldPresent = new List<uint>();
            efsAnyFieldPresent.AddRange(efsFieldNumsNeo);
            efsAnyFieldPresent.AddRange(efsFieldNumsNzo);
            efsAnyFieldPresent.AddRange(efsRsvdField);
            // The block is checked if any required, optional or reserved EFS number appears in the
            // record.
            if (RecordLevelTester.AnyFieldPresent(this, efsAnyFieldPresent))
            {
                // The record-wide reserved list is passed here. efsRsvdField enters only through
                // efsAnyFieldPresent.
                RecordLevelTester.FieldOccurrences(this, tfldNumsRsvd, efsFieldNumsNeo, efsFieldNumsNzo, "EFS Block");
                RecordLevelTester.MandatoryFieldsPresent(this, efsFieldNumsNeo, "EFS Block");
            }
        }
        // Adds one result for each number from 995 to 999, checked over all TaggedFields. Test
        // names are built from RecordType, giving for example Type9-Field995NotPresent. Declared
        // virtual, so a derived record can check a different set.
        protected virtual void FieldsNotPresent()
        {
            Results.Add(RecordLevelTester.CommonFieldNotPresent(TaggedFields, 995, "Type" + RecordType + "-Field995NotPresent"));
            Results.Add(RecordLevelTester.CommonFieldNotPresent(TaggedFields, 996, "Type" + RecordType + "-Field996NotPresent"));
            Results.Add(RecordLevelTester.CommonFieldNotPresent(TaggedFields, 997, "Type" + RecordType + "-Field997NotPresent"));
            Results.Add(RecordLevelTester.CommonFieldNotPresent(TaggedFields, 998, "Type" + RecordType + "-Field998NotPresent"));
            Results.Add(RecordLevelTester.CommonFieldNotPresent(TaggedFields, 999, "Type" + RecordType + "-Field999NotPresent"));
        }
        // ===========================================================================
        #region AddTests
        #region SubFields:FieldCount|CharCount
        // Dependent On: Info_09_010_MIN_2007
        // Passes If: number of subfields in 9.012 == value of 9.010
        public void AddTest_09_012_SubFieldCountDependent()
        {
            // Only the first 9.012 and the first 9.010 are read. 9.010 must also be an
            // IValueContainer; otherwise the as-cast gives null and it is treated as absent.
            var fld_09_012 = GetFirstOccurrenceByNumber(12);
            var infItem_09_010 = GetFirstOccurrenceByNumber(10) as IValueContainer;
            // Without 9.012 there is nothing to attach a result to, so no result is produced at
            // all.
            if (fld_09_012 == null)
                return;
            var dependentTestName = fld_09_012.TestNameFormat("SubFieldCount-Dependent");
            // A missing 9.010 gives NOT_TESTED_YET rather than FAIL, because the count has nothing
            // to be compared with.
            if (infItem_09_010 == null)
                fld_09_012.Results.Add(new Result(eLevel.ONE, dependentTestName, eResult.NOT_TESTED_YET, "Mandatory information in Field 9.010 required for this test is not present."));
            else
            {
                uint minCntVal;
                // Only the out value is used here; the bool that GetValueUint returns does not
                // affect the comparison.
                infItem_09_010.GetValueUint(out minCntVal, false);
                var min = minCntVal;
                var cnt = fld_09_012.SubFields.Count;
                // The uint and the int are compared as long. Example: 9.010 = 12 with 12 subfields
                // passes; 11 subfields fails, and the description shows (11) and (12).
                var testResult = (min == cnt) ? eResult.PASS : eResult.FAIL;
                var description = string.Format("The number of subfields ({0}) in Field 9.012 must equal the value in Field 9.010 ({1})", cnt, min);
                fld_09_012.Results.Add(new Result(eLevel.ONE, dependentTestName, testResult, description));
            }
        }
        // Checks each subfield of the first 9.012 against 9.010 and adds one result per subfield
        // to that subfield; the field itself gets none. The value compared is the subfield's
        // information item count minus 4, so only the items after the fourth are counted.
        public void AddTest_MRC5CountLessThan_9_010()
        {
            var fld_09_012 = GetFirstOccurrenceByNumber(12);
            var infItem_09_010 = GetFirstOccurrenceByNumber(10) as IValueContainer;
            if (fld_09_012 == null)
                return;
            // Created only so its Mnemonic can appear in the description text.
            var mrc5 = new Info_09_012_MRC5_2007();
            if (infItem_09_010 == null)
            {
                // When 9.010 is missing, each subfield still gets a NOT_TESTED_YET entry, so each
                // one shows why it was not judged.
                foreach (var subField in fld_09_012.SubFields)
                {
                    var minCntLessThanInfItem = subField;
                    //---------------
                    var itemTestName = minCntLessThanInfItem.TestNameFormat("Conditional-\"MRC5\"");
                    minCntLessThanInfItem.Results.Add(new Result(eLevel.ONE, itemTestName, eResult.NOT_TESTED_YET,
                        "Mandatory information in Field 9.010 required for this test is not present."));
                }
            }
            else
            {
                uint minCntVal;
                infItem_09_010.GetValueUint(out minCntVal, false);

                foreach (var subField in fld_09_012.SubFields)
                {
                    var minCntLessThanInfItem = subField;
                    //---------------
                    var itemTestName = minCntLessThanInfItem.TestNameFormat("Conditional-\"MRC5\"");
                    // Example: a subfield with 7 items gives 3, which passes when 9.010 is 5 and
                    // fails when it is 3, because equality does not pass. A subfield with fewer
                    // than 4 items gives a negative int; the int-uint comparison runs as long, so
                    // that subfield passes.
                    var infItemMin = minCntLessThanInfItem.InformationItems.Count - 4;
                    var testResult = (infItemMin < minCntVal) ? eResult.PASS : eResult.FAIL;
                    var description =
                        String.Format("The number of {0} occurrences ({1}) must be less than the number of minutiae ({2}) as indicated by {3}.",
                                      mrc5.Mnemonic, infItemMin, minCntVal, infItem_09_010.TestTitle);
                    // The result is attached to the subfield, so a failing count is reported at
                    // the subfield that has too many items.
                    minCntLessThanInfItem.Results.Add(new Result(eLevel.ONE, itemTestName, testResult, description));
                }
            }
        }
        #endregion
        #region CommonLogicalExpressions
        // Dependent On: Info_09_003_IMP_2011, Info_09_004_FMT_2011
        // Passes If: 9.007 presence matches the impression type (fingerprint or palm) when FMT is "S"
        public void AddTestConditional_09_007()
        {
            // Builds an if-then-else-if-then test and adds one result to the record. Both premises
            // require FMT equal to S and are grouped with the first flag true, unlike the group
            // marked or further down. lp1 uses the fingerprint-only impression table and lp2 the
            // palm-only one. The two outcomes are CondFieldPresent checks on field 7 that differ
            // only in their last flag.
            var tn7 = TestNameFormat("Conditional-IMT-FPC");
            var imp = GetFirstOccurrenceByNumber(3) as IValueContainer;
            var fmt = GetFirstOccurrenceByNumber(4) as IValueContainer;
            var byImp = new Info_09_003_IMP_2011();
            var byFmt2011 = new Info_09_004_FMT_2011();
            // Both table tests read the same 9.003 value. The Info_09_003_IMP_2011 instance
            // supplies the record type, field number and mnemonic used in the messages.
            var ct1 = new CondValueTest(new MemberOfTable<uint>(AnsiPelsalioTables2011.TableFrictionRidgeImpressionTypesFpOnly, true, true), imp, byImp.RecordType, byImp.FieldNumber, byImp.Mnemonic);
            var ct2 = new CondValueTest(new MemberOfTable<uint>(AnsiPelsalioTables2011.TableFrictionRidgeImpressionTypesPalmOnly, true, true), imp, byImp.RecordType, byImp.FieldNumber, byImp.Mnemonic);
            var ct3 = new CondValueTest(new Equals("S"), fmt, byFmt2011.RecordType, byFmt2011.FieldNumber, byFmt2011.Mnemonic);
            var lp1 = new ConditionGroup(new List<IConditional> { ct1, ct3 }, true, false, false);
            var lp2 = new ConditionGroup(new List<IConditional> { ct2, ct3 }, true, false, false);
            var rp1 = new CondFieldPresent(this, RecordTypeNumber, 7, false);
            var rp2 = new CondFieldPresent(this, RecordTypeNumber, 7, true);
            // If neither premise holds, the outcome is decided by ConditionalTests, not by any
            // branch written here.
            Results.Add(ConditionalTests.TestIfAThenBElseIfCThenD(tn7, lp1, rp1, lp2, rp2));
        }
        // Dependent On: Info_09_003_IMP_2011
        // Passes If: each MRC2 value fits the finger or palm X-Y-theta form given by 9.003, and all MRC2 values share one format
        public void AddTest_09_012_MR2_DependentAndConditional()
        {
            // The fingerprint and palm conditions are evaluated against 9.003 once and apply to
            // all subfields. For each subfield with a non-empty second item, the value is checked
            // against the finger or palm X-Y-theta pattern and its length is compared with the
            // first non-empty value's length. One result on the field records whether all lengths
            // agree.
            var fld_09_012 = GetFirstOccurrenceByNumber(12);
            if (fld_09_012 == null)
                return;
            var imp = GetFirstOccurrenceByNumber(3) as IValueContainer;
            var by = new Info_09_003_IMP_2011();
            var ctFpOnly = new CondValueTest(new MemberOfTable<uint>(AnsiPelsalioTables2011.TableFrictionRidgeImpressionTypesFpOnly, true, true), imp, by.RecordType, by.FieldNumber, by.Mnemonic);
            var ctPalmOnly = new CondValueTest(new MemberOfTable<uint>(AnsiPelsalioTables2011.TableFrictionRidgeImpressionTypesPalmOnly, true, true), imp, by.RecordType, by.FieldNumber, by.Mnemonic);
            uint? firstLength = null;
            InformationItem firstMismatch = null;
            var mrc2 = new Info_09_012_MRC2_2007();
            foreach (var subField in fld_09_012.SubFields)
            {
                // Index 1 is the MRC2 item, the second item of the subfield.
                var infItem_09_012_2 = SubFieldUtilities.GetInformationItemAt(subField, 1);
                // Empty or missing MRC2 items are skipped for both the pattern test and the length
                // comparison.
                if (SubFieldUtilities.InformationItemIsNullOrEmpty(infItem_09_012_2))
                    continue;
                var value = infItem_09_012_2.GetValueString(false);
                var itemTestName = infItem_09_012_2.TestNameFormat("Value-Dependent");
                // When 9.003 is in neither table, no pattern result is added, but the value still
                // takes part in the length comparison below.
                if (ctFpOnly.Status)
                {
                    // A fresh RegExTests instance is created for each value. The result goes on
                    // the MRC2 item, so each bad value is reported where it sits.
                    var testResult = new RegExTests().FingerMinutia_X_Y_Theta(value) ? eResult.PASS : eResult.FAIL;
                    var description = string.Format("Since {0}, the {1} value present ({2}) must be a valid finger X-Y-theta value string in the form xxxxyyyyttt, where x and y are 0-9 and ttt is 000-359.",
                        ctFpOnly.PassDescription, mrc2.Mnemonic, value);
                    infItem_09_012_2.Results.Add(new Result(eLevel.ONE, itemTestName, testResult, description));
                }
                else if (ctPalmOnly.Status)
                {
                    var testResult = new RegExTests().PalmMinutia_X_Y_Theta(value) ? eResult.PASS : eResult.FAIL;
                    var description = string.Format("Since {0}, the {1} value present ({2}) must be a valid palm X-Y-theta value string in the form xxxxxyyyyyttt, where x and y are 0-9 and ttt is 000-359.",
                        ctPalmOnly.PassDescription, mrc2.Mnemonic, value);
                    infItem_09_012_2.Results.Add(new Result(eLevel.ONE, itemTestName, testResult, description));
                }
                // Once a mismatch is found, only the length check stops; pattern tests go on for
                // later subfields.
                if (firstMismatch != null)
                    continue;
                // Length stands in for format: a finger value xxxxyyyyttt has 11 characters and a
                // palm value xxxxxyyyyyttt has 13. Example: values of length 11, 11 and 13 make
                // the third the first mismatch, and the field test fails and names it.
                var length = (uint)infItem_09_012_2.GetValueString(false).Length;
                if (!firstLength.HasValue)
                    firstLength = length;
                if (firstLength != length)
                    firstMismatch = infItem_09_012_2;
            }
            // With no subfields, or only empty MRC2 items, firstMismatch stays null and the field
            // test passes.
            var sameFormat = firstMismatch == null;
            var formatDescription = string.Format("All {0} values present must be the same format (cannot mix palm and fingerprint minutiae).{1}",
                mrc2.Mnemonic, sameFormat ? string.Empty : string.Format(" The first value present that has a different format from the other values is: {0}.", firstMismatch.GetValueString(false)));
            var fieldTestName = fld_09_012.TestNameFormat("Conditional-\"MRC2\"");
            // This field-level result is added even when no per-item pattern test ran.
            fld_09_012.Results.Add(new Result(eLevel.ONE, fieldTestName, sameFormat ? eResult.PASS : eResult.FAIL, formatDescription));
        }
        // Needs 9.004; without it the method returns and adds nothing. The test holds when FMT
        // equal to S goes together with the group over fields 5 to 12, in both directions. The
        // single result goes to 9.004, not to the record.
        public void AddTestConditional_FMT()
        {
            var s4 = GetFirstOccurrenceByNumber(4) as IValueContainer;
            if (s4 == null)
                return;
            var altTestTitles = s4.TestNameFormat("Value-Dependent");
            var by4 = new Info_09_004_FMT_2011();
            // Field 9.004 Value
            var s4Value = s4.GetValueString(false);
            // The exact text S is the only value that counts as the condition being met.
            var ct4 = new CondValueTest(new Equals("S"), s4, by4.RecordType, by4.FieldNumber, by4.Mnemonic);
            var rp  = new CondFieldPresent(this, RecordTypeNumber, 5, false);
            var rp2 = new CondFieldPresent(this, RecordTypeNumber, 6, false);
            var rp3 = new CondFieldPresent(this, RecordTypeNumber, 7, false);
            var rp4 = new CondFieldPresent(this, RecordTypeNumber, 8, false);
            var rp5 = new CondFieldPresent(this, RecordTypeNumber, 9, false);
            var rp6 = new CondFieldPresent(this, RecordTypeNumber, 10, false);
            var rp7 = new CondFieldPresent(this, RecordTypeNumber, 11, false);
            var rp8 = new CondFieldPresent(this, RecordTypeNumber, 12, false);
            // The eight presence tests use last flag false, as rp1 does in the 9.007 test, and the
            // group flags are all false, as in the group marked or below.
            var cg = new ConditionGroup(new List<IConditional>{rp, rp2, rp3, rp4, rp5, rp6, rp7, rp8}, false, false, false);
            //-------
            s4.Results.Add(ConditionalTests.TestIfAndOnlyIf(altTestTitles, ct4, cg));
        }
        // Both tests share one premise: 9.003 is in the palm-only table or in the plantar-only
        // table. If it holds, the separate results for 9.008 and 9.009 each check CondFieldPresent
        // with last flag true. Both results go to the record.
        public void AddTestConditional_09_008_And_09_009()
        {
            var tn8 = TestNameFormat("Conditional-IMT-CRP");
            var tn9 = TestNameFormat("Conditional-IMT-DLT");
            // Field 9.003 Value
            var imp = GetFirstOccurrenceByNumber(3) as IValueContainer;
            var by = new Info_09_003_IMP_2011();
            var ct1 = new CondValueTest(new MemberOfTable<uint>(AnsiPelsalioTables2011.TableFrictionRidgeImpressionTypesPalmOnly, true, true), imp, by.RecordType, by.FieldNumber, by.Mnemonic);
            var ct2 = new CondValueTest(new MemberOfTable<uint>(AnsiPelsalioTables2011.TableFrictionRidgeImpressionTypesPlantarOnly, true, true), imp, by.RecordType, by.FieldNumber, by.Mnemonic);
            // One group object serves both tests below, so 9.008 and 9.009 answer to the same
            // premise.
            var cg = new ConditionGroup(new List<IConditional> { ct1, ct2 }, false, false, false); //or
            var rp8 = new CondFieldPresent(this, RecordTypeNumber, 8, true);
            var rp9 = new CondFieldPresent(this, RecordTypeNumber, 9, true);
            Results.Add(ConditionalTests.TestIfThen(tn8, cg, rp8));
            Results.Add(ConditionalTests.TestIfThen(tn9, cg, rp9));
        }
        #endregion
        #region FieldsXX_12
        // Dependent On: Field_09_005_An2007
        // Passes If: Info_09_005_OFR2_2007 == M implies Info_09_012_MRC3_2007 == 0
        public void AddTest_09_012_MR3_Dependent()
        {
            // Needs both 9.005 and 9.012; if either is missing, no result is produced.
            var field12 = GetFirstOccurrenceByNumber(12);
            var field5 = GetFirstOccurrenceByNumber(5);
            if (field12 == null || field5 == null)
                return; // IF flds 9.005 and/or 9.012 are not present just return
            var _09_005_OFR2 = new Info_09_005_OFR2_2007();
            // OFR2 is read from item 1 of subfield 0 of 9.005. The same premise object is reused
            // for each 9.012 subfield.
            var infItem_09_005_1 = SubFieldUtilities.GetInformationItemAt(field5, 0, 1);
            var tn1 = new CondValueTest(new Equals("M"), infItem_09_005_1, _09_005_OFR2.RecordType, _09_005_OFR2.FieldNumber, _09_005_OFR2.Mnemonic);
            foreach (var subField in field12.SubFields)
            {
                // MRC3 is item 2 of each 9.012 subfield. Subfields without it are skipped, and
                // each tested item gets its own result.
                var infItem_09_012_3 = SubFieldUtilities.GetInformationItemAt(subField, 2);
                var _09_012_MRC3 = new Info_09_012_MRC3_2007();
                if (SubFieldUtilities.InformationItemIsNullOrEmpty(infItem_09_012_3)) //conditional info item does not exist
                    continue;
                var altTestTitles = infItem_09_012_3.TestNameFormat("Value-Dependent");
                var tn2 = new CondValueTest(new Equals("0"), infItem_09_012_3, _09_012_MRC3.RecordType, _09_012_MRC3.FieldNumber, _09_012_MRC3.Mnemonic);
                // Example: OFR2 M with MRC3 0 passes, and OFR2 M with MRC3 5 fails. For an OFR2
                // other than M, the outcome is left to TestIfThen.
                infItem_09_012_3.Results.Add(ConditionalTests.TestIfThen(altTestTitles, tn1, tn2));
            }
        }
        // Dependent On: Field_09_300_ROI_An2011, Field_09_309_RQF_An2011, Field_09_311_RFF_An2011, Field_09_313_RWF_An2011
        // Passes If: subfield counts of 9.308, 9.310 and 9.312 do not exceed EHI divided by the grid size, and
        //      their character counts match EWI divided by the grid size
        protected void AddTestValueFlds08_13_Dependent()
        {
            // Reads the source values up front. For each it keeps a title, the raw string and, for
            // numeric values, a flag that is true only when the item exists and parses as uint.
            // Titles fall back to text such as 9.300-EHI when the item is missing. The blocks for
            // 9.308, 9.310 and 9.312 each add a subfield-count result to the field and a
            // character-count result to each subfield.
            var fld_09_308 = GetFirstOccurrenceByNumber(308);
            var fld_09_309 = GetFirstOccurrenceByNumber(309);
            var fld_09_310 = GetFirstOccurrenceByNumber(310);
            var fld_09_311 = GetFirstOccurrenceByNumber(311);
            var fld_09_312 = GetFirstOccurrenceByNumber(312);
            var fld_09_313 = GetFirstOccurrenceByNumber(313);
            var fld_09_300 = GetFirstOccurrenceByNumber(300);
            // EWI is item 0 and EHI item 1 of the first subfield of 9.300. Either can be null when
            // 9.300 or the item is absent, which the title and value fallbacks below handle.
            var fld_09_300infItem_0 = SubFieldUtilities.GetInformationItemAt(fld_09_300, 0, 0);
            var fld_09_300infItem_1 = SubFieldUtilities.GetInformationItemAt(fld_09_300, 0, 1);
            var fld_09_300InfItem1Title = (fld_09_300infItem_1 != null) ? fld_09_300infItem_1.TestTitle : "9.300-EHI";
            var fld_09_300InfItem0Title = (fld_09_300infItem_0 != null) ? fld_09_300infItem_0.TestTitle : "9.300-EWI";
            var fld_09_300InfItem1Value = (fld_09_300infItem_1 != null) ? fld_09_300infItem_1.GetValueString(false) : string.Empty;
            var fld_09_300InfItem0Value = (fld_09_300infItem_0 != null) ? fld_09_300infItem_0.GetValueString(false) : string.Empty;
            uint w2108height = 0;
            // w2108height stays 0 when the item is missing or does not parse. The flag is then
            // false, and the divisions below are reached only when it is true.
            bool bool2108Height = fld_09_300infItem_1 != null && fld_09_300infItem_1.GetValueUint(out w2108height, false);
            uint w2108width = 0;
            bool bool2108Width = fld_09_300infItem_0 != null && fld_09_300infItem_0.GetValueUint(out w2108width, false);
            // GSZ is item 0 of the first subfield of 9.309. Item 1, RDF, is used only in the
            // comparison with UNC.
            var fld_09_309infItem_0 = SubFieldUtilities.GetInformationItemAt(fld_09_309, 0, 0); //GSZ
            var fld_09_309InfItem0Title = (fld_09_309infItem_0 != null) ? fld_09_309infItem_0.TestTitle : "9.309-GSZ";
            var fld_09_309InfItem0Value = (fld_09_309infItem_0 != null) ? fld_09_309infItem_0.GetValueString(false) : string.Empty;
            uint res = 0;
            var bool09309Gsz = fld_09_309infItem_0 != null && fld_09_309infItem_0.GetValueUint(out res, false);
            var fld_09_309infItem_1 = SubFieldUtilities.GetInformationItemAt(fld_09_309, 0, 1); //RDF
            var fld_09_309InfItem1Title = (fld_09_309infItem_1 != null) ? fld_09_309infItem_1.TestTitle : "9.309-RDF";
            var fld_09_309InfItem1Value = (fld_09_309infItem_1 != null) ? fld_09_309infItem_1.GetValueString(false) : string.Empty;
            var defRep_09_309_RDF = new Info_09_309_RDF_2011();
            // The RDF of 9.311 plays the same role for 9.310 that the RDF of 9.309 plays for
            // 9.308.
            var fld_09_311INfItem_1 = SubFieldUtilities.GetInformationItemAt(fld_09_311, 0, 1); //RDF
            var fld_09_311InfItem1Title = (fld_09_311INfItem_1 != null) ? fld_09_311INfItem_1.TestTitle : "9.311-RDF";
            var fld_09_311InfItem1Value = (fld_09_311INfItem_1 != null) ? fld_09_311INfItem_1.GetValueString(false) : string.Empty;
            var defRep_09_311_RDF = new Info_09_311_RDF_2011();
            var fld_09_311infItem_0 = SubFieldUtilities.GetInformationItemAt(fld_09_311, 0, 0); //SFQ
            var fld_09_311InfItem0Title = (fld_09_311infItem_0 != null) ? fld_09_311infItem_0.TestTitle : "9.311-SFQ";
            var fld_09_311InfItem0Value = (fld_09_311infItem_0 != null) ? fld_09_311infItem_0.GetValueString(false) : string.Empty;
            uint res2 = 0;
            bool bool09311Sfq = fld_09_311infItem_0 != null && fld_09_311infItem_0.GetValueUint(out res2, false);
            // FWS is the only value read from 9.313. The 9.312 character rule below has no RDF
            // condition.
            var fld_09_313infItem_0 = SubFieldUtilities.GetInformationItemAt(fld_09_313, 0, 0); //FWS
            var fld_09_313InfItem0Title = (fld_09_313infItem_0 != null) ? fld_09_313infItem_0.TestTitle : "9.313-FWS";
            var fld_09_313InfItem0Value = (fld_09_313infItem_0 != null) ? fld_09_313infItem_0.GetValueString(false) : string.Empty;
            uint res3 = 0;
            bool bool09313Fws = fld_09_313infItem_0 != null && fld_09_313infItem_0.GetValueUint(out res3, false);
            if (fld_09_308 != null)
            {
                var altTestName308 = fld_09_308.TestNameFormat("SubfieldCount-Dependent");
                var value308 = fld_09_308.SubFields.Count;
                var description308 = string.Format("The number of Subfields present ({0}) must be less than or equal to EHI/GSZ rounded up. The value of {1} is {2}, and the value of {3} is {4}.",
                        value308, fld_09_300InfItem1Title, fld_09_300InfItem1Value == string.Empty ? "not specified" : "(" + fld_09_300InfItem1Value+")",
                        fld_09_309InfItem0Title, fld_09_309InfItem0Value == string.Empty ? "not specified" : "(" + fld_09_309InfItem0Value + ")");
                var testResult308 = eResult.PASS;
                // Fails only when EHI and GSZ both parse and the count exceeds EHI divided by GSZ,
                // rounded up; otherwise PASS. Example: EHI 1000 and GSZ 64 give 15.625, rounded to
                // 16, so 16 subfields pass and 17 fail. A GSZ of 0 makes the double division
                // infinite or NaN, the comparison is false, and the result is PASS.
                if (bool2108Height && bool09309Gsz && value308 > Math.Ceiling((double)w2108height / res))
                    testResult308 = eResult.FAIL;
                fld_09_308.Results.Add(new Result(eLevel.ONE, altTestName308, testResult308, description308));
                //--------------
                var altTestName308Char = fld_09_308.TestNameFormat("CharCount-Dependent");
                // The UNC test is evaluated once for the field. When RDF holds anything else, each
                // subfield gets a PASS whose description says the condition does not apply.
                var condCltWsq = new CondValueTest(new Equals("UNC"), fld_09_309infItem_1, defRep_09_309_RDF.RecordType, defRep_09_309_RDF.FieldNumber, defRep_09_309_RDF.Mnemonic);
                var bCondEqRawDataFormatUnc = condCltWsq.Status;
                foreach (var subField308 in fld_09_308.SubFields)
                {
                    // Each subfield is cast to ValueSubField to read its string. The cast throws
                    // InvalidCastException for any other subfield type.
                    var dependentItem308 = subField308;
                    //--------------
                    var dependentValue308 = ((ValueSubField)dependentItem308).GetValueString(false).Length;
                    //--------------
                    var testResult308Char = eResult.PASS;
                    if (bCondEqRawDataFormatUnc && bool2108Width && bool09309Gsz)
                    {
                        // Example: EWI 800 and GSZ 64 give 12.5, rounded to 13, so each 9.308
                        // subfield must be exactly 13 characters long.
                        if (dependentValue308 != (int)Math.Ceiling((double)w2108width / res))
                            testResult308Char = eResult.FAIL;
                    }
                    var description308Char = String.Format("If the value of {0} is UNC, then the character count of {1} must be equal to {2}/{3} rounded up. {7} The character count of {1} is {4}, the value of {2} is {5}, and the value of {3} is {6}.",
                        fld_09_309InfItem1Title, fld_09_308.TestTitle, fld_09_300InfItem0Title, fld_09_309InfItem0Title, dependentValue308,
                        fld_09_300InfItem0Value == string.Empty ? "not specified" : "(" + fld_09_300InfItem0Value+")",
                        fld_09_309InfItem0Value == string.Empty ? "not specified" : "("+ fld_09_309InfItem0Value + ")",
                        "The value of "+fld_09_309InfItem1Title+" is ("+ (fld_09_309InfItem1Value==string.Empty ? "not specified" : "(" + fld_09_309InfItem1Value + ")") +"), so the condition "+((bCondEqRawDataFormatUnc) ? "applies" : "does not apply")+".");
                    // The character-count result is attached to the subfield, so each row of 9.308
                    // is judged separately.
                    dependentItem308.Results.Add(new Result(eLevel.ONE, altTestName308Char, testResult308Char, description308Char));
                }
            }
            if (fld_09_310 != null)
            {
                var altTestName310 = fld_09_310.TestNameFormat("SubfieldCount-Dependent");
                var value310 = fld_09_310.SubFields.Count;
                var description310 = string.Format("The number of Subfields present ({0}) must be less than or equal to EHI/SFQ rounded up. The value of {1} is {2}, and the value of {3} is {4}.",
                        value310, fld_09_300InfItem1Title, fld_09_300InfItem1Value == string.Empty ? "not specified" : "(" + fld_09_300InfItem1Value + ")",
                        fld_09_311InfItem0Title, fld_09_311InfItem0Value == string.Empty ? "not specified" : "(" + fld_09_311InfItem0Value + ")");
                var testResult310 = eResult.PASS;
                // Same rule as for 9.308, with SFQ from 9.311 as the divisor. For example, EHI
                // 1000 and SFQ 100 allow at most 10 subfields.
                if (bool2108Height && bool09311Sfq && value310 > Math.Ceiling((double)w2108height / res2))
                    testResult310 = eResult.FAIL;
                fld_09_310.Results.Add(new Result(eLevel.ONE, altTestName310, testResult310, description310));
                //--------------
                var altTestName310Char = fld_09_310.TestNameFormat("CharCount-Dependent");
                // Reads the RDF of 9.311, not 9.309. Each of the two count rules uses its own
                // field's RDF.
                var condCltWsq = new CondValueTest(new Equals("UNC"), fld_09_311INfItem_1, defRep_09_311_RDF.RecordType, defRep_09_311_RDF.FieldNumber, defRep_09_311_RDF.Mnemonic);
                var bCondEqRawDataFormatUnc = condCltWsq.Status;
                foreach (var subField310 in fld_09_310.SubFields)
                {
                    var dependentitem310 = subField310;
                    var dependentValue310 = ((ValueSubField)dependentitem310).GetValueString(false).Length;
                    //--------------
                    var testResult310Char = eResult.PASS;
                    if (bCondEqRawDataFormatUnc && bool2108Width && bool09311Sfq)
                    {
                        // Twice the rounded quotient. Example: EWI 800 and SFQ 60 give 13.33,
                        // rounded to 14, so 28 characters are required.
                        if (dependentValue310 != 2 * (int)Math.Ceiling((double)w2108width / res2))
                            testResult310Char = eResult.FAIL;
                    }
                    var description310Char = String.Format("If the value of {0} is UNC, then the character count of {1} must be equal to 2 times the value of {2}/{3} after rounding up. {7} The character count of {1} is {4}, the value of {2} is {5}, and the value of {3} is {6}.",
                        fld_09_311InfItem1Title, fld_09_310.TestTitle, fld_09_300InfItem0Title, fld_09_311InfItem0Title, dependentValue310,
                        fld_09_300InfItem0Value == string.Empty ? "not specified" : "(" + fld_09_300InfItem0Value+")",
                        fld_09_311InfItem0Value == string.Empty ? "not specified" : "(" + fld_09_311InfItem0Value+")",
                        "The value of "+ fld_09_311InfItem1Title + " is ("+ ((fld_09_311InfItem1Value==string.Empty) ? "not specified" : "(" + fld_09_311InfItem1Value + ")")+"), so the condition "+((bCondEqRawDataFormatUnc) ? "applies" : "does not apply")+".");
                    dependentitem310.Results.Add(new Result(eLevel.ONE, altTestName310Char, testResult310Char, description310Char));
                }
            }
            if (fld_09_312 != null)
            {
                var altTestName312 = fld_09_312.TestNameFormat("SubfieldCount-Dependent");
                var value312 = fld_09_312.SubFields.Count;
                var description312 = string.Format("The number of Subfields present ({0}) must be less than or equal to EHI/FWS rounded up. The value of {1} is {2}, and the value of {3} is {4}.",
                        value312, fld_09_300InfItem1Title, fld_09_300InfItem1Value == string.Empty ? "not specified" : "(" + fld_09_300InfItem1Value + ")",
                        fld_09_313InfItem0Title, fld_09_313InfItem0Value == string.Empty ? "not specified" : "(" + fld_09_313InfItem0Value + ")");
                // Starts at FAIL, unlike the 9.308 and 9.310 checks, so a missing or unparsable
                // EHI or FWS makes this count test fail. Example: EHI 600 and FWS 50 give 12, and
                // 12 subfields pass.
                var testResult312 = eResult.FAIL;
                if (bool2108Height && bool09313Fws && value312 <= Math.Ceiling((double)w2108height / res3))
                    testResult312 = eResult.PASS;
                fld_09_312.Results.Add(new Result(eLevel.ONE, altTestName312, testResult312, description312));
                //--------------
                var altTestName312Char = fld_09_312.TestNameFormat("CharCount-Dependent");
                foreach (var subField312 in fld_09_312.SubFields)
                {
                    var dependentitem312 = subField312;
                    var dependentValue312 = ((ValueSubField)dependentitem312).GetValueString(false).Length;
                    //--------------
                    var testResult312Char = eResult.PASS;
                    // No RDF condition here; the rule applies whenever EWI and FWS parse. For
                    // example, EWI 500 and FWS 40 give 12.5, rounded to 13, so 26 characters are
                    // required.
                    if (bool2108Width && bool09313Fws)
                    {
                        if (dependentValue312 != 2 * (int)Math.Ceiling((double)w2108width / res3))
                            testResult312Char = eResult.FAIL;
                    }
                    var description312Char = String.Format("The character count of {0} must be equal to 2 times the value of {1}/{2} after rounding up. The character count of {0} is {3}, the value of {1} is {4}, and the value of {2} is {5}.",
                        fld_09_312.TestTitle, fld_09_300InfItem0Title, fld_09_313InfItem0Title, dependentValue312,
                        fld_09_300InfItem0Value == string.Empty ? "not specified" : "(" + fld_09_300InfItem0Value+")",
                        fld_09_313InfItem0Value == string.Empty ? "not specified" : "(" + fld_09_313InfItem0Value + ")");
                    dependentitem312.Results.Add(new Result(eLevel.ONE, altTestName312Char, testResult312Char, description312Char));
                }
            }
        }
        // Dependent On: Field_09_126_CBI_An2011
        // Passes If: the dependent field is present only if the CBI value is 514 or 515
        public void AddTestDependentOnCft(uint dependentFldNum, string dependentMnem)
        {
            // Reads item 1 of the first subfield of 9.126 and hands RecordLevelTester the
            // dependent field number. The constraint on that item is a MemberOf list holding the
            // texts 514 and 515.
            var infItemCft = GetFirstOccurrenceByNumber(126);
            var cft = new Info_09_126_CFT_2011();
            var version2Subfield1 = SubFieldUtilities.GetInformationItemAt(infItemCft, 0, 1);
            var byEq514or515 = new MemberOf(new List<string> { "514", "515" }, false);
            // The Info_09_126_CFT_2011 instance describes the item being constrained, and the
            // dependent mnemonic names the field whose presence is judged.
            RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(this,
                dependentFldNum,
                dependentMnem, version2Subfield1,
                cft,
                byEq514or515, false, false);
        }
        #endregion
        #region CommonConditionals
        // Dependent On: Info_09_003_IMP_2011
        // Passes If: the dependent field is present only for fingerprint impression types
        public void AddTestConditional_OnlyFpType(uint dependentFldNum, string dependentMnem)
        {
            // Uses the typed lookup with ValueTaggedField, the class Refine gives field 3.
            var infItem = GetFirstOccurrenceByNumber<ValueTaggedField>(3);
            var imp = new Info_09_003_IMP_2011();
            var eqFrrOnly = new MemberOfTable<uint>(AnsiPelsalioTables2011.TableFrictionRidgeImpressionTypesFpOnly, true, true);
            RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(this,
                dependentFldNum,
                dependentMnem, 
                infItem, 
                imp,eqFrrOnly, false, false);
        }
        #endregion
        #region Value-Dependent
        // Dependent On: Field_09_137_FMD_An2011, Field_09_139_CIN_An2011, Field_09_140_DIN_An2011, Info_09_128_HLL_2011, Info_09_129_VLL_2011
        // Passes If: item values compare to HLL / VLL
        protected virtual void AddTestValueDependentOnHllVll()
        {
            // Default settings are compareType -1 with equality passing. A derived record can
            // override this method to call the Adjustable version with others.
            AddTestValueDependentOnHllVllAdjustable(-1, true);
        }
        // For each subfield of the first 9.137, 9.139 and 9.140, two items are compared: the first
        // against 9.128 and the second against 9.129. These are items 1 and 2 in 9.137, and items
        // 0 and 1 in the other two fields. Each compared item gets its own result. How compareType
        // is applied lies in CondVcValueCompare.
        protected void AddTestValueDependentOnHllVllAdjustable(int compareType = -1, bool equalPasses = true)
        {
            var fieldThps = GetFirstOccurrenceByNumber(137);
            var fieldTVps = GetFirstOccurrenceByNumber(139);
            var fieldDin = GetFirstOccurrenceByNumber(140);
            // If 9.128 or 9.129 is absent or not an IValueContainer, null is handed on to
            // CondVcValueCompare.
            var infItemHll = GetFirstOccurrenceByNumber(128) as IValueContainer;
            var infItemVll = GetFirstOccurrenceByNumber(129) as IValueContainer;
            if (fieldThps != null)
            {
                foreach (var subField in fieldThps.SubFields)
                {
                    var hll = SubFieldUtilities.GetInformationItemAt(subField, 1);
                    var vll = SubFieldUtilities.GetInformationItemAt(subField, 2);
                    var hllTests = hll.TestNameFormat("Value-Dependent");
                    var vllTests = vll.TestNameFormat("Value-Dependent");
                    var hllCondition = new CondVcValueCompare(hll, infItemHll, compareType, equalPasses, false, false);
                    var vllCondition = new CondVcValueCompare(vll, infItemVll, compareType, equalPasses, false, false);
                    hll.Results.Add(ConditionalTests.TestConditional(hllTests, hllCondition));
                    vll.Results.Add(ConditionalTests.TestConditional(vllTests, vllCondition));
                }
            }
            if (fieldTVps != null)
            {
                foreach (var subField in fieldTVps.SubFields)
                {
                    // In 9.139 the compared items start at index 0, unlike 9.137, where item 0 is
                    // skipped.
                    var sf = SubFieldUtilities.GetInformationItemAt(subField, 0);
                    var fvw = SubFieldUtilities.GetInformationItemAt(subField, 1);
                    var sfTests = sf.TestNameFormat("Value-Dependent");
                    var fvwTests = fvw.TestNameFormat("Value-Dependent");

                    var sfCondition = new CondVcValueCompare(sf, infItemHll, compareType, equalPasses, false, false);
                    var fvwCondition = new CondVcValueCompare(fvw, infItemVll, compareType, equalPasses, false, false);
                    sf.Results.Add(ConditionalTests.TestConditional(sfTests, sfCondition));
                    fvw.Results.Add(ConditionalTests.TestConditional(fvwTests, fvwCondition));
                }
            }
            if (fieldDin != null)
            {
                foreach (var subField in fieldDin.SubFields)
                {
                    var cpd = SubFieldUtilities.GetInformationItemAt(subField, 0);
                    var cpw = SubFieldUtilities.GetInformationItemAt(subField, 1);
                    var cpdTests = cpd.TestNameFormat("Value-Dependent");
                    var cpwTests = cpw.TestNameFormat("Value-Dependent");
                    var cpdCondition = new CondVcValueCompare(cpd, infItemHll, compareType, equalPasses, false, false);
                    var cpwCondition = new CondVcValueCompare(cpw, infItemVll, compareType, equalPasses, false, false);
                    cpd.Results.Add(ConditionalTests.TestConditional(cpdTests, cpdCondition));
                    cpw.Results.Add(ConditionalTests.TestConditional(cpwTests, cpwCondition));
                }
            }
        }
        // Dependent On: Field_09_300_ROI_An2011 (EWI, EHI)
        // Passes If: horizontal item values of the EFS fields compare to EWI, vertical item values compare to EHI
        protected virtual void AddTestValueDependentOnEwiEhi()
        {
            // Defaults differ from the HLL/VLL wrapper: compareType is still -1, but equality does
            // not pass.
            AddTestValueDependentOnEwiEhiAdjustable(-1, false);
        }
        // In each listed EFS field, X items are compared with EWI and Y items with EHI. Single
        // points use items 0 and 1; 9.335, 9.341 and 9.342 hold two points in items 0 to 3; 9.361
        // uses items 4 and 5.
        protected void AddTestValueDependentOnEwiEhiAdjustable(int compareType = -1, bool equalPasses = false)
        {
            var fieldCor = GetFirstOccurrenceByNumber(320);
            var fieldDel = GetFirstOccurrenceByNumber(321);
            var fieldMin = GetFirstOccurrenceByNumber(331);
            var fieldRcc = GetFirstOccurrenceByNumber(335);
            var fieldDot = GetFirstOccurrenceByNumber(340);
            var fieldInr = GetFirstOccurrenceByNumber(341);
            var fieldCld = GetFirstOccurrenceByNumber(342);
            var fieldRef = GetFirstOccurrenceByNumber(343);
            var fieldPor = GetFirstOccurrenceByNumber(345);
            var fieldCpf = GetFirstOccurrenceByNumber(361);
            var fieldEwi = GetFirstOccurrenceByNumber(300);
            // EWI and EHI are read once from the first subfield of 9.300 and shared by the
            // comparisons for all ten fields below.
            var subfield0Ewi = SubFieldUtilities.GetInformationItemAt(fieldEwi, 0, 0);
            var subfield1Ehi = SubFieldUtilities.GetInformationItemAt(fieldEwi, 0, 1);
            if (fieldCor != null)
            {
                foreach (var subField in fieldCor.SubFields)
                {
                    var sfX = SubFieldUtilities.GetInformationItemAt(subField, 0);
                    var sfY = SubFieldUtilities.GetInformationItemAt(subField, 1);
                    var sfXTests = sfX.TestNameFormat("Value-Dependent");
                    var sfYTests = sfY.TestNameFormat("Value-Dependent");
                    var sfXCondition = new CondVcValueCompare(sfX, subfield0Ewi, compareType, equalPasses, false, false);
                    var sfYCondition = new CondVcValueCompare(sfY, subfield1Ehi, compareType, equalPasses, false, false);
                    sfX.Results.Add(ConditionalTests.TestConditional(sfXTests, sfXCondition));
                    sfY.Results.Add(ConditionalTests.TestConditional(sfYTests, sfYCondition));
                }
            }
            if (fieldDel != null)
            {
                foreach (var subField in fieldDel.SubFields)
                {
                    var sfX = SubFieldUtilities.GetInformationItemAt(subField, 0);
                    var sfY = SubFieldUtilities.GetInformationItemAt(subField, 1);
                    var sfXTests = sfX.TestNameFormat("Value-Dependent");
                    var sfYTests = sfY.TestNameFormat("Value-Dependent");
                    var sfXCondition = new CondVcValueCompare(sfX, subfield0Ewi, compareType, equalPasses, false, false);
                    var sfYCondition = new CondVcValueCompare(sfY, subfield1Ehi, compareType, equalPasses, false, false);
                    sfX.Results.Add(ConditionalTests.TestConditional(sfXTests, sfXCondition));
                    sfY.Results.Add(ConditionalTests.TestConditional(sfYTests, sfYCondition));
                }
            }
            // Points in 9.331 are checked here, and each X and Y item gets its own result.
            if (fieldMin != null)
            {
                foreach (var subField in fieldMin.SubFields)
                {
                    var sfX = SubFieldUtilities.GetInformationItemAt(subField, 0);
                    var sfY = SubFieldUtilities.GetInformationItemAt(subField, 1);
                    var sfXTests = sfX.TestNameFormat("Value-Dependent");
                    var sfYTests = sfY.TestNameFormat("Value-Dependent");
                    var sfXCondition = new CondVcValueCompare(sfX, subfield0Ewi, compareType, equalPasses, false, false);
                    var sfYCondition = new CondVcValueCompare(sfY, subfield1Ehi, compareType, equalPasses, false, false);
                    sfX.Results.Add(ConditionalTests.TestConditional(sfXTests, sfXCondition));
                    sfY.Results.Add(ConditionalTests.TestConditional(sfYTests, sfYCondition));
                }
            }
            if (fieldMin != null)
            {
                foreach (var subField in fieldMin.SubFields)
                {
                    var sfX = SubFieldUtilities.GetInformationItemAt(subField, 0);
                    var sfY = SubFieldUtilities.GetInformationItemAt(subField, 1);
                    var sfXTests = sfX.TestNameFormat("Value-Dependent");
                    var sfYTests = sfY.TestNameFormat("Value-Dependent");
                    var sfXCondition = new CondVcValueCompare(sfX, subfield0Ewi, compareType, equalPasses, false, false);
                    var sfYCondition = new CondVcValueCompare(sfY, subfield1Ehi, compareType, equalPasses, false, false);
                    sfX.Results.Add(ConditionalTests.TestConditional(sfXTests, sfXCondition));
                    sfY.Results.Add(ConditionalTests.TestConditional(sfYTests, sfYCondition));
                }
            }
            if (fieldRcc != null)
            {
                foreach (var subField in fieldRcc.SubFields)
                {
                    // Two points per subfield: items 0 and 2 are X values checked against EWI, and
                    // items 1 and 3 are Y values checked against EHI.
                    var sfX1 = SubFieldUtilities.GetInformationItemAt(subField, 0);
                    var sfY1 = SubFieldUtilities.GetInformationItemAt(subField, 1);
                    var sfX2 = SubFieldUtilities.GetInformationItemAt(subField, 2);
                    var sfY2 = SubFieldUtilities.GetInformationItemAt(subField, 3);
                    var sfX1Tests = sfX1.TestNameFormat("Value-Dependent");
                    var sfY1Tests = sfY1.TestNameFormat("Value-Dependent");
                    var sfX2Tests = sfX2.TestNameFormat("Value-Dependent");
                    var sfY2Tests = sfY2.TestNameFormat("Value-Dependent");
                    var sfX1Condition = new CondVcValueCompare(sfX1, subfield0Ewi, compareType, equalPasses, false, false);
                    var sfY1Condition = new CondVcValueCompare(sfY1, subfield1Ehi, compareType, equalPasses, false, false);
                    var sfX2Condition = new CondVcValueCompare(sfX2, subfield0Ewi, compareType, equalPasses, false, false);
                    var sfY2Condition = new CondVcValueCompare(sfY2, subfield1Ehi, compareType, equalPasses, false, false);
                    sfX1.Results.Add(ConditionalTests.TestConditional(sfX1Tests, sfX1Condition));
                    sfY1.Results.Add(ConditionalTests.TestConditional(sfY1Tests, sfY1Condition));
                    sfX2.Results.Add(ConditionalTests.TestConditional(sfX2Tests, sfX2Condition));
                    sfY2.Results.Add(ConditionalTests.TestConditional(sfY2Tests, sfY2Condition));
                }
            }
            if (fieldDot != null)
            {
                foreach (var subField in fieldDot.SubFields)
                {
                    var sfX = SubFieldUtilities.GetInformationItemAt(subField, 0);
                    var sfY = SubFieldUtilities.GetInformationItemAt(subField, 1);
                    var sfXTests = sfX.TestNameFormat("Value-Dependent");
                    var sfYTests = sfY.TestNameFormat("Value-Dependent");
                    var sfXCondition = new CondVcValueCompare(sfX, subfield0Ewi, compareType, equalPasses, false, false);
                    var sfYCondition = new CondVcValueCompare(sfY, subfield1Ehi, compareType, equalPasses, false, false);
                    sfX.Results.Add(ConditionalTests.TestConditional(sfXTests, sfXCondition));
                    sfY.Results.Add(ConditionalTests.TestConditional(sfYTests, sfYCondition));
                }
            }
            if (fieldInr != null)
            {
                foreach (var subField in fieldInr.SubFields)
                {
                    var sfX1 = SubFieldUtilities.GetInformationItemAt(subField, 0);
                    var sfY1 = SubFieldUtilities.GetInformationItemAt(subField, 1);
                    var sfX2 = SubFieldUtilities.GetInformationItemAt(subField, 2);
                    var sfY2 = SubFieldUtilities.GetInformationItemAt(subField, 3);
                    var sfX1Tests = sfX1.TestNameFormat("Value-Dependent");
                    var sfY1Tests = sfY1.TestNameFormat("Value-Dependent");
                    var sfX2Tests = sfX2.TestNameFormat("Value-Dependent");
                    var sfY2Tests = sfY2.TestNameFormat("Value-Dependent");
                    var sfX1Condition = new CondVcValueCompare(sfX1, subfield0Ewi, compareType, equalPasses, false, false);
                    var sfY1Condition = new CondVcValueCompare(sfY1, subfield1Ehi, compareType, equalPasses, false, false);
                    var sfX2Condition = new CondVcValueCompare(sfX2, subfield0Ewi, compareType, equalPasses, false, false);
                    var sfY2Condition = new CondVcValueCompare(sfY2, subfield1Ehi, compareType, equalPasses, false, false);
                    sfX1.Results.Add(ConditionalTests.TestConditional(sfX1Tests, sfX1Condition));
                    sfY1.Results.Add(ConditionalTests.TestConditional(sfY1Tests, sfY1Condition));
                    sfX2.Results.Add(ConditionalTests.TestConditional(sfX2Tests, sfX2Condition));
                    sfY2.Results.Add(ConditionalTests.TestConditional(sfY2Tests, sfY2Condition));
                }
            }
            if (fieldCld != null)
            {
                foreach (var subField in fieldCld.SubFields)
                {
                    var sfX1 = SubFieldUtilities.GetInformationItemAt(subField, 0);
                    var sfY1 = SubFieldUtilities.GetInformationItemAt(subField, 1);
                    var sfX2 = SubFieldUtilities.GetInformationItemAt(subField, 2);
                    var sfY2 = SubFieldUtilities.GetInformationItemAt(subField, 3);
                    var sfX1Tests = sfX1.TestNameFormat("Value-Dependent");
                    var sfY1Tests = sfY1.TestNameFormat("Value-Dependent");
                    var sfX2Tests = sfX2.TestNameFormat("Value-Dependent");
                    var sfY2Tests = sfY2.TestNameFormat("Value-Dependent");
                    var sfX1Condition = new CondVcValueCompare(sfX1, subfield0Ewi, compareType, equalPasses, false, false);
                    var sfY1Condition = new CondVcValueCompare(sfY1, subfield1Ehi, compareType, equalPasses, false, false);
                    var sfX2Condition = new CondVcValueCompare(sfX2, subfield0Ewi, compareType, equalPasses, false, false);
                    var sfY2Condition = new CondVcValueCompare(sfY2, subfield1Ehi, compareType, equalPasses, false, false);
                    sfX1.Results.Add(ConditionalTests.TestConditional(sfX1Tests, sfX1Condition));
                    sfY1.Results.Add(ConditionalTests.TestConditional(sfY1Tests, sfY1Condition));
                    sfX2.Results.Add(ConditionalTests.TestConditional(sfX2Tests, sfX2Condition));
                    sfY2.Results.Add(ConditionalTests.TestConditional(sfY2Tests, sfY2Condition));
                }
            }
            if (fieldRef != null)
            {
                foreach (var subField in fieldRef.SubFields)
                {
                    var sfX = SubFieldUtilities.GetInformationItemAt(subField, 0);
                    var sfY = SubFieldUtilities.GetInformationItemAt(subField, 1);
                    var sfXTests = sfX.TestNameFormat("Value-Dependent");
                    var sfYTests = sfY.TestNameFormat("Value-Dependent");
                    var sfXCondition = new CondVcValueCompare(sfX, subfield0Ewi, compareType, equalPasses, false, false);
                    var sfYCondition = new CondVcValueCompare(sfY, subfield1Ehi, compareType, equalPasses, false, false);
                    sfX.Results.Add(ConditionalTests.TestConditional(sfXTests, sfXCondition));
                    sfY.Results.Add(ConditionalTests.TestConditional(sfYTests, sfYCondition));
                }
            }
            if (fieldPor != null)
            {
                foreach (var subField in fieldPor.SubFields)
                {
                    var sfX = SubFieldUtilities.GetInformationItemAt(subField, 0);
                    var sfY = SubFieldUtilities.GetInformationItemAt(subField, 1);
                    var sfXTests = sfX.TestNameFormat("Value-Dependent");
                    var sfYTests = sfY.TestNameFormat("Value-Dependent");
                    var sfXCondition = new CondVcValueCompare(sfX, subfield0Ewi, compareType, equalPasses, false, false);
                    var sfYCondition = new CondVcValueCompare(sfY, subfield1Ehi, compareType, equalPasses, false, false);
                    sfX.Results.Add(ConditionalTests.TestConditional(sfXTests, sfXCondition));
                    sfY.Results.Add(ConditionalTests.TestConditional(sfYTests, sfYCondition));
                }
            }
            if (fieldCpf != null)
            {
                foreach (var subField in fieldCpf.SubFields)
                {
                    // In 9.361 the point sits at items 4 and 5, not at the start of the subfield.
                    var sfX = SubFieldUtilities.GetInformationItemAt(subField, 4);
                    var sfY = SubFieldUtilities.GetInformationItemAt(subField, 5);
                    var sfXTests = sfX.TestNameFormat("Value-Dependent");
                    var sfYTests = sfY.TestNameFormat("Value-Dependent");
                    var sfXCondition = new CondVcValueCompare(sfX, subfield0Ewi, compareType, equalPasses, false, false);
                    var sfYCondition = new CondVcValueCompare(sfY, subfield1Ehi, compareType, equalPasses, false, false);
                    sfX.Results.Add(ConditionalTests.TestConditional(sfXTests, sfXCondition));
                    sfY.Results.Add(ConditionalTests.TestConditional(sfYTests, sfYCondition));
                }
            }
        }
        // Dependent On: Field_09_323_CPR_An2011, Field_09_300_ROI_An2011 (EHO, EVO)
        // Passes If: CPR items are greater than the negative of EHO / EVO
        protected virtual void AddTestValueDependentOnEhoEvo()
        {
            // Default passes equalPasses false to GreaterThan, so a value equal to the negative
            // offset is not accepted.
            AddTestValueDependentOnEhoEvoAdjustable(false);
        }
        // Items 1 and 2 of each subfield of the first 9.323 are tested against the negatives of
        // EHO and EVO, which are items 2 and 3 of the first subfield of 9.300. The limit is built
        // as text by prefixing a minus sign, and a missing offset becomes 0. Example: EHO 150
        // gives -150, so an item of -100 passes and -200 fails.
        protected void AddTestValueDependentOnEhoEvoAdjustable(bool equalPasses = false)
        {
            var fieldThps = GetFirstOccurrenceByNumber(323);
            var fieldRoi2108 = GetFirstOccurrenceByNumber(300);
            var infItemEHO = SubFieldUtilities.GetInformationItemAt(fieldRoi2108, 0, 2);
            var infItemEVO = SubFieldUtilities.GetInformationItemAt(fieldRoi2108, 0, 3);
            if (fieldThps != null)
            {
                foreach (var subField in fieldThps.SubFields)
                {
                    var ecd = SubFieldUtilities.GetInformationItemAt(subField, 1);
                    var cpw = SubFieldUtilities.GetInformationItemAt(subField, 2);
                    var ewiTests = ecd.TestNameFormat("Value-Dependent");
                    var ehiTests = cpw.TestNameFormat("Value-Dependent");
                    string ehoVal = (infItemEHO != null) ? infItemEHO.GetValueString(false) : string.Empty;
                    string evoVal = (infItemEVO != null) ? infItemEVO.GetValueString(false) : string.Empty;
                    // A char plus a string concatenates, so EHO 150 yields the text -150.
                    string ecdConst = ehoVal == string.Empty ? "0" : '-' + infItemEHO.GetValueString(false);
                    string cpwConst = evoVal == string.Empty ? "0" : '-' + infItemEVO.GetValueString(false);
                    // The item's ParentFieldNumber and the record's RecordType identify it in the
                    // message, instead of a separate Info descriptor.
                    var ewiCondition = new CondValueTest(new GreaterThan(ecdConst, equalPasses), ecd, RecordType, ecd.ParentFieldNumber, ecd.ValueDescriptions.Mnemonic);
                    var ehiCondition = new CondValueTest(new GreaterThan(cpwConst, equalPasses), cpw, RecordType, cpw.ParentFieldNumber, cpw.ValueDescriptions.Mnemonic);
                    var ecdResult = ConditionalTests.TestConditional(ewiTests, ewiCondition);
                    var cpwResult = ConditionalTests.TestConditional(ehiTests, ehiCondition);
                    // The note is appended after the result is built, so it ends the message
                    // whatever the outcome.
                    ecdResult.Message = ecdResult.Message + " The value constraint " + ecdConst + " is the negative of the EHO value.";
                    cpwResult.Message = cpwResult.Message + " The value constraint " + cpwConst + " is the negative of the EVO value.";
                    ecd.Results.Add(ecdResult);
                    cpw.Results.Add(cpwResult);
                }
            }
        }
        // Dependent On: Field_09_137_FMD_An2011, Field_09_138_RCI_An2011, Info_09_136_NOM_2011
        // Passes If: 9.137 subfield count equals NOM, 9.138 subfield count is between 2 and 8*NOM + 1
        protected virtual void AddTestValueDependentOnNom()
        {
            // Defaults are compareType -1 with equality passing.
            AddTestValueDependentOnNomAdjustable(-1, true);
        }
        // Reads NOM from 9.136 once. hasValue is true only when NOM exists and parses as uint;
        // without it, both count tests fail rather than being skipped.
        protected void AddTestValueDependentOnNomAdjustable(int compareType = -1, bool equalPasses = true)
        {
            var fieldMin = GetFirstOccurrenceByNumber(137);
            var fieldNmin = GetFirstOccurrenceByNumber(138);
            var infItemNOM = GetFirstOccurrenceByNumber(136) as IValueContainer;
            // The fallback title keeps the description readable when 9.136 is missing.
            var nomTestTitle = (infItemNOM == null) ? "9.136-NOM" : infItemNOM.TestTitle;
            var nom = (infItemNOM == null) ? string.Empty : infItemNOM.GetValueString(false);
            uint testVal = 0;
            var hasValue = infItemNOM != null && infItemNOM.GetValueUint(out testVal, false);
            if (fieldMin != null)
            {
                var altTestName = fieldMin.TestNameFormat("SubfieldCount-Dependent");
                var value = fieldMin.SubFields.Count;
                var description = string.Format("The number of Subfields present ({0}) must equal the value of {1}{2}.",
                        value, nomTestTitle, (nom == string.Empty) ? ", but the value is not specified" : string.Format(" ({0})", nom));
                // Example: NOM 3 passes with exactly 3 subfields in 9.137 and fails with 2 or 4.
                var testResult = (!hasValue) ? eResult.FAIL : ((value == testVal) ? eResult.PASS : eResult.FAIL);
                fieldMin.Results.Add(new Result(eLevel.ONE, altTestName, testResult, description)); //must equal
            }
            if (fieldNmin != null)
            {
                var altTestName = fieldNmin.TestNameFormat("SubfieldCount-Dependent");
                var value = fieldNmin.SubFields.Count;
                var description = string.Format("The number of Subfields present ({0}) must be greater than or equal to 2 and less than or equal to 8*NOM + 1. The value of {1} is{2}.",
                        value, nomTestTitle, (nom == string.Empty) ? " not specified" : string.Format(" ({0})", nom));

                // Example: NOM 2 allows 2 to 17 subfields in 9.138. NOM 0 allows none, since the
                // upper bound is then 1 while at least 2 are required.
                var testResult = (!hasValue) ? eResult.FAIL : (value >= 2 && value <= 8 * testVal + 1) ? eResult.PASS : eResult.FAIL;
                fieldNmin.Results.Add(new Result(eLevel.ONE, altTestName, testResult, description));
                // Starts at index 1, so the first subfield of 9.138 is not value-tested. In the
                // others, item 0 and item 1 are each compared with NOM when present.
                for (var index = 1; index < fieldNmin.SubFields.Count; ++index)
                {
                    var subfield = fieldNmin.SubFields[index];
                    var afduAvailable = SubFieldUtilities.GetInformationItemAt(subfield, 0);
                    if (afduAvailable != null)
                    {
                        var avlTestName = afduAvailable.TestNameFormat("Value-Dependent");
                        // The whole 9.136 value container is passed, so each comparison reads NOM
                        // itself rather than the parsed testVal.
                        var avlCondition = new CondVcValueCompare(afduAvailable, infItemNOM, compareType, equalPasses, false, false);
                        afduAvailable.Results.Add(ConditionalTests.TestConditional(avlTestName, avlCondition));
                    }
                    var fingerNumber = SubFieldUtilities.GetInformationItemAt(subfield, 1);
                    // A missing item 1 skips only that comparison; item 0 of the same subfield was
                    // already tested above.
                    if (fingerNumber == null)
                        continue;
                    var fgpTestName = fingerNumber.TestNameFormat("Value-Dependent");
                    var fgpCondition = new CondVcValueCompare(fingerNumber, infItemNOM, compareType, equalPasses, false, false);
                    fingerNumber.Results.Add(ConditionalTests.TestConditional(fgpTestName, fgpCondition));
                }
            }
        }
        #endregion
        #endregion
    }
}
