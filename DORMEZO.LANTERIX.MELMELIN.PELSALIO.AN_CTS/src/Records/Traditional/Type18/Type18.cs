/*
 * Represents record type 18 ("DNA data") as a tagged record, turning raw fields into typed fields
 * and checking the record against its rules. Refine is called for each raw field. It picks a typed
 * field class by field number, or wraps the field in a ValueTaggedField with a value description.
 * Unknown numbers, and fields that carry another record type, become InvalidFormat. Test runs the
 * base checks and then adds record-level results: mandatory presence, occurrence counts, the
 * positions of fields 1 and 2, forbidden field numbers, and conditional rules that tie one field's
 * presence to another field's value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18
{


    #region Class Declaration

    // XmlSerializer only handles derived types it has been told about, so these attributes
    // register the field and description classes this record can hold. A new field class returned
    // by Refine may need an entry here before the record can be serialized.
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_008_VRS_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields.Field_18_003_DLS_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_004_SRC_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_005_NAL_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields.Field_18_006_SDI_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_007_COPR_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_020_DGD_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_002_IDC_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields.Field_18_010_STY_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields.Field_18_011_STI_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_012_SCM_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields.Field_18_013_SCD_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields.Field_18_014_PSD_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields.Field_18_015_DPD_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields.Field_18_016_STR_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields.Field_18_017_DMD_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields.Field_18_018_UDP_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields.Field_18_019_EPD_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields.Field_18_009_PED_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields.Field_18_021_GAP_An2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_022_COM_2011))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields.Field_18_023_EPL_An2011))]


    [XmlInclude(typeof(Field_XX_902_ANN_An2011))]
    [XmlInclude(typeof(Info_XX_993_SAN_2011))]
    [XmlInclude(typeof(Field_XX_995_An2011))]
    [XmlInclude(typeof(Field_XX_998_An2011))]

    [XmlInclude(typeof(Reserved))]
    [XmlInclude(typeof(UserDefinedTaggedField))]
    [XmlInclude(typeof(InvalidFormat))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_001_LEN_2011))]
    public class Type18 : TaggedRecord
    {

        // This constant sets RecordType, and it is passed to the shared IDC, SRC and SAN
        // descriptions so they build their rules for type 18. Refine also compares each incoming
        // field's RecordType against it.
        public const int RecordTypeNumber = 18;


        // Sets the description text and record type before anything else. The byte-array
        // constructor chains here, so both constructors start from the same state.
        public Type18()
            : base()
        {
            Description = "DNA data";
            RecordType = (uint)Type18.RecordTypeNumber;
        }

        /// <summary>
        /// Constructs a record from a byte array of data
        /// </summary>
        /// <param name="input">Byte array of record</param>
        public Type18(byte[] input)
            : this()
        {
            // This runs after the chained constructor, so RecordType is already 18 when the raw
            // bytes are assigned.
            Data = input;
        }
        #endregion

        #region (virtual override) Methods
        // Matches FieldNumber against fixed numbers and inclusive ranges, first match wins. For
        // example, field 250 falls in 200–900 and becomes a UserDefinedTaggedField, while field 0
        // or 1000 matches nothing and leaves refinedField null.
        public override TaggedField Refine(TaggedField field)
        {
            // A field that already failed parsing is passed back as it is, so its existing invalid
            // flags are not lost by wrapping it again.
            if (field is InvalidFormat)
            {
                return field;
            }

            // Stays null when no branch below matches; the check after the chain relies on that
            // null to flag an undefined field number.
            TaggedField refinedField = null;
            //    [1] LEN    Record Length     Mandatory
            if (field.FieldNumber == 1)
            {
                // Uses the RecordType property where the branches below use the constant; after
                // construction both hold 18.
                refinedField = new ValueTaggedField(field, new Info_XX_001_LEN_2011(RecordType));
            }
            // [2]   IDC    Record Identification    Mandatory
            else if (field.FieldNumber == 2)
            {
                refinedField = new ValueTaggedField(field, new Info_XX_002_IDC_2011((uint)DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Type18.RecordTypeNumber));
            }
            // [3] DLS    Domain Name Version / Leading Separator     Mandatory
            else if (field.FieldNumber == 3)
            {
                // Fields with their own class (3, 6, 9–11, 13–19, 21, 23) receive the raw field
                // directly. Simpler fields are wrapped in a ValueTaggedField with a value
                // description.
                refinedField = new Field_18_003_DLS_An2011(field);
            }
            //[4] SRC    Source Agency / Laboratory  Mandatory
            else if (field.FieldNumber == 4)
            {
                refinedField = new ValueTaggedField(field, new Info_XX_004_SRC_2011((uint)DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Type18.RecordTypeNumber));
            }
            //[5]  NAL     Orginating Agency Case Number    Mandatory
            else if (field.FieldNumber == 5)
            {
                refinedField = new ValueTaggedField(field, new Info_18_005_NAL_2011());
            }
            // [6]  SDI    Source Document Indicator    Mandatory
            else if (field.FieldNumber == 6)
            {
                refinedField = new Field_18_006_SDI_An2011(field);
            }
            // [7]  COPR   Copyright Owner  Optional
            else if (field.FieldNumber == 7)
            {
                refinedField = new ValueTaggedField(field, new Info_18_007_COPR_2011());
            }
            // [8] VRS    Version Number of the SDO    Optional
            else if (field.FieldNumber == 8)
            {
                refinedField = new ValueTaggedField(field, new Info_18_008_VRS_2011());
            }
            // [9]  PED    Profile Encoding Descriptor    Optional
            else if (field.FieldNumber == 9)
            {
                refinedField = new Field_18_009_PED_An2011(field);
            }
            // [10]  STY   Submittal Type     Mandatory
            else if (field.FieldNumber == 10)
            {
                refinedField = new Field_18_010_STY_An2011(field);
            }
            // [11]  STI   Submittal Type Identification     Mandatory
            else if (field.FieldNumber == 11)
            {
                refinedField = new Field_18_011_STI_An2011(field);
            }
            // [12]  SCM   Sample Collection Method     Optional
            else if (field.FieldNumber == 12)
            {
                refinedField = new ValueTaggedField(field, new Info_18_012_SCM_2011());
            }
            // [13]  SCD   Sample Collection Date     Mandatory
            else if (field.FieldNumber == 13)
            {
                refinedField = new Field_18_013_SCD_An2011(field);
            }
            // [14]  PSD   Profile Server/Client Date     Mandatory
            else if (field.FieldNumber == 14)
            {
                refinedField = new Field_18_014_PSD_An2011(field);
            }
            // [15]  DPD   Database Publishing Date     Mandatory
            else if (field.FieldNumber == 15)
            {
                refinedField = new Field_18_015_DPD_An2011(field);
            }
            // [16]  STR   Start of Target Region     Condition 
            else if (field.FieldNumber == 16)
            {
                refinedField = new Field_18_016_STR_An2011(field);
            }
            // [17]  DMD   Direction of Transcription     Condition 
            else if (field.FieldNumber == 17)
            {
                refinedField = new Field_18_017_DMD_An2011(field);
            }
            // [18]  UDP   User-Defined Profile       Condition 
            else if (field.FieldNumber == 18)
            {
                refinedField = new Field_18_018_UDP_2011(field);
            }
            // [19]  EPD   ENFSI Profile Identifier     Condition
            else if (field.FieldNumber == 19)
            {
                refinedField = new Field_18_019_EPD_An2011(field);
            }
            // [20]  DGD   DNA Gender Determination     Optional
            else if (field.FieldNumber == 20)
            {
                refinedField = new ValueTaggedField(field, new Info_18_020_DGD_2011());
            }
            // [21]  GAP   Gender Assigned to the Profile     Condition
            else if (field.FieldNumber == 21)
            {
                refinedField = new Field_18_021_GAP_An2011(field);
            }
            // [22]  COM   Comment     Optional
            else if (field.FieldNumber == 22)
            {
                refinedField = new ValueTaggedField(field, new Info_18_022_COM_2011());
            }
            // [23]  EPL   ENFSI Profile Identifier     Optional
            else if (field.FieldNumber == 23)
            {
                refinedField = new Field_18_023_EPL_An2011(field);
            }
            // [24-199]  --    Reserved    N/A
            else if ((field.FieldNumber >= 24) && (field.FieldNumber <= 199))
            {
                refinedField = new Reserved(field);
            }
            // [200-900] AA  User Defined Field     Optional
            else if ((field.FieldNumber >= 200) && (field.FieldNumber <= 900))
            {
                refinedField = new UserDefinedTaggedField(field);
            }
            // [901]--   Reserved    N/A 
            else if (field.FieldNumber == 901)
            {
                refinedField = new Reserved(field);
            }
            // [902] ANN User Text Comment     Optional
            else if (field.FieldNumber == 902)
            {
                refinedField = new Field_XX_902_ANN_An2011(field);
            }
            // [903-992]--   Reserved    N/A
            else if ((field.FieldNumber >= 903) && (field.FieldNumber <= 992))
            {
                refinedField = new Reserved(field);
            }
            // [993]SAN Service Agency Name    Optional 
            else if (field.FieldNumber == 993)
            {
                refinedField = new ValueTaggedField(field, new Info_XX_993_SAN_2011((uint)DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Type18.RecordTypeNumber));
            }
            // [994]--   Reserved    N/A 
            else if (field.FieldNumber == 994)
            {
                refinedField = new Reserved(field);
            }
            // [995]FBI    FBI-Only Field       Mandatory for ANSI/PELSALIO Files
            else if (field.FieldNumber == 995)
            {
                refinedField = new Field_XX_995_An2011(field);
            }
            // [996-997] --    Reserved    N/A
            else if ((field.FieldNumber >= 996) && (field.FieldNumber <= 997))
            {
                refinedField = new Reserved(field);
            }
            // [998] MN2   Image Data in Card Format     Optional
            else if (field.FieldNumber == 998)
            {
                refinedField = new Field_XX_998_An2011(field);
            }
            // [999]   --    Reserved    N/A
            else if (field.FieldNumber == 999)
            {
                refinedField = new Reserved(field);
            }


            // The record-type check comes after the number lookup, so a field with a known number
            // but a foreign record type still ends up invalid. For example, a field tagged for
            // record 17 with number 5 gets only RecordTypeUndefined.
            bool isCorrectRecordType = field.RecordType == (uint)RecordTypeNumber;

            // return InvalidField for fields wandering about that don't belong in this record!
            if ((refinedField == null) || (!isCorrectRecordType))
            {
                // An InvalidFormat can carry both flags at once, when the record type is wrong and
                // the number is undefined.
                InvalidFormat invalidField = new InvalidFormat(field);
                if (!isCorrectRecordType)
                {
                    invalidField.InvalidTypes.Add(eInvalidType.RecordTypeUndefined);
                }
                if (refinedField == null)
                {
                    invalidField.InvalidTypes.Add(eInvalidType.FieldNumberUndefined);
                }

                return invalidField;
            }

            return refinedField;
        }

        // Each step below appends results to this record or to its items, so the order of the
        // calls only changes the order of the results. The base checks run first.
        public override void Test()
        {
            base.Test();

            // MANDATORY FIELDS
            MandatoryFields();

            // FIELD OCCURRENCES
            FieldOccurrences();

            // FIELD 001 -> Std.6.1.2a) b) - Field 001 Equals Record Length
            RecordLevelTester.AddTestTaggedRecordHeaderEqLength
                (this, "Field001EqualsRecordLength");

            // FIELD 001 -> Std.6.1.2c) - Field 001 is the first in Type-18 record
            Results.Add(RecordLevelTester.Field001First
                (RecordType, GetFieldByPosition(1)));

            // FIELD 002 -> Std.6.1.XX) - Field 002 must be present in Type-18 record
            RecordLevelTester.Field002Exists(this);

            // FIELD 002 -> Std.6.1.2c) - Field 002 is the second in any record
            Results.Add(RecordLevelTester.Field002Second
                (RecordType, GetFieldByPosition(2)));

            // FIELD NOT PRESENT
            FieldsNotPresent();

            // TEST 100: Field 017 BEP Greater than BSP
            AddTest_18_017_BEP_GT_BSP();

            // TEST 101: 6 -> 7
            AddTest_Conditional_18_006_18_007();
            // TEST 102: 8 -> 6
            AddTest_Conditional_18_008_18_006();
            // TEST 103: 16, 17, 18, 19, 23 -> 11
            AddTest_Conditional_DependsOn_18_011();
            // TEST 104: 21
            AddTest_Conditional_18_021();
        }

        // Only 996, 997 and 999 are checked, each under a name built from the record type, such as
        // "Type18-Field996NotPresent". The other reserved numbers are covered by the occurrence
        // test.
        protected virtual void FieldsNotPresent()
        {
            //Std.7.18.23)-Fields996ThroughField999NotPresent
            Results.Add(RecordLevelTester.CommonFieldNotPresent(TaggedFields, 996, string.Format("Type{0}-Field996NotPresent", RecordType)));
            Results.Add(RecordLevelTester.CommonFieldNotPresent(TaggedFields, 997, string.Format("Type{0}-Field997NotPresent", RecordType)));
            Results.Add(RecordLevelTester.CommonFieldNotPresent(TaggedFields, 999, string.Format("Type{0}-Field999NotPresent", RecordType)));
        }

        // Going by the field list in the comment above, this builds the set 1–6, 10, 11 and 13–15,
        // which is eleven field numbers. The same set is built again in FieldOccurrences, so any
        // change must be made in both places.
        protected virtual void MandatoryFields()
        {
            //Record len, idc, dls, src, nal, sdi, sty, sti, scd, psd, dpd
            List<uint> mandatory = ListUtilities.GetListFromRange(1, 6);
            mandatory.Add(10);
            mandatory.Add(11);
            // Fields 7–9 and 12 are left out because they are optional, and 16–19 and 21 because
            // they are only required under the conditional tests.
            mandatory.AddRange(ListUtilities.GetListFromRange(13, 15));

            // Std.6.1.4
            RecordLevelTester.MandatoryFieldsPresent(this, mandatory, "");
        }

        // Splits field numbers into three groups for the tester: mandatory fields, which occur
        // exactly once; reserved numbers, which form a protected region; and optional or
        // conditional fields with no count limit.
        protected virtual void FieldOccurrences()
        {
            // 1.XX )- Mandatory Fields must occur once and only once
            List<uint> mandatoryOccurrences = ListUtilities.GetListFromRange(1, 6);
            mandatoryOccurrences.Add(10);
            mandatoryOccurrences.Add(11);
            mandatoryOccurrences.AddRange(ListUtilities.GetListFromRange(13, 15));

            // Users Def. & Reserved fields (protected region)
            List<uint> userDefReservedOccurrences = ListUtilities.GetListFromRange(24, 199);
            // The reserved numbers here match the Reserved branches in Refine: 24–199, 901,
            // 903–992, 994, 996, 997 and 999.
            userDefReservedOccurrences.Add(901);
            userDefReservedOccurrences.AddRange(ListUtilities.GetListFromRange(903, 992));
            userDefReservedOccurrences.Add(994);
            userDefReservedOccurrences.Add(996);
            userDefReservedOccurrences.Add(997);
            userDefReservedOccurrences.Add(999);

            // No constraints noted on thees, so they may be used from 0-inf times
            List<uint> GeneralOccurrences = ListUtilities.GetListFromRange(7, 9);
            GeneralOccurrences.Add(12);
            GeneralOccurrences.AddRange(ListUtilities.GetListFromRange(16, 23));
            GeneralOccurrences.Add(902);
            GeneralOccurrences.Add(993);
            GeneralOccurrences.Add(995);
            GeneralOccurrences.Add(998);

            RecordLevelTester.FieldOccurrences
                (this, userDefReservedOccurrences, mandatoryOccurrences, GeneralOccurrences, "");

        }

        /// <summary>
        /// Subclause 6.1.18.17) - "...if the profile is a partial profile, the beginning profile locus (i.e., 
        /// starting the series of STRs) must be ordered before the designated ending profile locus (i.e, ending 
        /// the series of STRs).
        /// </summary>
        public virtual void AddTest_18_017_BEP_GT_BSP()
        {
            // get field 17 
            TaggedField field17 = (TaggedField)GetAllFieldsByNumber(17).FirstOrDefault();

            // With no field 17 present the rule has nothing to compare, so no result is added at
            // all, neither a pass nor a fail.
            if (field17 == null)
            {

                return;
            }
            // grab 17's Info items
            InformationItem fld17BEP_SubField = field17.GetInformationItemAt(0, 3);
            if (fld17BEP_SubField == null)
            {
                return;
            }
            InformationItem fld17BSP_SubField = field17.GetInformationItemAt(0, 2);


            // The value descriptions give the compare condition its formats and limits, and the
            // BEP description also supplies the test name.
            Info_18_017_BEP_2011 BEP_VladesFormat = new Info_18_017_BEP_2011();
            Info_18_017_BSP_2011 BSP_VladesFormat = new Info_18_017_BSP_2011();

            string bspNameFormatStr = BEP_VladesFormat.TestNameFormat("Value-Dependent", null);

            // The condition compares the BEP item with the BSP item. The numeric and boolean
            // arguments are passed straight to CondVcValueCompare, which decides how the
            // comparison is made.
            IConditional BEP_BSP_cond = new CondVcValueCompare(fld17BEP_SubField, BEP_VladesFormat,
                fld17BSP_SubField, BSP_VladesFormat, 1, false, false, false);

            // The result is stored on the BEP item's own Results rather than on the record, so it
            // is reported against that item.
            fld17BEP_SubField.Results.Add(ConditionalTests.TestConditional(bspNameFormatStr, BEP_BSP_cond));
        }

        /// <summary>
        /// If field 6 has value 1 field 7 COPR is required
        /// </summary>
        public virtual void AddTest_Conditional_18_006_18_007()
        {
            // The rule fires only when the first item of field 6 equals the string "1". A missing
            // field 6 gives a null item, and how that is handled is left to the tester.
            Info_18_006_DSD_2011 field6ValueDescription = new Info_18_006_DSD_2011();

            ValueTest dependentTest = new Equals("1");
            TraditionalField field6 = GetFirstOccurrenceByNumber(6);
            InformationItem field6_VC = field6 == null ? null : field6.GetInformationItemAt(0, 0);

            // The direction is value first, then presence: field 6's value decides whether field 7
            // must exist.
            RecordLevelTester.AddTestCondValueConstraintThenFieldPresent
                (this, field6_VC, field6ValueDescription, dependentTest, 7, "COPR");
        }

        /// <summary>
        /// If field 8 VRS is present field 6 must have a value == 1
        /// </summary>
        public virtual void AddTest_Conditional_18_008_18_006()
        {

            // This is the reverse direction of the previous test: field 8 being present requires
            // field 6 to hold "1", while field 8 being absent puts no demand on field 6.
            TraditionalField field6 = GetFirstOccurrenceByNumber(6);
            InformationItem field6_VC = field6 == null ? null : field6.GetInformationItemAt(0, 0);
            Info_18_006_DSD_2011 field6ValueDescription = new Info_18_006_DSD_2011();

            ValueTest requiredValue = new Equals("1");

            // FP -> (FC)
            // if field 8 VRS is present field 6 must have a value == 1
            RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(this, 8, "VRS",
                field6_VC, field6ValueDescription, requiredValue, false, false);

        }

        /// <summary>
        /// If field 16, 17, 18, 19 or 23 is present, field 11 must have the matching value
        /// (0, 1, 4, 2 and 3 respectively)
        /// </summary>
        public virtual void AddTest_Conditional_DependsOn_18_011()
        {
            // All of field 11's value-bearing subfields are passed on, so the required value is
            // checked across them and not just against the first item. If field 11 is missing,
            // null is passed.
            TaggedField field11 = GetFirstOccurrenceByNumber<TaggedField>(11);
            List<IValueContainer> field11SubFields = field11 == null ? null : field11.GetSubFields<IValueContainer>();
            Info_18_011_STI_2011 field11ValueDescription = new Info_18_011_STI_2011();

            // Each call pairs one conditional field with the value field 11 must hold when that
            // field is present. For example, if field 18 is present, field 11 must equal "4". Two
            // fields present together, such as 16 and 17, would demand "0" and "1" at the same
            // time.
            RecordLevelTester.AddTestCondFieldPresentThenValueConstraint
                    (this, 16, "STR", field11SubFields, field11ValueDescription, new Equals("0"), false, false, true);
            RecordLevelTester.AddTestCondFieldPresentThenValueConstraint
                    (this, 17, "DMD", field11SubFields, field11ValueDescription, new Equals("1"), false, false, true);
            RecordLevelTester.AddTestCondFieldPresentThenValueConstraint
                    (this, 18, "UDP", field11SubFields, field11ValueDescription, new Equals("4"), false, false, true);
            RecordLevelTester.AddTestCondFieldPresentThenValueConstraint
                    (this, 19, "EPD", field11SubFields, field11ValueDescription, new Equals("2"), false, false, true);
            RecordLevelTester.AddTestCondFieldPresentThenValueConstraint
                    (this, 23, "EPL", field11SubFields, field11ValueDescription, new Equals("3"), false, false, true);


        }

        // If field 21 is present, field 20 must hold a value.
        public virtual void AddTest_Conditional_18_021()
        {
            // Refine wraps field 20 in a ValueTaggedField, so asking for that type here finds it.
            // If field 20 is absent, null is passed to the tester.
            ValueTaggedField field20 = GetFirstOccurrenceByNumber<ValueTaggedField>(20);
            Info_18_020_DGD_2011 field20ValueDescription = new Info_18_020_DGD_2011();

            RecordLevelTester.AddTestCondFieldPresentThenValueConstraint
                (this, 21, "GAP", field20, field20ValueDescription, new HasValue(false), false, false);

        }

        #endregion
    }

}
