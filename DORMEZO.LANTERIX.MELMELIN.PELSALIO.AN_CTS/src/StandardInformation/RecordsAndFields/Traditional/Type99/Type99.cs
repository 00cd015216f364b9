/*
 * Models a type 99 record carrying CBEFF biometric data: raw tagged fields are turned into typed
 * fields by number, and the whole record can then be checked. Refine is called for each field and
 * picks a wrapper by fixed number ranges: known numbers get a specific field class or a
 * ValueTaggedField paired with an info object, reserved ranges become Reserved, 200 to 900 become
 * user-defined, and anything else becomes undefined. Test runs the base checks, then presence and
 * occurrence rules, a length check on field 1, a check that field 999 comes last, and a hash check
 * tied to the data field.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type99;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type99.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type99
{
    /// <summary>
    /// These attributes tell XmlSerializer about the concrete field types the record can hold, so
    /// instances of those derived types can be serialized and read back.
    /// </summary>
    [XmlInclude(typeof(Info_XX_004_SRC_2011))]
    [XmlInclude(typeof(Field_XX_005_An2011))]
    [XmlInclude(typeof(Info_99_100_HDV_2011))]
    [XmlInclude(typeof(Info_XX_001_LEN_2011))]
    [XmlInclude(typeof(Field_XX_902_ANN_An2011))]
    [XmlInclude(typeof(UserDefinedTaggedField))]
    [XmlInclude(typeof(Info_XX_002_IDC_2011))]
    [XmlInclude(typeof(Info_99_101_BTY_2011))]
    [XmlInclude(typeof(Field_99_102_An2011))]
    [XmlInclude(typeof(Info_99_103_BFO_2011))]
    [XmlInclude(typeof(Info_99_104_BFT_2011))]
    [XmlInclude(typeof(Field_XX_903_An2011))]
    [XmlInclude(typeof(Field_XX_904_An2011))]
    [XmlInclude(typeof(Info_XX_993_SAN_2011))]
    [XmlInclude(typeof(Field_XX_995_An2011))]
    [XmlInclude(typeof(Info_XX_996_HAS_2011))]
    [XmlInclude(typeof(Field_XX_997_An2011))]
    [XmlInclude(typeof(Field_XX_998_An2011))]
    [XmlInclude(typeof(Info_99_999_DATA_2011))]
    [XmlInclude(typeof(Reserved))]
    public class Type99 : TaggedRecord
    {

        public Type99()
        {
            Description = "CBEFF biometric data record";
            // The chained assignment sets both properties to 99. RecordTypeNumber is later passed
            // to the info objects for fields 2, 4, 993 and 996.
            RecordType = RecordTypeNumber = 99;
        }


        /// <summary>
        /// this() runs first, so the description and type number are already set when the raw bytes
        /// are stored.
        /// </summary>
        public Type99(byte[] input)
            : this()
        {
            Data = input;
        }

        public override TaggedField Refine(TaggedField field)
        {
            // A null input yields an UndefinedTaggedField with no source field rather than an
            // exception, so the caller always gets a non-null result.
            if (field == null)
                return new UndefinedTaggedField();

            TaggedField retField;
            // The branches cover disjoint numbers, so their order does not change the result. For
            // example, 150 lands in 105–199 and becomes Reserved, and 500 lands in 200–900 and
            // becomes user-defined.
            if (field.FieldNumber == 1)
            {
                retField = new ValueTaggedField(field, new Info_XX_001_LEN_2011());
            }
            else if (field.FieldNumber == 2)
            {
                retField = new ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordTypeNumber));
            }
            else if (field.FieldNumber == 4)
            {
                retField = new ValueTaggedField(field, new Info_XX_004_SRC_2011(RecordTypeNumber));
            }
            else if (field.FieldNumber == 5)
            {
                // Field 5 gets its mnemonic and title as literal strings instead of an info
                // object.
                retField = new Field_XX_005_An2011(field, "BCD", "Biometric Capture Date");
            }
            else if (field.FieldNumber >= 6 && field.FieldNumber <= 99)
            {
                retField = new Reserved(field);
            }
            else if (field.FieldNumber == 100)
            {
                retField = new ValueTaggedField(field, new Info_99_100_HDV_2011());
            }
            else if (field.FieldNumber == 101)
            {
                retField = new ValueTaggedField(field, new Info_99_101_BTY_2011());
            }
            else if (field.FieldNumber == 102)
            {
                retField = new Field_99_102_An2011(field);
            }
            else if (field.FieldNumber == 103)
            {
                retField = new ValueTaggedField(field, new Info_99_103_BFO_2011());
            }
            else if (field.FieldNumber == 104)
            {
                retField = new ValueTaggedField(field, new Info_99_104_BFT_2011());
            }
            else if (field.FieldNumber >= 105 && field.FieldNumber <= 199)
            {
                retField = new Reserved(field);
            }

            else if (field.FieldNumber >= 200 && field.FieldNumber <= 900)
            {
                // Every number from 200 to 900 inclusive is kept as a user-defined field. None of
                // these numbers appears in the required, not-allowed or at-most-once lists in
                // FieldOccurrences.
                retField = new UserDefinedTaggedField(field);
            }

            else if (field.FieldNumber == 901)
            {
                retField = new Reserved(field);
            }
            else if (field.FieldNumber == 902)
            {
                retField = new Field_XX_902_ANN_An2011(field);
            }
            else if (field.FieldNumber == 903)
            {
                retField = new Field_XX_903_An2011(field);
            }
            else if (field.FieldNumber == 904)
            {
                retField = new Field_XX_904_An2011(field);
            }
            else if (field.FieldNumber >= 905 && field.FieldNumber <= 992)
            {
                retField = new Reserved(field);
            }
            else if (field.FieldNumber == 993)
            {
                retField = new ValueTaggedField(field, new Info_XX_993_SAN_2011(RecordTypeNumber));
            }

            else if (field.FieldNumber == 994)
            {
                retField = new Reserved(field);
            }
            else if (field.FieldNumber == 995)
            {
                retField = new Field_XX_995_An2011(field);
            }
            else if (field.FieldNumber == 996)
            {
                retField = new ValueTaggedField(field, new Info_XX_996_HAS_2011(RecordTypeNumber));
            }
            else if (field.FieldNumber == 997)
            {
                retField = new Field_XX_997_An2011(field);
            }
            else if (field.FieldNumber == 998)
            {
                retField = new Field_XX_998_An2011(field);
            }
            else if (field.FieldNumber == 999)
            {
                retField = new ValueTaggedField(field, new Info_99_999_DATA_2011());
            }
            else
            {
                // Numbers matched by no branch, such as 0, 3 or 1000, are wrapped as undefined but
                // keep the original field. Field 3 is also listed as not allowed in
                // FieldOccurrences.
                retField = new UndefinedTaggedField(field);
            }

            return retField;
        }


        public override void Test()
        {
            // The inherited checks run before the type 99 rules.
            base.Test();

            MandatoryFields();
            FieldOccurrences();
            TraditionalCts.RecordLevelTester.AddTestTaggedRecordHeaderEqLength(this, "Field001EqualsRecordLength");
            TraditionalCts.FieldLevelTester.Field999Last(this);
            // A fresh data-field info object describes field 999 to the hash check.
            TraditionalCts.RecordLevelTester.AddTestIsHashOfData(this, new Info_99_999_DATA_2011());
        }

        protected virtual void FieldOccurrences()
        {
            // This list is identical to the one in MandatoryFields. Keeping the two equal keeps
            // the presence and occurrence checks in agreement.
            List<UInt32> requiredFields = new List<UInt32>
                                              {
                                                  1,2,4,5,100,101,103,104,999,
                                              };
            // Field 3 plus the ranges that follow use the same bounds as the Reserved branches in
            // Refine: 6–99, 105–199, 901, 905–992 and 994.
            List<UInt32> notAllowedFields = new List<UInt32> { 3 };
            notAllowedFields.AddRange(ListUtilities.GetListFromRange(6, 99));
            notAllowedFields.AddRange(ListUtilities.GetListFromRange(105, 199));
            notAllowedFields.Add(901);
            notAllowedFields.AddRange(ListUtilities.GetListFromRange(905, 992));
            notAllowedFields.Add(994);
            // These optional fields may appear at most once. The final empty string is passed
            // through unchanged to the tester.
            List<UInt32> maxOne = new List<UInt32> { 102, 902, 903, 904, 993, 995, 996, 997, 998 };
            TraditionalCts.RecordLevelTester.FieldOccurrences(this, notAllowedFields, requiredFields, maxOne, "");
        }

        /// <summary>
        /// The method is virtual, so a derived record type can override it with its own mandatory
        /// list.
        /// </summary>
        protected virtual void MandatoryFields()
        {
            List<UInt32> mandatoryFields = new List<UInt32>
                                               {
                                                   1,2,4,5,100,101,103,104,999,
                                               };
            TraditionalCts.RecordLevelTester.MandatoryFieldsPresent(this, mandatoryFields, "");
        }
    }
}
