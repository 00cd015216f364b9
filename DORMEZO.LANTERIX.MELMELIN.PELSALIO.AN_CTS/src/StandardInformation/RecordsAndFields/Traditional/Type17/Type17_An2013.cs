/*
 * Defines the field layout of a Type 17 record for the 2013 rules and drives how its parsed fields
 * are classified and checked. Refine maps each raw tagged field by its field number to a typed
 * wrapper: a value field with its description, a dedicated field class, a reserved, user-defined
 * or deprecated marker, or an InvalidFormat. FieldOccurrences sorts field numbers into required,
 * optional, not-allowed and deprecated lists and hands them to the shared record-level tester. The
 * two methods use the same numbering, so a number that Refine treats as Reserved is also listed as
 * not allowed.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type17.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type17;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type17 {
    // These attributes register every concrete field and description type that may sit behind a
    // base-typed reference, so XmlSerializer can write and read them without failing on an unknown
    // derived type.
    [XmlInclude( typeof( Info_17_025_EAS_2013 ) )]
    [XmlInclude( typeof( Field_17_037_An2011 ) )]
    [XmlInclude( typeof( Info_17_040_RAN_2011 ) )]
    [XmlInclude( typeof( Info_17_031_IAP_2011 ) )]
    [XmlInclude( typeof( Info_17_028_DME_2013 ) )]
    [XmlInclude( typeof( Info_XX_002_IDC_2011 ) )]
    [XmlInclude( typeof( Info_17_003_ELR_2011 ) )]
    [XmlInclude( typeof( Info_XX_004_SRC_2011 ) )]
    [XmlInclude( typeof( Field_XX_005_An2011 ) )]
    [XmlInclude( typeof( Info_XX_006_HLL_2011 ) )]
    [XmlInclude( typeof( Info_XX_007_VLL_2011 ) )]
    [XmlInclude( typeof( Info_XX_008_SLC_2011 ) )]
    [XmlInclude( typeof( Info_XX_009_THPS_2011 ) )]
    [XmlInclude( typeof( Info_XX_010_TVPS_2011 ) )]
    [XmlInclude( typeof( Info_17_011_CGA_2011 ) )]
    [XmlInclude( typeof( Info_XX_012_BPX_2011 ) )]
    [XmlInclude( typeof( Info_XX_YYY_CSP_2011 ) )]
    [XmlInclude( typeof( Info_17_014_RAE_2011 ) )]
    [XmlInclude( typeof( Info_17_015_RAU_2011 ) )]
    [XmlInclude( typeof( Field_17_016_An2011 ) )]
    [XmlInclude( typeof( Field_17_017_An2011 ) )]
    [XmlInclude( typeof( Field_17_019_An2011 ) )]
    [XmlInclude( typeof( Info_17_020_ECL_2011 ) )]
    [XmlInclude( typeof( Info_17_021_COM_2011 ) )]
    [XmlInclude( typeof( Info_17_022_SHPS_2011 ) )]
    [XmlInclude( typeof( Info_17_023_SVPS_2011 ) )]
    [XmlInclude( typeof( Field_17_024_An2011 ) )]
    [XmlInclude( typeof( Info_17_026_IRD_2013 ) )]
    [XmlInclude( typeof( Field_17_027_An2011 ) )]
    [XmlInclude( typeof( Field_XX_997_An2011 ) )]
    [XmlInclude( typeof( Info_XX_996_HAS_2011 ) )]
    [XmlInclude( typeof( Info_XX_001_LEN_2013 ) )]
    [XmlInclude( typeof( Info_17_032_ISF_2013 ) )]
    [XmlInclude( typeof( Field_17_033_An2011 ) )]
    [XmlInclude( typeof( Field_17_034_An2011 ) )]
    [XmlInclude( typeof( Field_17_035_An2011 ) )]
    [XmlInclude( typeof( Field_17_036_An2011 ) )]
    [XmlInclude( typeof( Info_17_041_GAZ_2011 ) )]
    [XmlInclude( typeof( Field_XX_902_ANN_An2013 ) )]
    [XmlInclude( typeof( Info_XX_993_SAN_2011 ) )]
    [XmlInclude( typeof( Field_XX_995_An2011 ) )]
    [XmlInclude( typeof( DeprecatedValueField ) )]
    [XmlInclude( typeof( UserDefinedTaggedField ) )]
    [XmlInclude( typeof( InvalidFormat ) )]
    [XmlInclude( typeof( Info_XX_999_DATA_2011 ) )]
    [XmlInclude( typeof( Reserved ) )]
    [XmlInclude( typeof( Field_XX_998_An2011 ) )]
    [XmlInclude( typeof( Info_XX_030_DMM_2011 ) )]
    public class Type17_An2013: Type17 {
        #region Constructors

        // XmlSerializer needs a public parameterless constructor to rebuild the record during
        // deserialization.
        public Type17_An2013() {
        }

        // Raw record bytes go straight to the Type17 base constructor; this class adds no parsing
        // of its own.
        public Type17_An2013( byte[] input )
            : base( input ) {
        }

        #endregion Constructors

        // Returns a typed replacement for one field. For example, field 250 in a record of type 17
        // becomes a UserDefinedTaggedField, field 18 becomes a DeprecatedValueField, and field
        // 1000 matches no branch and comes back as InvalidFormat flagged FieldNumberUndefined.
        public override TaggedField Refine(TaggedField field) {
            // Fields already marked invalid are passed through so their recorded InvalidTypes are
            // kept and they are not wrapped a second time.
            if (field is InvalidFormat) { // If this is already invalid, leave it alone
                return field;
            }
            // A null left here after the switch means that no branch recognised the field number,
            // and the checks below turn that into FieldNumberUndefined.
            TaggedField ret = null;
            switch (field.FieldNumber) {
                case 1: {
                    // Descriptions shared across record types take RecordType as an argument,
                    // while the Info_17_ ones are built with no arguments.
                    ret = new ValueTaggedField(field, new Info_XX_001_LEN_2013(RecordType));
                    break;
                }
                case 2: {
                    ret = new ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordType));
                    break;
                }
                case 3: {
                    ret = new ValueTaggedField(field, new Info_17_003_ELR_2011());
                    break;
                }
                case 4: {
                    ret = new ValueTaggedField(field, new Info_XX_004_SRC_2011(RecordType));
                    break;
                }
                case 5: {
                    // Field 5 uses a shared field class, with its mnemonic and caption passed in
                    // as literals rather than coming from a description class.
                    ret = new Field_XX_005_An2011(field, "ICD", "Iris Capture Date");
                    break;
                }
                case 6: {
                    ret = new ValueTaggedField(field, new Info_XX_006_HLL_2011(RecordType));
                    break;
                }
                case 7: {
                    ret = new ValueTaggedField(field, new Info_XX_007_VLL_2011(RecordType));
                    break;
                }
                case 8: {
                    ret = new ValueTaggedField(field, new Info_XX_008_SLC_2011(RecordType));
                    break;
                }
                case 9: {
                    ret = new ValueTaggedField(field, new Info_XX_009_THPS_2011(RecordType));
                    break;
                }
                case 10: {
                    ret = new ValueTaggedField(field, new Info_XX_010_TVPS_2011(RecordType));
                    break;
                }
                case 11: {
                    ret = new ValueTaggedField(field, new Info_17_011_CGA_2011());
                    break;
                }
                case 12: {
                    ret = new ValueTaggedField(field, new Info_XX_012_BPX_2011(RecordType));
                    break;
                }
                case 13: {
                    // The shared CSP description is told its field number (13) and its condition
                    // (eCondition.Dependent) here, because the same class serves other field
                    // numbers.
                    ret = new ValueTaggedField(field, new Info_XX_YYY_CSP_2011( RecordType, 13, eCondition.Dependent ) );
                    break;
                }
                case 14: {
                    ret = new ValueTaggedField(field, new Info_17_014_RAE_2011());
                    break;
                }
                case 15: {
                    ret = new ValueTaggedField(field, new Info_17_015_RAU_2011());
                    break;
                }
                case 16: {
                    ret = new Field_17_016_An2011(field);
                    break;
                }
                case 17: {
                    ret = new Field_17_017_An2011(field);
                    break;
                }
                case 18: {
                    // Field 18 keeps a 2007 description but is wrapped as deprecated, which
                    // matches its place in the depricated list in FieldOccurrences.
                    ret = new DeprecatedValueField(field, new Info_17_018_GUI_2007());
                    break;
                }
                case 19: {
                    ret = new Field_17_019_An2011(field);
                    break;
                }
                case 20: {
                    ret = new ValueTaggedField(field, new Info_17_020_ECL_2011());
                    break;
                }
                case 21: {
                    ret = new ValueTaggedField(field, new Info_17_021_COM_2011());
                    break;
                }
                case 22: {
                    ret = new ValueTaggedField(field, new Info_17_022_SHPS_2011());
                    break;
                }
                case 23: {
                    ret = new ValueTaggedField(field, new Info_17_023_SVPS_2011());
                    break;
                }
                case 24: {
                    ret = new Field_17_024_An2011(field);
                    break;
                }
                case 25: {
                    ret = new ValueTaggedField(field, new Info_17_025_EAS_2013());
                    break;
                }
                case 26: {
                    ret = new ValueTaggedField(field, new Info_17_026_IRD_2013());
                    break;
                }
                case 27: {
                    ret = new Field_17_027_An2011(field);
                    break;
                }
                case 28: {
                    ret = new ValueTaggedField(field, new Info_17_028_DME_2013());
                    break;
                }
                case 29: {
                    // Field 29 sits between defined fields but is treated as reserved. It also
                    // appears in notAllowed below.
                    ret = new Reserved(field);
                    break;
                }
                case 30: {
                    ret = new ValueTaggedField(field, new Info_XX_030_DMM_2011(RecordType));
                    break;
                }
                case 31: {
                    ret = new ValueTaggedField(field, new Info_17_031_IAP_2011());
                    break;
                }
                case 32: {
                    ret = new ValueTaggedField(field, new Info_17_032_ISF_2013());
                    break;
                }
                case 33: {
                    ret = new Field_17_033_An2011(field);
                    break;
                }
                case 34: {
                    ret = new Field_17_034_An2011(field);
                    break;
                }
                case 35: {
                    ret = new Field_17_035_An2011(field);
                    break;
                }
                case 36: {
                    ret = new Field_17_036_An2011(field);
                    break;
                }
                case 37: {
                    ret = new Field_17_037_An2011(field);
                    break;
                }
                // Fields 38 and 39 share one reserved branch through case fall-through on an empty
                // case label.
                case 38:
                case 39: {
                    ret = new Reserved(field);
                    break;
                }
                case 40: {
                    ret = new ValueTaggedField(field, new Info_17_040_RAN_2011());
                    break;
                }
                case 41: {
                    ret = new ValueTaggedField(field, new Info_17_041_GAZ_2011());
                    break;
                }
                // Field 901 is reserved even though it lies next to the user-defined band that
                // ends at 900.
                case 901: {
                    ret = new Reserved(field);
                    break;
                }
                case 902: {
                    ret = new Field_XX_902_ANN_An2013(field);
                    break;
                }
                case 993: {
                    ret = new ValueTaggedField(field, new Info_XX_993_SAN_2011(RecordType));
                    break;
                }
                case 994: {
                    ret = new Reserved(field);
                    break;
                }
                case 995: {
                    ret = new Field_XX_995_An2011(field);
                    break;
                }
                case 996: {
                    ret = new ValueTaggedField(field, new Info_XX_996_HAS_2011(RecordType));
                    break;
                }
                case 997: {
                    ret = new Field_XX_997_An2011(field);
                    break;
                }
                case 998: {
                    ret = new Field_XX_998_An2011(field);
                    break;
                }
                case 999: {
                    // The record's ShortDesc is passed to the image-data description along with
                    // the record type.
                    ret = new ValueTaggedField(field, new Info_XX_999_DATA_2011(RecordType, ShortDesc));
                    break;
                }
                default: {
                    // Numbers with no explicit case are banded. 42 to 199 and 903 to 992 are
                    // reserved, and 200 to 900 are user defined. Anything else, such as 0, 1000,
                    // or the gaps not covered by a case or a band, leaves ret null.
                    if (field.FieldNumber >= 42 && field.FieldNumber <= 199) {
                        ret = new Reserved(field);
                    } else if (field.FieldNumber >= 200 && field.FieldNumber <= 900) {
                        ret = new UserDefinedTaggedField(field);
                    } else if (field.FieldNumber >= 903 && field.FieldNumber <= 992) {
                        ret = new Reserved(field);
                    }
                    break;
                }
            }
            // The record-type check runs after the switch, so a field with a known number is still
            // rejected when its RecordType is not 17. For example, field 1000 carried in a type 14
            // record collects both RecordTypeUndefined and FieldNumberUndefined on one
            // InvalidFormat.
            bool errorTypeMatch = field.RecordType == 17;
            if (ret != null && errorTypeMatch) {
                return ret;
            }
            // The InvalidFormat wraps the original field rather than any typed wrapper that was
            // built, so the typed result is discarded whenever either check fails.
            InvalidFormat invalid = new InvalidFormat(field);
            if (!errorTypeMatch) {
                invalid.InvalidTypes.Add(eInvalidType.RecordTypeUndefined);
            }
            if (ret == null) {
                invalid.InvalidTypes.Add(eInvalidType.FieldNumberUndefined);
            }
            return invalid;
        }

        // Nothing is checked here. Fields 1 to 5 and 13 are enforced through the required list
        // passed in FieldOccurrences.
        protected override void MandatoryFields() {
        }

        protected override void FieldOccurrences() {
            // Field 13 is added by hand because it lies outside the first required range.
            List<uint> required = ListUtilities.GetListFromRange(1, 5);
            required.Add( 13 );
            // The optional ranges skip 18 and 29, which are handled in the deprecated and
            // not-allowed lists instead.
            List<uint> optional = ListUtilities.GetListFromRange( 6, 17);
            optional.AddRange( ListUtilities.GetListFromRange( 19, 28 ) );
            optional.AddRange( ListUtilities.GetListFromRange( 30, 37 ) );
            optional.Add( 40 );
            optional.Add( 41 );
            optional.Add( 902 );
            optional.Add( 993 );
            // The ranges here line up with the explicit Refine cases from 995 through 999.
            optional.AddRange( ListUtilities.GetListFromRange( 995, 999 ) );
            // Every entry here corresponds to a number that Refine wraps as Reserved: 29, 38, 39,
            // the 42 to 199 band, 901, the 903 to 992 band and 994.
            List<uint> notAllowed = new List<uint>{29, 38, 39};
            notAllowed.AddRange( ListUtilities.GetListFromRange( 42, 199 ) );
            notAllowed.Add( 901 );
            notAllowed.AddRange( ListUtilities.GetListFromRange( 903, 992 ) );
            notAllowed.Add( 994 );
            // User-defined numbers 200 to 900 appear in none of these lists. The tester is cast to
            // RecordLevelTests_An2013, so an InvalidCastException is thrown if
            // TraditionalCts.RecordLevelTester holds another type. The last three arguments are
            // passed as null, null and an empty string.
            List<uint> depricated = new List<uint>{18};
            ( (RecordLevelTests_An2013)TraditionalCts.RecordLevelTester ).FieldOccurrencesDetailed( this, required, optional, notAllowed, depricated, null, null, "" );
        }
    }
}
