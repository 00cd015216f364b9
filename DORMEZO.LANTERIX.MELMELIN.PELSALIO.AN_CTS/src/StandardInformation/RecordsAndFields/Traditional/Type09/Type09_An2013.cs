/*
 * Describes the 2013 edition of the Type-9 minutiae record. Refine turns each raw tagged field
 * into a typed wrapper chosen by its field number, and the test methods add conformance results
 * for the record. Defined numbers map to field classes or to a ValueTaggedField with an Info
 * description. Every other number from 226 to 999 maps to Reserved, and anything else maps to
 * UndefinedTaggedField. Test adds the RCC-on-MRC, TPD-versus-FGP and TPL-versus-HLL/VLL checks
 * after the base tests, and the protected overrides give this edition's occurrence lists and
 * parameters to the shared testers.
 */
using ValueTests = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using System;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using Fields_09_142_150 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.INCITS378.Field_09_142_150;
using Fields_09_151_175 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.Field_09_151_175;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.INCITS378;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.OtherFeatureSets;
using EFS = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS;
using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09
{
	// Lists the field and information-item types the record can hold, so XmlSerializer can handle
	// them through base-typed members. A type that Refine returns but that is missing here would
	// fail when the record is serialized.
	[XmlInclude(typeof(ValueTaggedField))]
	[XmlInclude(typeof(Info_09_314_TRV_2011))]
	[XmlInclude(typeof(EFS.Field_09_321_DEL_An2013))]
	[XmlInclude(typeof(EFS.Field_09_322_CDR_An2013))]
	[XmlInclude(typeof(EFS.Field_09_323_CPR_An2013))]
	[XmlInclude(typeof(EFS.Field_09_324_DIS_An2011))]
	[XmlInclude(typeof(Info_09_325_NCOR_2011))]
	[XmlInclude(typeof(Info_09_326_NDEL_2011))]
	[XmlInclude(typeof(Info_09_327_NDIS_2011))]
	[XmlInclude(typeof(EFS.Field_09_331_MIN_An2011))]
	[XmlInclude(typeof(Info_09_332_MRA_2011))]
	[XmlInclude(typeof(EFS.Field_09_333_MRC_An2013))]
	[XmlInclude(typeof(Info_09_334_NMIN_2011))]
	[XmlInclude(typeof(EFS.Field_09_335_RCC_An2011))]
	[XmlInclude(typeof(EFS.Field_09_340_DOT_An2011))]
	[XmlInclude(typeof(EFS.Field_09_341_INR_An2011))]
	[XmlInclude(typeof(EFS.Field_09_342_CLD_An2011))]
	[XmlInclude(typeof(EFS.Field_09_343_REF_An2011))]
	[XmlInclude(typeof(Info_09_344_NPOR_2011))]
	[XmlInclude(typeof(EFS.Field_09_345_POR_An2011))]
	[XmlInclude(typeof(Info_09_346_NDOT_2011))]
	[XmlInclude(typeof(Info_09_347_NINR_2011))]
	[XmlInclude(typeof(Info_09_348_NCLD_2011))]
	[XmlInclude(typeof(Info_09_349_NREF_2011))]
	[XmlInclude(typeof(EFS.Field_09_350_MDF_An2011))]
	[XmlInclude(typeof(Info_09_351_COM_2011))]
	[XmlInclude(typeof(EFS.Field_09_352_LPM_An2013))]
	[XmlInclude(typeof(EFS.Field_09_353_EAA_An2011))]
	[XmlInclude(typeof(EFS.Field_09_354_EOF_An2011))]
	[XmlInclude(typeof(EFS.Field_09_355_LSB_An2011))]
	[XmlInclude(typeof(EFS.Field_09_356_LMT_An2011))]
	[XmlInclude(typeof(EFS.Field_09_357_LQI_An2011))]
	[XmlInclude(typeof(EFS.Field_09_360_AOC_An2011))]
	[XmlInclude(typeof(EFS.Field_09_361_CPF_An2011))]
	[XmlInclude(typeof(EFS.Field_09_362_ECD_An2011))]
	[XmlInclude(typeof(EFS.Field_09_363_RRC_An2011))]
	[XmlInclude(typeof(Info_09_372_SIM_2011))]
	[XmlInclude(typeof(EFS.Field_09_373_RPS_An2013))]
	[XmlInclude(typeof(EFS.Field_09_380_TPL_An2013))]
	[XmlInclude(typeof(EFS.Field_09_381_FCC_An2013))]
	[XmlInclude(typeof(EFS.Field_09_901_ULA_An2011))]
	[XmlInclude(typeof(Common.Fields.Field_XX_902_ANN_An2013))]
	[XmlInclude(typeof(Common.Fields.Field_XX_903_An2011))]
	[XmlInclude(typeof(Common.Fields.Field_XX_904_An2011))]
	[XmlInclude(typeof(Classes.Traditional.Reserved))]

	[XmlInclude(typeof(LegacyValueField))]
	[XmlInclude(typeof(Info_XX_001_LEN_2013))]
	[XmlInclude(typeof(UserDefinedTaggedField))]
	[XmlInclude(typeof(Info_09_129_VLL_2011))]
	[XmlInclude(typeof(Info_09_130_SLC_2011))]
	[XmlInclude(typeof(EFS.Field_09_313_RWF_An2011))]
	[XmlInclude(typeof(Info_09_315_PLR_2011))]
	[XmlInclude(typeof(EFS.Field_09_316_FQM_An2011))]
	[XmlInclude(typeof(EFS.Field_09_317_PGS_An2013))]
	[XmlInclude(typeof(EFS.Field_09_320_COR_An2011))]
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
	[XmlInclude(typeof(Info_09_176_OOD_2011))]
	[XmlInclude(typeof(EFS.Field_09_312_RWM_An2013))]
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
	[XmlInclude(typeof(Fields_09_142_150))]
	[XmlInclude(typeof(Fields_09_151_175))]
	[XmlInclude(typeof(Info_09_131_THPS_2011))]
	[XmlInclude(typeof(Field_09_177_PAG_An2011))]
	[XmlInclude(typeof(Field_09_178_SOD_An2011))]
	[XmlInclude(typeof(Info_09_179_DTX_2011))]
	[XmlInclude(typeof(Field_09_180_225))]
	[XmlInclude(typeof(EFS.Field_09_300_ROI_An2013))]
	[XmlInclude(typeof(EFS.Field_09_301_ORT_An2011))]
	[XmlInclude(typeof(EFS.Field_09_302_FPP_An2013))]
	[XmlInclude(typeof(EFS.Field_09_303_FSP_An2011))]
	[XmlInclude(typeof(EFS.Field_09_307_PAT_An2011))]
	[XmlInclude(typeof(EFS.Field_09_308_RQM_An2013))]
	[XmlInclude(typeof(EFS.Field_09_309_RQF_An2011))]
	[XmlInclude(typeof(EFS.Field_09_310_RFM_An2013))]
	[XmlInclude(typeof(EFS.Field_09_311_RFF_An2011))]
	
	public class Type09_An2013 : Type09
	{
		// Constructors
		public Type09_An2013()
		{
			Description = "Minutiae data";
			// RecordType takes the class's record number here, so RecordType and RecordTypeNumber
			// match unless RecordType is changed later.
			RecordType = RecordTypeNumber;
		}

		// Chains to the parameterless constructor first, so Description and RecordType are set
		// before the raw bytes are stored in Data.
		public Type09_An2013(byte[] input)
			: this()
		{
			Data = input;
		}

		// Chooses the wrapper for one parsed field by its field number and returns it. The
		// original field goes to the wrapper's constructor, and value-only fields are wrapped in a
		// ValueTaggedField with a new Info description of their item. An unknown number does not
		// throw; it is wrapped as UndefinedTaggedField instead.
		public override TaggedField Refine(TaggedField field)
		{
			// A null input yields a fresh UndefinedTaggedField that wraps no field, so the method
			// never returns null.
			if (field == null)
			{
				return new UndefinedTaggedField();
			}

			TaggedField tempField;
			// The explicit cast throws InvalidCastException if the field is not a
			// TraditionalField. The number ranges in the cases below do not overlap, so case order
			// does not change the outcome.
			switch(((TraditionalField)field).FieldNumber)
			{
				case 1:
					// Only the length description receives the record type, taken from RecordType;
					// the field 2 description on the next case is given RecordTypeNumber.
					tempField = new ValueTaggedField(field, new Info_XX_001_LEN_2013(RecordType));
					break;
				case 2:
					tempField = new ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordTypeNumber));
					break;
				case 3:
					tempField = new ValueTaggedField(field, new Info_09_003_IMP_2011());
					break;
				case 4:
					tempField = new ValueTaggedField(field, new Info_09_004_FMT_2011());
					break;
				case 5:
					tempField = new Field_09_005_An2007(field);
					break;
				case 6:
					tempField = new Field_09_006_An2007(field);
					break;
				case 7:
					tempField = new Field_09_007_An2007(field);
					break;
				case 8:
					tempField = new Field_09_008_An2007(field);
					break;
				case 9:
					tempField = new Field_09_009_An2007(field);
					break;
				case 10:
					tempField = new ValueTaggedField(field, new Info_09_010_MIN_2007());
					break;
				case 11:
					tempField = new ValueTaggedField(field, new Info_09_011_RDG_2007());
					break;
				case 12:
					tempField = new Field_09_012_An2007(field);
					break;
				// Range cases share one wrapper across several numbers: field 20 satisfies 13 <=
				// 20 <= 30 and becomes Field_09_013_030, as does every other number in that range.
				case uint n when n >= 13 && n <= 30:
					tempField = new Field_09_013_030(field);
					break;
				case uint n when n >= 31 && n <= 55:
					tempField = new Field_09_031_055(field);
					break;
				case uint n when n >= 56 && n <= 70:
					tempField = new Field_09_056_070(field);
					break;
				case uint n when n >= 71 && n <= 99:
					tempField = new Field_09_071_099(field);
					break;
				case uint n when n >= 100 && n <= 125:
					tempField = new Field_09_100_125(field);
					break;
				case 126:
					tempField = new Field_09_126_CBI_An2011(field);
					break;
				case 127:
					tempField = new Field_09_127_CEI_An2011(field);
					break;
				case 128:
					tempField = new ValueTaggedField(field, new Info_09_128_HLL_2011());
					break;
				case 129:
					tempField = new ValueTaggedField(field, new Info_09_129_VLL_2011());
					break;
				case 130:
					tempField = new ValueTaggedField(field, new Info_09_130_SLC_2011());
					break;
				case 131:
					tempField = new ValueTaggedField(field, new Info_09_131_THPS_2011());
					break;
				case 132:
					tempField = new ValueTaggedField(field, new Info_09_132_TVPS_2011());
					break;
				case 133:
					tempField = new ValueTaggedField(field, new Info_09_133_FVW_2011());
					break;
				case 134:
					tempField = new ValueTaggedField(field, new Info_09_134_FGP_2011());
					break;
				case 135:
					tempField = new Field_09_135_FQD_An2011(field);
					break;
				case 136:
					tempField = new ValueTaggedField(field, new Info_09_136_NOM_2011());
					break;
				case 137:
					tempField = new Field_09_137_FMD_An2013(field);
					break;
				case 138:
					tempField = new Field_09_138_RCI_An2013(field);
					break;
				case 139:
					tempField = new Field_09_139_CIN_An2013(field);
					break;
				case 140:
					tempField = new Field_09_140_DIN_An2013(field);
					break;
				case 141:
					tempField = new Field_09_141_ADA_An2011(field);
					break;
				// Fields_09_142_150
				case uint n when n >= 142 && n <= 150:
					// Fields 142 to 150 return at once instead of assigning tempField and
					// breaking; the caller gets the same object either way.
					return new Fields_09_142_150(field);
				// Fields_09_151_175
				case uint n when n >= 151 && n <= 175:
					tempField = new Fields_09_151_175(field);
					break;
				case 176:
					tempField = new ValueTaggedField(field, new Info_09_176_OOD_2011());
					break;
				case 177:
					tempField = new Field_09_177_PAG_An2011(field);
					break;
				case 178:
					tempField = new Field_09_178_SOD_An2011(field);
					break;
				case 179:
					tempField = new ValueTaggedField(field, new Info_09_179_DTX_2011());
					break;
				case uint n when n >= 180 && n <= 225:
					tempField = new Field_09_180_225(field);
					break;
				case uint n when n >= 226 && n <= 299:
					// Numbers 226 to 299 are kept as Reserved, and
					// FieldOccurrencesAndMandatoryFields passes the same range in its
					// optional-single list.
					tempField = new Reserved(field);
					break;
				case 300:
					tempField = new EFS.Field_09_300_ROI_An2013(field);
					break;
				case 301:
					tempField = new EFS.Field_09_301_ORT_An2011(field);
					break;
				case 302:
					tempField = new EFS.Field_09_302_FPP_An2013(field);
					break;
				case 303:
					tempField = new EFS.Field_09_303_FSP_An2011(field);
					break;
				case uint n when n >= 304 && n <= 306:
					// Reserved, Field_09_304_306
					tempField = new Reserved(field);
					break;
				case 307:
					tempField = new EFS.Field_09_307_PAT_An2011(field);
					break;
				case 308:
					tempField = new EFS.Field_09_308_RQM_An2013(field);
					break;
				case 309:
					tempField = new EFS.Field_09_309_RQF_An2011(field);
					break;
				case 310:
					tempField = new EFS.Field_09_310_RFM_An2013(field);
					break;
				case 311:
					tempField = new EFS.Field_09_311_RFF_An2011(field);
					break;
				case 312:
					tempField = new EFS.Field_09_312_RWM_An2013(field);
					break;
				case 313:
					tempField = new EFS.Field_09_313_RWF_An2011(field);
					break;
				case 314:
					tempField = new ValueTaggedField(field, new Info_09_314_TRV_2011());
					break;
				case 315:
					tempField = new ValueTaggedField(field, new Info_09_315_PLR_2011());
					break;
				case 316:
					tempField = new EFS.Field_09_316_FQM_An2011(field);
					break;
				case 317:
					tempField = new EFS.Field_09_317_PGS_An2013(field);
					break;
				case 318:
				case 319:
					// Reserved, Field_09_318_319
					tempField = new Reserved(field);
					break;
				case 320:
					tempField = new EFS.Field_09_320_COR_An2011(field);
					break;
				case 321:
					tempField = new EFS.Field_09_321_DEL_An2013(field);
					break;
				case 322:
					tempField = new EFS.Field_09_322_CDR_An2013(field);
					break;
				case 323:
					tempField = new EFS.Field_09_323_CPR_An2013(field);
					break;
				case 324:
					tempField = new EFS.Field_09_324_DIS_An2011(field);
					break;
				case 325:
					tempField = new ValueTaggedField(field, new Info_09_325_NCOR_2011());
					break;
				case 326:
					tempField = new ValueTaggedField(field, new Info_09_326_NDEL_2011());
					break;
				case 327:
					tempField = new ValueTaggedField(field, new Info_09_327_NDIS_2011());
					break;
				case 328:
				case 329:
				case 330:
					// Reserved, Field_09_328_330
					tempField = new Reserved(field);
					break;
				case 331:
					tempField = new EFS.Field_09_331_MIN_An2011(field);
					break;
				case 332:
					tempField = new ValueTaggedField(field, new Info_09_332_MRA_2011());
					break;
				case 333:
					tempField = new EFS.Field_09_333_MRC_An2013(field);
					break;
				case 334:
					tempField = new ValueTaggedField(field, new Info_09_334_NMIN_2011());
					break;
				case 335:
					tempField = new EFS.Field_09_335_RCC_An2011(field);
					break;
				case uint n when n >= 336 && n <= 339:
					// Reserved, Field_09_336_339
					tempField = new Reserved(field);
					break;
				case 340:
					tempField = new EFS.Field_09_340_DOT_An2011(field);
					break;
				case 341:
					tempField = new EFS.Field_09_341_INR_An2011(field);
					break;
				case 342:
					tempField = new EFS.Field_09_342_CLD_An2011(field);
					break;
				case 343:
					tempField = new EFS.Field_09_343_REF_An2011(field);
					break;
				case 344:
					tempField = new ValueTaggedField(field, new Info_09_344_NPOR_2011());
					break;
				case 345:
					tempField = new EFS.Field_09_345_POR_An2011(field);
					break;
				case 346:
					tempField = new ValueTaggedField(field, new Info_09_346_NDOT_2011());
					break;
				case 347:
					tempField = new ValueTaggedField(field, new Info_09_347_NINR_2011());
					break;
				case 348:
					tempField = new ValueTaggedField(field, new Info_09_348_NCLD_2011());
					break;
				case 349:
					tempField = new ValueTaggedField(field, new Info_09_349_NREF_2011());
					break;
				case 350:
					tempField = new EFS.Field_09_350_MDF_An2011(field);
					break;
				case 351:
					tempField = new ValueTaggedField(field, new Info_09_351_COM_2011());
					break;
				case 352:
					tempField = new EFS.Field_09_352_LPM_An2013(field);
					break;
				case 353:
					tempField = new EFS.Field_09_353_EAA_An2011(field);
					break;
				case 354:
					tempField = new EFS.Field_09_354_EOF_An2011(field);
					break;
				case 355:
					tempField = new EFS.Field_09_355_LSB_An2011(field);
					break;
				case 356:
					tempField = new EFS.Field_09_356_LMT_An2011(field);
					break;
				case 357:
					tempField = new EFS.Field_09_357_LQI_An2011(field);
					break;
				case 358:
				case 359:
					// Reserved, Field_09_358_359
					tempField = new Reserved(field);
					break;
				case 360:
					tempField = new EFS.Field_09_360_AOC_An2011(field);
					break;
				case 361:
					tempField = new EFS.Field_09_361_CPF_An2011(field);
					break;
				case 362:
					tempField = new EFS.Field_09_362_ECD_An2011(field);
					break;
				case 363:
					tempField = new EFS.Field_09_363_RRC_An2011(field);
					break;
				case uint n when n >= 364 && n <= 371:
					// Reserved, Field_09_364_371
					tempField = new Reserved(field);
					break;
				case 372:
					tempField = new ValueTaggedField(field, new Info_09_372_SIM_2011());
					break;
				case 373:
					tempField = new EFS.Field_09_373_RPS_An2013(field);
					break;
				case uint n when n >= 374 && n <= 379:
					// 374-379, Reserved
					tempField = new Reserved(field);
					break;
				case 380:
					tempField = new EFS.Field_09_380_TPL_An2013(field);
					break;
				case 381:
					tempField = new EFS.Field_09_381_FCC_An2013(field);
					break;
				case uint n when n >= 382 && n <= 399:
					// 382-399, Reserved
					tempField = new Reserved(field);
					break;
				// Numbers 400 to 900 are Reserved as well, which leaves 901 to 904 as the only
				// non-reserved fields above 381.
				case uint n when n >= 400 && n <= 900:
					// 400-900, Reserved
					tempField = new Reserved(field);
					break;
				case 901:
					tempField = new EFS.Field_09_901_ULA_An2011(field);
					break;
				case 902:
					// Fields 902 to 904 are built from the Common.Fields wrappers, and each one
					// pairs the field with its Type-9 Info description in its constructor.
					tempField = new Common.Fields.Field_XX_902_ANN_An2013(field);
					break;
				case 903:
					tempField = new Common.Fields.Field_XX_903_An2011(field);
					break;
				case 904:
					tempField = new Common.Fields.Field_XX_904_An2011(field);
					break;
				// 905 to 999 are Reserved; this is the last range before the default case.
				case uint n when n >= 905 && n <= 999:
					// 905-999, Reserved
					tempField = new Reserved(field);
					break;

				// The default catches field number 0 and any number above 999, since every value
				// from 1 to 999 matches an earlier case.
				default:
					tempField = new UndefinedTaggedField(field);
					break;
			}

			return tempField;
		}// end Refine

		// Runs the base record tests first. It then adds the field 335 RCC versus 333 MRC presence
		// condition and the two checks below, each appending its own results after those of the
		// base.
		public override void Test()
		{
			base.Test();

			// Test-9-335-RCC-Conditional
			TraditionalCts.RecordLevelTester.AddTestConditionalFieldPresent(this, 335, "RCC", 333, "MRC", false, true);

			// Adds one result for the TPD conditional, which depends on field 302's first finger
			// position and on field 342's items at index 4.
			AddTest_9_342_TPD_Conditional();

			// Adds value-dependent results to the individual items of field 380 rather than to the
			// record's Results list.
			AddTest_9_380_TPL_Dependent();
		}// end Test
		// Delegates to the shared adjustable EhoEvo test with its flag set to true for this
		// edition.
		protected override void AddTestValueDependentOnEhoEvo()
		{
			AddTestValueDependentOnEhoEvoAdjustable(true);
		}// end AddTestValueDependentOnEhoEvo
		// Delegates to the shared adjustable HLL/VLL test with -1 and false as this edition's
		// parameters.
		protected override void AddTestValueDependentOnHllVll()
		{
			AddTestValueDependentOnHllVllAdjustable(-1, false);
		}// end AddTestValueDependentOnHllVll


		// Checks field counts for the whole record first, then for three blocks: INCITS 378 (126
		// to 141), other feature sets (176 to 225) and EFS (300 to 399). Each block check runs
		// only when at least one of its trigger fields is present, so a record that omits a block
		// entirely gets no block errors. The tester is cast to RecordLevelTests_An2013 to reach
		// FieldOccurrencesDetailed, and the cast throws if the tester is another type.
		protected override void FieldOccurrencesAndMandatoryFields()
		{
			// Fields 1 to 4 go in the mandatory list, 901 to 904 in the at-least-one list and 5 to
			// 12 in the optional list.
			System.Collections.Generic.List<uint> ExpectedContentsMandatoryFields = ListUtilities.GetListFromRange(1, 4);
			System.Collections.Generic.List<uint> ExpectedContentsMandatoryAtLeastOneFields = ListUtilities.GetListFromRange(901, 904);
			System.Collections.Generic.List<uint> ExpectedContentsOptionalFields = ListUtilities.GetListFromRange(5, 12);
			// The reserved ranges 226 to 299, 400 to 900 and 905 to 999 from Refine are passed in
			// the optional-single list of the record-wide check.
			System.Collections.Generic.List<uint> ExpectedContentsOptionalSingleFields = ListUtilities.GetListFromRange(226, 299);
			ExpectedContentsOptionalSingleFields.AddRange(ListUtilities.GetListFromRange(400, 900));
			ExpectedContentsOptionalSingleFields.AddRange(ListUtilities.GetListFromRange(905, 999));

			((RecordLevelTests_An2013)TraditionalCts.RecordLevelTester).FieldOccurrencesDetailed(this, ExpectedContentsMandatoryFields,
				ExpectedContentsMandatoryAtLeastOneFields, ExpectedContentsOptionalSingleFields, null,
				ExpectedContentsOptionalFields, null, "");

			
			// The INCITS 378 block puts 126 to 137 in its at-least-one list and 138 to 141 in its
			// optional list.
			System.Collections.Generic.List<uint> ExpectedContentsINCITS378MandatoryAtLeastOneFields = ListUtilities.GetListFromRange(126, 137);
			System.Collections.Generic.List<uint> ExpectedContentsINCITS378OptionalFields = ListUtilities.GetListFromRange(138, 141);
			// The trigger list is the union of both lists, 126 to 141, so a record holding only
			// field 139 still runs the block check.
			System.Collections.Generic.List<uint> anyFieldsInBlock = new System.Collections.Generic.List<uint>();
			anyFieldsInBlock.AddRange(ExpectedContentsINCITS378MandatoryAtLeastOneFields);
			anyFieldsInBlock.AddRange(ExpectedContentsINCITS378OptionalFields);
			if (TraditionalCts.RecordLevelTester.AnyFieldPresent(this, anyFieldsInBlock))
			{
				((RecordLevelTests_An2013)TraditionalCts.RecordLevelTester).FieldOccurrencesDetailed(this, ExpectedContentsINCITS378MandatoryAtLeastOneFields,
					ExpectedContentsINCITS378OptionalFields, null, null, null, null, "INCITS 378 Block");
			}// end if

			System.Collections.Generic.List<uint> ExpectedContentsOOFSOptionalSingleFields = new System.Collections.Generic.List<uint>() { 176, 177, 179 };
			System.Collections.Generic.List<uint> ExpectedContentsOOFSOptionalFields = new System.Collections.Generic.List<uint>() { 178 };
			// The trigger list is 180..225 plus 176..179, so any of these fields starts the block
			// check; 176, 177 and 179 must then occur once and 178 at most once.
			System.Collections.Generic.List<uint> ExpectedContentsOOFSForbiddenFields = ListUtilities.GetListFromRange(180, 225);
			ExpectedContentsOOFSForbiddenFields.AddRange(ExpectedContentsOOFSOptionalSingleFields);
			ExpectedContentsOOFSForbiddenFields.AddRange(ExpectedContentsOOFSOptionalFields);
			// The lists 180 to 225 serve only as triggers and are not passed to
			// FieldOccurrencesDetailed.
			if (TraditionalCts.RecordLevelTester.AnyFieldPresent(this, ExpectedContentsOOFSForbiddenFields))
			{
				((RecordLevelTests_An2013)TraditionalCts.RecordLevelTester).FieldOccurrencesDetailed(this, ExpectedContentsOOFSOptionalSingleFields,
					ExpectedContentsOOFSOptionalFields, null, null, null, null, "Other Feature Sets Block");
			}// end if

			// The EFS block needs at least one of 300 and 302. The optional-single list built next
			// covers every other non-reserved number that Refine maps between 301 and 381.
			System.Collections.Generic.List<uint> ExpectedContentsEFSMandatoryAtLeastOneFields = new System.Collections.Generic.List<uint>() { 300, 302 };
			System.Collections.Generic.List<uint> ExpectedContentsEFSOptionalSingleFields = new System.Collections.Generic.List<uint>() 
				{	301, 303 };
			// The ranges 307 to 317, 320 to 327, 331 to 335, 340 to 357 and 360 to 363 skip
			// exactly the reserved gaps listed below.
			ExpectedContentsEFSOptionalSingleFields.AddRange(ListUtilities.GetListFromRange(307, 317));
			ExpectedContentsEFSOptionalSingleFields.AddRange(ListUtilities.GetListFromRange(320, 327));
			ExpectedContentsEFSOptionalSingleFields.AddRange(ListUtilities.GetListFromRange(331, 335));
			ExpectedContentsEFSOptionalSingleFields.AddRange(ListUtilities.GetListFromRange(340, 357));
			ExpectedContentsEFSOptionalSingleFields.AddRange(ListUtilities.GetListFromRange(360, 363));
			ExpectedContentsEFSOptionalSingleFields.AddRange(new System.Collections.Generic.List<uint>() { 
				372, 373, 380, 381 });

			// Reserved gaps inside 300..399 make up the forbidden list; they start the EFS block
			// check and are reported as reserved fields of the block.
			System.Collections.Generic.List<uint> ExpectedContentsEFSForbiddenFields = new System.Collections.Generic.List<uint>()
				{ 304, 305, 306 };
			ExpectedContentsEFSForbiddenFields.AddRange(new System.Collections.Generic.List<uint>()
				{ 318, 319 });
			ExpectedContentsEFSForbiddenFields.AddRange(new System.Collections.Generic.List<uint>()
				{ 328, 329, 330 });
			ExpectedContentsEFSForbiddenFields.AddRange(new System.Collections.Generic.List<uint>()
				{ 336, 337, 338, 339 });
			ExpectedContentsEFSForbiddenFields.AddRange(new System.Collections.Generic.List<uint>()
				{ 358, 359 });
			ExpectedContentsEFSForbiddenFields.AddRange(ListUtilities.GetListFromRange(364, 371));
			ExpectedContentsEFSForbiddenFields.AddRange(ListUtilities.GetListFromRange(374, 379));
			// Together these gaps are exactly the numbers Refine maps to Reserved within 300 to
			// 399.
			ExpectedContentsEFSForbiddenFields.AddRange(ListUtilities.GetListFromRange(382, 399));

			// The trigger list is the union of all three EFS lists, so even a lone reserved number
			// such as 305 starts the EFS block check.
			System.Collections.Generic.List<uint> anyFieldsInEFS = new System.Collections.Generic.List<uint>();
			anyFieldsInEFS.AddRange(ExpectedContentsEFSMandatoryAtLeastOneFields);
			anyFieldsInEFS.AddRange(ExpectedContentsEFSOptionalSingleFields);
			anyFieldsInEFS.AddRange(ExpectedContentsEFSForbiddenFields);
			if (TraditionalCts.RecordLevelTester.AnyFieldPresent(this, anyFieldsInEFS))
			{
				((RecordLevelTests_An2013)TraditionalCts.RecordLevelTester).FieldOccurrencesDetailed(this, ExpectedContentsEFSMandatoryAtLeastOneFields,
					ExpectedContentsEFSOptionalSingleFields, ExpectedContentsEFSForbiddenFields, null, null, null, "EFS Block");
			}// end if

		}// end FieldOccurrencesAndMandatoryFields

		// Empty override: this edition adds no checks at this hook, and because base is not
		// called, the base implementation does not run either.
		protected override void FieldsNotPresent()
		{
		}// end FieldsNotPresent

		// Builds two alternative branches on field 302's items at index 0 (FGP) and evaluates them
		// together with the presence of field 342 and its items at index 4 (MTP). It produces one
		// Result, which is added to the record's Results.
		protected void AddTest_9_342_TPD_Conditional()
		{
			// This description is the item description passed to both conditions that test field
			// 342's items.
			Info_09_342_TPD_2011 Infoque9_342_TPD_2011 = new Info_09_342_TPD_2011();

			Info_09_302_FGP_2011 aFGPdesc = new Info_09_302_FGP_2011();

			// Only the first occurrence of fields 302 and 342 is examined; later occurrences do
			// not affect this test.
			TraditionalField bFGP = GetFirstOccurrenceByNumber<TraditionalField>(302);
			TraditionalField bCLD = GetFirstOccurrenceByNumber<TraditionalField>(342);

			// Collects the information items at index 0 of field 302. The cast to List throws
			// unless GetInformationItemsAt returns a List (or null) at run time.
			System.Collections.Generic.List<Classes.Traditional.Tagged.InformationItem> FGP0items =
				(System.Collections.Generic.List<Classes.Traditional.Tagged.InformationItem>)
				SubFieldUtilities.GetInformationItemsAt<Classes.Traditional.Tagged.InformationItem>(bFGP, 0);

			// Field 342's items at index 4 are the values both MTP conditions test against their
			// code tables.
			System.Collections.Generic.List<Classes.Traditional.Tagged.InformationItem> bsPSOitems =
				(System.Collections.Generic.List<Classes.Traditional.Tagged.InformationItem>)
				SubFieldUtilities.GetInformationItemsAt<Classes.Traditional.Tagged.InformationItem>(bCLD, 4);

			// '09.342 TPD if 09.302 FGP = any fingerprint position code value other than '20' or '21' then:
			IConditional FGP0forLEandRE = new CondValueTest(new ValueTests.MemberOfTable<System.UInt32>(
				Tables.AnsiPelsalioTableListing.AnsiPelsalioTables2013.TableFingerPositionCodesPalmNoFinger, true, true),
				FGP0items, aFGPdesc, false, false);

			// '09.342 TPD if 09.302 FGP = '20' or '21' then:
			IConditional FGP0forUPandLP = new CondValueTest(new ValueTests.MemberOfTable<System.UInt32>(
				Tables.AnsiPelsalioTableListing.AnsiPelsalioTables2013.TableFingerPositionCodesSingleFingerNoThumb, true, true),
				FGP0items, aFGPdesc, true, false);

			// '09.342 TPD DMVA Logic-----------------------------------------
			// '09.342 TPD if present then:
			IConditional Cond09_342TPDpresent = new Library_AN.Conditionals.CondFieldPresent(this, RecordType, 342, false);

			// '09.342 TPD if BPS.MTP = '00' or '01' then:
			IConditional Cond09_342TPDifMTP0or1 = new CondValueTest(new ValueTests.MemberOfTable<System.String>(
				Tables.AnsiPelsalioTableListing.AnsiPelsalioTables2013.TableEfsCodesForPermanentFlexionCreasesPalmOnly, true, true),
				bsPSOitems, Infoque9_342_TPD_2011, false, false);

			// '09.342 TPD and if BPS.MTP = '01' then:
			IConditional Cond09_342TPDpresentandifMTP1 = new CondValueTest(new ValueTests.MemberOfTable<System.String>(
				Tables.AnsiPelsalioTableListing.AnsiPelsalioTables2013.TableEfsCodesForPermanentFlexionCreasesFingerTypeOnly, true, true),
				bsPSOitems, Infoque9_342_TPD_2011, false, false);

			System.String TestName = TestNameFormat("Conditional-FGP-TPD", null);
			// Arguments fill the helper's A1, B1, C1, A2, B2, C2 slots in that order. The two FGP
			// table conditions are A1 and A2, the presence of field 342 is both B1 and B2, and the
			// two MTP table conditions are C1 and C2.
			Result testResult = ConditionalTests.TestIfA1ThenIfB1ThenC1ElseIfA2ThenIfB2ThenC2(TestName,
				FGP0forLEandRE, Cond09_342TPDpresent, Cond09_342TPDifMTP0or1,
				FGP0forUPandLP, Cond09_342TPDpresent, Cond09_342TPDpresentandifMTP1);
			// The single result goes into the record's own Results list, unlike the field 380
			// checks, which attach their results to items.
			Results.Add(testResult);
		}// end AddTest_9_342_TPD_Conditional

		// Compares the coordinates in the first occurrence of field 380 with the record's HLL
		// (field 128) and VLL (field 129). X items at positions (0, 0) and (0, 2) are checked
		// against HLL, and Y items at (0, 1) and (0, 3) against VLL. Each value is in 10
		// micrometer units and is converted to 500 ppi pixels before a strict less-than test, and
		// each present item gets one Ok or Error result.
		protected void AddTest_9_380_TPL_Dependent()
		{
			//  9.380 - Test that TXA and TXB are less than HLL, and TYA and TYB are less than VLL

			Info_09_128_HLL_2011 bHLL_desc = new Info_09_128_HLL_2011();
			Info_09_129_VLL_2011 bVLL_desc = new Info_09_129_VLL_2011();
			Info_09_380_TXA_2013 fieldTXA_Desc = new Info_09_380_TXA_2013();
			Info_09_380_TYA_2013 fieldTYA_Desc = new Info_09_380_TYA_2013();
			Info_09_380_TXB_2013 fieldTXB_Desc = new Info_09_380_TXB_2013();
			Info_09_380_TYB_2013 fieldTYB_Desc = new Info_09_380_TYB_2013();

			TraditionalField bTPL = GetFirstOccurrenceByNumber<TraditionalField>(380);
			ValueTaggedField bHLL = GetFirstOccurrenceByNumber<ValueTaggedField>(128);
			ValueTaggedField bVLL = GetFirstOccurrenceByNumber<ValueTaggedField>(129);

			// Without field 380 nothing is checked and no result is added, not even a failure.
			if (bTPL == null)
			{
				// '9.380 TPL Value-Dependent / TPL Present
				return;
			}
			// The X and Y branches are independent: a missing or unreadable HLL skips only TXA and
			// TXB, and likewise VLL skips only TYA and TYB.
			if (bHLL != null)
			{
				// pixel is shared by the TXA and TXB checks, and each assigns it before use.
				System.UInt32 hllvalue;
				double pixel;
				// If HLL does not read as an unsigned integer, no TXA or TXB result is added at
				// all.
				if (bHLL.GetValueUint(out hllvalue, false))
				{
					InformationItem bTPLTXA = SubFieldUtilities.GetInformationItemAt(bTPL, 0, 0);

					InformationItem bTPLTXB = SubFieldUtilities.GetInformationItemAt(bTPL, 0, 2);

					// '************TACA Start
					if (!SubFieldUtilities.InformationItemIsNullOrEmpty(bTPLTXA))
					{
						// The test name comes from the item's own TestNameFormat, and the result
						// below is added to that item's Results.
						System.String TestName = bTPLTXA.TestNameFormat("Value-Dependent", null);

						System.UInt32 tplTXA_9380;
						if (bTPLTXA.GetValueUint(out tplTXA_9380, false))
						{
							// 0.19685039370078741 is 500/2540, which turns 10 micrometer units
							// into pixels at 500 ppi. For example, TXA 2540 gives 500.00 pixels:
							// that is an Error when HLL is 500, because the test is strict, and Ok
							// when HLL is 501. The uint is promoted to double before multiplying,
							// so large values cannot overflow.
							pixel = (double)(tplTXA_9380 * 0.19685039370078741);
							eResult eResTPLmin = (pixel < hllvalue) ? eResult.Ok : eResult.Error;

							bTPLTXA.Results.Add(new Result(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel.L2,
								TestName, eResTPLmin, String.Format("The value present is ({0}) in 10 micrometer units, which is equal to {3:0.00} pixels at 500ppi ({0} * 500/2540). Is the converted value ({3:0.00}) Less Than the {1} value ({2}) present?",
									(double)tplTXA_9380, bHLL_desc.TestTitle(), (double)hllvalue, pixel)));
						}
						else
						{
							// A present item that does not read as an unsigned integer is reported
							// as an Error on that item instead of being compared.
							eResult eResTPlReq = eResult.Error;
							bTPLTXA.Results.Add(new Result(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel.L2,
								TestName, eResTPlReq, String.Format("The {0} value is not a non-negative Integer.",
									fieldTXA_Desc.TestTitle())));
						}

					}
					// '************TACA End

					// '************TACB Start
					if (!SubFieldUtilities.InformationItemIsNullOrEmpty(bTPLTXB))
					{
						System.String TestName = bTPLTXB.TestNameFormat("Value-Dependent", null);

						System.UInt32 tplTXB_9380;
						if (bTPLTXB.GetValueUint(out tplTXB_9380, false))
						{
							// TXB uses the same conversion and strict comparison against HLL as
							// TXA.
							pixel = (double)(tplTXB_9380 * 0.19685039370078741);
							eResult eResTPLmin = (pixel < hllvalue) ? eResult.Ok : eResult.Error;

							bTPLTXB.Results.Add(new Result(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel.L2,
								TestName, eResTPLmin, string.Format("The value present is ({0}) in 10 micrometer units, which is equal to {3:0.00} pixels at 500ppi ({0} * 500/2540). Is the converted value ({3:0.00}) Less Than the {1} value ({2}) present?",
									(double)tplTXB_9380, bHLL_desc.TestTitle(), (double)hllvalue, pixel)));
						}
						else
						{
							// Same Error handling as for TXA when TXB does not read as an unsigned
							// integer.
							eResult eResTPlReq = eResult.Error;
							bTPLTXB.Results.Add(new Result(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel.L2,
								TestName, eResTPlReq, String.Format("The {0} value is not a non-negative Integer.",
									fieldTXB_Desc.TestTitle())));
						}

					}
					// '************TACB End

				}// end if
			}// end if

			// TYA and TYB are fetched before VLL is read, but they are tested only when VLL reads
			// as an unsigned integer.
			if (bVLL != null)
			{
				// '************TACA Start

				InformationItem bTPLTYA = SubFieldUtilities.GetInformationItemAt(bTPL, 0, 1);

				InformationItem bTPLTYB = SubFieldUtilities.GetInformationItemAt(bTPL, 0, 3);

				System.UInt32 vllvalue;
				if (bVLL.GetValueUint(out vllvalue, false))
				{
					if (!SubFieldUtilities.InformationItemIsNullOrEmpty(bTPLTYA))
					{
						System.String TestName = bTPLTYA.TestNameFormat("Value-Dependent", null);

						System.UInt32 tplTYA_9380;
						if (bTPLTYA.GetValueUint(out tplTYA_9380, false))
						{
							// Same 500/2540 conversion: TYA 1016 gives 200.00 pixels, which passes
							// only when VLL is at least 201.
							double pixel = (double)(tplTYA_9380 * 0.19685039370078741);
							eResult eResTPLmin = (pixel < vllvalue) ? eResult.Ok : eResult.Error;

							bTPLTYA.Results.Add(new Result(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel.L2,
								TestName, eResTPLmin, String.Format("The value present is ({0}) in 10 micrometer units, which is equal to {3:0.00} pixels at 500ppi ({0} * 500/2540). Is the converted value ({3:0.00}) Less Than the {1} value ({2}) present?",
									(double)tplTYA_9380, bVLL_desc.TestTitle(), (double)vllvalue, pixel)));
						}
						else
						{
							eResult eResTPlReq = eResult.Error;
							bTPLTYA.Results.Add(new Result(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel.L2,
								TestName, eResTPlReq, String.Format("The {0} value is not a non-negative Integer.",
									fieldTYA_Desc.TestTitle())));
						}

					}

					if (!SubFieldUtilities.InformationItemIsNullOrEmpty(bTPLTYB))
					{
						System.String TestName = bTPLTYB.TestNameFormat("Value-Dependent", null);

						System.UInt32 tplVLLvalue_9380;
						if (bTPLTYB.GetValueUint(out tplVLLvalue_9380, false))
						{
							// TYB repeats the TYA comparison against the same VLL value.
							double pixel = (double)(tplVLLvalue_9380 * 0.19685039370078741);
							eResult eResTPLmin = (pixel < vllvalue) ? eResult.Ok : eResult.Error;

							bTPLTYB.Results.Add(new Result(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel.L2,
								TestName, eResTPLmin, String.Format("The value present is ({0}) in 10 micrometer units, which is equal to {3:0.00} pixels at 500ppi ({0} * 500/2540). Is the converted value ({3:0.00}) Less Than the {1} value ({2}) present?",
									(double)tplVLLvalue_9380, bVLL_desc.TestTitle(), (double)vllvalue, pixel)));
						}
						else
						{
							eResult eResTPlReq = eResult.Error;
							bTPLTYB.Results.Add(new Result(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel.L2,
								TestName, eResTPlReq, String.Format("The {0} value is not a non-negative Integer.",
									fieldTYB_Desc.TestTitle())));
						}

					}// end if
				}// end if

				// '************TACA End
			}// end if
		}// end AddTest_9_380_TPL_Dependent
	}// end class Type09_An2013
}// end namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09
