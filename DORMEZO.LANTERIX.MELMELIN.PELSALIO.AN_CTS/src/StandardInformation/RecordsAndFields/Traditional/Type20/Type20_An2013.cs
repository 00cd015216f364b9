/*
 * Turns the tagged fields of a Type-20 record into typed field objects and checks how often each
 * field number occurs, using the 2013 set of field classes. Refine maps each field number to a
 * value description or a dedicated field class. FieldOccurrences sorts the same numbers into
 * once-only, optional and not-allowed lists and hands them to the shared record-level tester. Both
 * depend on one numbering, so a number moved to Reserved in Refine should also move into the
 * not-allowed list. Building from bytes and the general test run are left to the Type20 base
 * class.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type20.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type20;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type20
{//TYPE-20_An2013
    // XmlSerializer only handles subclasses stored under a base-typed member if they are declared
    // here, so every class that Refine can return is listed. A new field class added to Refine
    // needs a matching entry, or serializing the record fails.
    [XmlInclude(typeof(Info_20_018_SVPS_2011))]
    [XmlInclude(typeof(Info_XX_001_LEN_2013))]
    [XmlInclude(typeof(Info_XX_002_IDC_2011))]
    [XmlInclude(typeof(Info_20_003_CAR_2011))]
    [XmlInclude(typeof(Info_XX_004_SRC_2011))]
    [XmlInclude(typeof(Field_20_005_An2013))]
    [XmlInclude(typeof(Info_XX_006_HLL_2011))]
    [XmlInclude(typeof(Info_XX_007_VLL_2011))]
    [XmlInclude(typeof(Info_XX_008_SLC_2011))]
    [XmlInclude(typeof(Info_XX_009_THPS_2011))]
    [XmlInclude(typeof(Info_XX_010_TVPS_2011))]
    [XmlInclude(typeof(Info_XX_011_CGA_2011))]
    [XmlInclude(typeof(Info_XX_012_BPX_2011))]
    [XmlInclude(typeof(Info_XX_YYY_CSP_2011))]
    [XmlInclude(typeof(Field_20_014_An2011))]
    [XmlInclude(typeof(Field_20_015_An2011))]
    [XmlInclude(typeof(Field_20_016_An2011))]
    [XmlInclude(typeof(Info_20_017_SHPS_2011))]
    [XmlInclude(typeof(Field_20_019_An2011))]
    [XmlInclude(typeof(Info_XX_020_COM_2011))]
    [XmlInclude(typeof(Info_20_021_SRN_2011))]
    [XmlInclude(typeof(Field_20_022_An2013))]
    [XmlInclude(typeof(Field_XX_902_ANN_An2013))]
    [XmlInclude(typeof(Field_XX_903_An2011))]
    [XmlInclude(typeof(Field_XX_904_An2011))]
    [XmlInclude(typeof(Info_XX_993_SAN_2011))]
    [XmlInclude(typeof(Info_20_994_EFR_2011))]
    [XmlInclude(typeof(Field_XX_995_An2011))]
    [XmlInclude(typeof(Info_XX_996_HAS_2011))]
    [XmlInclude(typeof(Field_XX_998_An2011))]
    [XmlInclude(typeof(Info_XX_999_DATA_2011))]
    [XmlInclude(typeof(Reserved))]
    [XmlInclude(typeof(UserDefinedTaggedField))]
    public class Type20_An2013 : Type20
    {
        #region Fields and Attributes

        #endregion //Fields and Attributes

        #region Public Methods

        // XmlSerializer needs a public parameterless constructor to rebuild the record when
        // reading it back.
        public Type20_An2013()
            : base()
        {
        }

        // Hands the raw record bytes straight to the Type20 constructor; this class adds no
        // handling of its own.
        public Type20_An2013(byte[] input)
            : base(input)
        {
        }

        // Picks the wrapper for one field by its number alone, and never returns null. Numbers 1
        // to 22 get their own classes. Most shared "XX" descriptions are given RecordType, while
        // the Type-20-only descriptions take no arguments. For example, field 13 becomes a
        // ValueTaggedField whose CSP description is built for number 13 as Mandatory. Field 500
        // becomes a UserDefinedTaggedField. Field 0 or 1000 falls through every branch to
        // UndefinedTaggedField.
        public override TaggedField Refine(TaggedField field)
        {
            // A null input yields an UndefinedTaggedField built with no source field, whereas an
            // unknown number keeps the original field inside its UndefinedTaggedField.
            if( field == null )
                return new UndefinedTaggedField();

            TaggedField result;
            // The branches and ranges do not overlap, so each number from 1 to 999 reaches exactly
            // one of them. The order of the checks therefore does not change the result.
            if (field.FieldNumber == 1)
                result = new ValueTaggedField(field, new Info_XX_001_LEN_2013(RecordType));
            else if (field.FieldNumber == 2)
                result = new ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordType));
            else if (field.FieldNumber == 3)
                result = new ValueTaggedField(field, new Info_20_003_CAR_2011());
            else if (field.FieldNumber == 4)
                result = new ValueTaggedField(field, new Info_XX_004_SRC_2011(RecordType));
            else if (field.FieldNumber == 5)
                result = new Field_20_005_An2013(field);
            else if (field.FieldNumber == 6)
                result = new ValueTaggedField(field, new Info_XX_006_HLL_2011(RecordType));
            else if (field.FieldNumber == 7)
                result = new ValueTaggedField(field, new Info_XX_007_VLL_2011(RecordType));
            else if (field.FieldNumber == 8)
                result = new ValueTaggedField(field, new Info_XX_008_SLC_2011(RecordType));
            else if (field.FieldNumber == 9)
                result = new ValueTaggedField(field, new Info_XX_009_THPS_2011(RecordType));
            else if (field.FieldNumber == 10)
                result = new ValueTaggedField(field, new Info_XX_010_TVPS_2011(RecordType));
            else if (field.FieldNumber == 11)
                result = new ValueTaggedField(field, new Info_XX_011_CGA_2011(RecordType));
            else if (field.FieldNumber == 12)
                result = new ValueTaggedField(field, new Info_XX_012_BPX_2011(RecordType));
            else if (field.FieldNumber == 13)
                result = new ValueTaggedField(field, new Info_XX_YYY_CSP_2011(RecordType, 13, eCondition.Mandatory));
            else if (field.FieldNumber == 14)
                result = new Field_20_014_An2011(field);
            else if (field.FieldNumber == 15)
                result = new Field_20_015_An2011(field);
            else if (field.FieldNumber == 16)
                result = new Field_20_016_An2011(field);
            else if (field.FieldNumber == 17)
                result = new ValueTaggedField(field, new Info_20_017_SHPS_2011());
            else if (field.FieldNumber == 18)
                result = new ValueTaggedField(field, new Info_20_018_SVPS_2011());
            else if (field.FieldNumber == 19)
                result = new Field_20_019_An2011(field);
            else if (field.FieldNumber == 20)
                result = new ValueTaggedField(field, new Info_XX_020_COM_2011(RecordType));
            else if (field.FieldNumber == 21)
                result = new ValueTaggedField(field, new Info_20_021_SRN_2011());
            else if (field.FieldNumber == 22)
                result = new Field_20_022_An2013(field);
            else if (field.FieldNumber >= 23 && field.FieldNumber <= 99)
                result = new Reserved(field);
            else if (field.FieldNumber >= 100 && field.FieldNumber <= 900)
                result = new UserDefinedTaggedField(field);
            else if (field.FieldNumber == 901)
                result = new Reserved(field);
            else if (field.FieldNumber == 902)
                result = new Field_XX_902_ANN_An2013(field);
            else if (field.FieldNumber == 903)
                result = new Field_XX_903_An2011(field);
            else if (field.FieldNumber == 904)
                result = new Field_XX_904_An2011(field);
            else if (field.FieldNumber >= 905 && field.FieldNumber <= 992)
                result = new Reserved(field);
            else if (field.FieldNumber == 993)
                result = new ValueTaggedField(field, new Info_XX_993_SAN_2011(RecordType));
            else if (field.FieldNumber == 994)
                result = new ValueTaggedField(field, new Info_20_994_EFR_2011());
            else if (field.FieldNumber == 995)
                result = new Field_XX_995_An2011(field);
            else if (field.FieldNumber == 996)
                result = new ValueTaggedField(field, new Info_XX_996_HAS_2011(RecordType));
            else if (field.FieldNumber == 997)
                result = new Reserved(field);
            else if (field.FieldNumber == 998)
                result = new Field_XX_998_An2011(field);
            else if (field.FieldNumber == 999)
                result = new ValueTaggedField(field, new Info_XX_999_DATA_2011(RecordType, "Source Representation Data"));
            else
                result = new UndefinedTaggedField(field);

            // Callers can use the result in place of the generic field, since every branch yields
            // a TaggedField subtype.
            return result;
        }

        // Runs only the inherited record test, which is expected to call the protected checks
        // overridden below.
        public override void Test()
        {
            base.Test();
        }
        #endregion //Public Methods

        #region Protected Methods

        // Builds three lists of field numbers and lets the tester compare them with the fields in
        // this record. Numbers 100 to 900, which Refine treats as user-defined, are in none of the
        // three lists.
        protected override void FieldOccurrences() 
        { //2013
            // Seven numbers may occur at most once: 1 to 4, 14, 15 and 21.
            List<uint> recordOnceOnly = ListUtilities.GetListFromRange(1, 4); recordOnceOnly.Add(14); recordOnceOnly.Add(15); recordOnceOnly.Add(21);
            // Reserved numbers may not appear: 23 to 99, 901, 905 to 992 and 997, matching the
            // ranges Refine turns into Reserved.
            List<uint> recordNone = ListUtilities.GetListFromRange(23, 99); recordNone.Add(901); recordNone.AddRange(ListUtilities.GetListFromRange(905, 992)); recordNone.Add(997);
            // Field 22 is in the optional list only, outside the not-allowed range.
            List<uint> recordOptional = ListUtilities.GetListFromRange(5, 13); recordOptional.Add(22); recordOptional.AddRange(ListUtilities.GetListFromRange(16, 20)); recordOptional.AddRange(ListUtilities.GetListFromRange(902, 904)); recordOptional.AddRange(ListUtilities.GetListFromRange(993, 996)); recordOptional.Add(998); recordOptional.Add(999);
            ((RecordLevelTests_An2013)(object)TraditionalCts.RecordLevelTester).FieldOccurrencesDetailed(this, recordOnceOnly, recordOptional, recordNone, null, null, null, "");
        }
     
        // Both remaining checks are overridden with empty bodies, so neither runs any extra test
        // for this record type.
        protected override void FieldsNotPresent()
        {
        }

        protected override void MandatoryFields()
        {
        }

        #endregion //Protected Methods

        #region Private Methods
        #endregion //Private Methods
    }//end Record Information Block Class
}//end namespace
