/*
 * Maps each tagged field of this Type-18 record onto the field class or description that checks
 * it, and states how often each field number may occur. Refine looks only at FieldNumber. Standard
 * fields and a few 9xx fields get specific types, reserved numbers become Reserved, 200–900 become
 * user-defined, and anything else becomes undefined. FieldOccurrences splits the same number space
 * into singleton, group and absent lists and hands them, with this record, to the 2013
 * record-level tester. The two remaining check hooks are empty.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18
{
    // XmlSerializer handles a derived type only when it is declared, so the types Refine can place
    // in this record are listed here. Serializing a record that holds an unlisted derived type
    // fails.
    [System.Xml.Serialization.XmlInclude(typeof(Field_18_017_DMD_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_18_003_DLS_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_992_T2C_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_XX_902_ANN_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_18_010_STY_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_18_015_DPD_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_002_IDC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_001_LEN_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_004_SRC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_18_005_NAL_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_18_006_SDI_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_18_007_COPR_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_18_008_VRS_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_18_009_PED_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_18_011_STI_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_18_012_SCM_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_18_013_SCD_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_18_014_PSD_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_18_016_STR_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_18_019_EPD_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_18_020_DGD_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_18_021_GAP_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_18_022_COM_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_18_023_EPL_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_XX_995_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_18_018_UDP_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_993_SAN_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Reserved))]
    [System.Xml.Serialization.XmlInclude(typeof(UserDefinedTaggedField))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_XX_998_An2011))]

    public class Type18_An2013 : Type18
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor to recreate the record.
        /// </summary>
        public Type18_An2013()
        { }
        /// <summary>
        /// Passes the raw record bytes to Type18 unchanged, with no 2013-specific work at
        /// construction.
        /// </summary>
        public Type18_An2013(Byte[] input)
            : base(input)
        { }

        /// <summary>
        /// Picks the replacement by FieldNumber alone and does not inspect the content. Fields with
        /// their own class are built from the input field. The rest are wrapped in a
        /// ValueTaggedField with a description, and some of those descriptions are given the
        /// record's type or type number. For example, field 10 becomes Field_18_010_STY_An2013,
        /// field 5 becomes a ValueTaggedField over Info_18_005_NAL_2011, and field 500 becomes a
        /// UserDefinedTaggedField.
        /// </summary>
        public override TaggedField Refine(TaggedField field)
        {
            TaggedField retField;

            // The cast to object forces a reference comparison, so no overloaded == on TaggedField
            // runs. A null input yields an UndefinedTaggedField built without a field instead of
            // throwing.
            if ((object)field == null)
                retField = new UndefinedTaggedField();
            else if (field.FieldNumber == 1)
                retField = new ValueTaggedField(field, new Info_XX_001_LEN_2011(RecordType));
            else if (field.FieldNumber == 2)
                retField = new ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordTypeNumber));
            else if (field.FieldNumber == 3)
                retField = new Field_18_003_DLS_An2013(field);
            else if (field.FieldNumber == 4)
                retField = new ValueTaggedField(field, new Info_XX_004_SRC_2011(RecordTypeNumber));
            else if (field.FieldNumber == 5)
                retField = new ValueTaggedField(field, new Info_18_005_NAL_2011());
            else if (field.FieldNumber == 6)
                retField = new Field_18_006_SDI_An2011(field);
            else if (field.FieldNumber == 7)
                retField = new ValueTaggedField(field, new Info_18_007_COPR_2011());
            else if (field.FieldNumber == 8)
                retField = new ValueTaggedField(field, new Info_18_008_VRS_2011());
            else if (field.FieldNumber == 9)
                retField = new Field_18_009_PED_An2011(field);
            else if (field.FieldNumber == 10)
                retField = new Field_18_010_STY_An2013(field);
            else if (field.FieldNumber == 11)
                retField = new Field_18_011_STI_An2011(field);
            else if (field.FieldNumber == 12)
                retField = new ValueTaggedField(field, new Info_18_012_SCM_2011());
            else if (field.FieldNumber == 13)
                retField = new Field_18_013_SCD_An2011(field);
            else if (field.FieldNumber == 14)
                retField = new Field_18_014_PSD_An2011(field);
            else if (field.FieldNumber == 15)
                retField = new Field_18_015_DPD_An2013(field);
            else if (field.FieldNumber == 16)
                retField = new Field_18_016_STR_An2011(field);
            else if (field.FieldNumber == 17)
                retField = new Field_18_017_DMD_An2013(field);
            else if (field.FieldNumber == 18)
                retField = new Field_18_018_UDP_2011(field);
            else if (field.FieldNumber == 19)
                retField = new Field_18_019_EPD_An2011(field);
            else if (field.FieldNumber == 20)
                retField = new ValueTaggedField(field, new Info_18_020_DGD_2011());
            else if (field.FieldNumber == 21)
                retField = new Field_18_021_GAP_An2011(field);
            else if (field.FieldNumber == 22)
                retField = new ValueTaggedField(field, new Info_18_022_COM_2011());
            else if (field.FieldNumber == 23)
                retField = new Field_18_023_EPL_An2011(field);
            else if ((field.FieldNumber >= 24) && (field.FieldNumber <= 199))
                retField = new Reserved(field);
            else if ((field.FieldNumber >= 200) && (field.FieldNumber <= 900))
                retField = new UserDefinedTaggedField(field);
            else if (field.FieldNumber == 901)
                retField = new Reserved(field);
            else if (field.FieldNumber == 902)
                retField = new Field_XX_902_ANN_An2013(field);
            else if ((field.FieldNumber >= 903) && (field.FieldNumber <= 991))
                retField = new Reserved(field);
            else if (field.FieldNumber == 992)
                retField = new ValueTaggedField(field, new Info_XX_992_T2C_2013(RecordTypeNumber));
            else if (field.FieldNumber == 993)
                retField = new ValueTaggedField(field, new Info_XX_993_SAN_2011(RecordTypeNumber));
            else if (field.FieldNumber == 994)
                retField = new Reserved(field);
            else if (field.FieldNumber == 995)
                retField = new Field_XX_995_An2011(field);
            else if ((field.FieldNumber >= 996) && (field.FieldNumber <= 997))
                retField = new Reserved(field);
            else if (field.FieldNumber == 998)
                retField = new Field_XX_998_An2011(field);
            else if (field.FieldNumber == 999)
                retField = new Reserved(field);
            else
                retField = new UndefinedTaggedField(field);

            return retField;
        }

        /// <summary>
        /// Builds three disjoint lists of field numbers that follow the branches of Refine. The
        /// tester is cast to RecordLevelTests_An2013, so a tester of any other type throws
        /// InvalidCastException.
        /// </summary>
        protected override void FieldOccurrences()
        {
            // The singleton list is the ranges 1–6 and 13–15 plus fields 10 and 11.
            var singletonFields = ListUtilities.GetListFromRange(1, 6);
            singletonFields.Add(10);
            singletonFields.Add(11);
            singletonFields.AddRange(ListUtilities.GetListFromRange(13, 15));

            // The group list holds the other fields that Refine types specifically: 7–9, 12, 16–23
            // and the common 902, 992, 993, 995 and 998.
            var groupFields = ListUtilities.GetListFromRange(7, 9);
            groupFields.Add(12);
            groupFields.AddRange(ListUtilities.GetListFromRange(16, 23));
            groupFields.Add(902);
            groupFields.Add(992);
            groupFields.Add(993);
            groupFields.Add(995);
            groupFields.Add(998);

            // The absent list matches exactly the numbers Refine turns into Reserved. Numbers
            // 200–900 appear in none of the three lists.
            var absentFields = ListUtilities.GetListFromRange(24, 199);
            absentFields.Add(901);
            absentFields.AddRange(ListUtilities.GetListFromRange(903, 991));
            absentFields.Add(994);
            absentFields.Add(996);
            absentFields.Add(997);
            absentFields.Add(999);

            ((RecordLevelTests_An2013)TraditionalCts.RecordLevelTester).FieldOccurrencesDetailed(this, singletonFields, groupFields, absentFields, null, null, null, "");
        }

        /// <summary>
        /// The override has an empty body, so this record type adds no check here.
        /// </summary>
        protected override void FieldsNotPresent()
        {
        }

        /// <summary>
        /// This one is empty as well, so the hook checks nothing for Type-18 records.
        /// </summary>
        protected override void MandatoryFields()
        {
        }

    }
}
