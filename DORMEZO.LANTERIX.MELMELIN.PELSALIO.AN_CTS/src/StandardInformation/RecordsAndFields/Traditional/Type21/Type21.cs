using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type21;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type21.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type21
{
    /// <summary>
    /// Type-21 associated context record of the 2011 edition. The 2013 edition (Type21_An2013)
    /// adds fields 6, 22, 46 and 47 and replaces Refine and the occurrence checks.
    /// </summary>
    [XmlInclude(typeof(Reserved))]
    [XmlInclude(typeof(ValueTaggedField))]
    [XmlInclude(typeof(UserDefinedTaggedField))]
    [XmlInclude(typeof(Info_XX_001_LEN_2011))]
    [XmlInclude(typeof(Info_XX_002_IDC_2011))]
    [XmlInclude(typeof(Info_XX_004_SRC_2011))]
    [XmlInclude(typeof(Field_21_005_An2011))]
    [XmlInclude(typeof(Field_21_015_An2011))]
    [XmlInclude(typeof(Field_21_016_An2011))]
    [XmlInclude(typeof(Field_21_019_An2011))]
    [XmlInclude(typeof(Info_XX_020_COM_2011))]
    [XmlInclude(typeof(Info_21_021_ACN_2011))]
    [XmlInclude(typeof(Field_XX_902_ANN_An2011))]
    [XmlInclude(typeof(Info_XX_993_SAN_2011))]
    [XmlInclude(typeof(Info_21_994_EFR_2011))]
    [XmlInclude(typeof(Info_XX_996_HAS_2011))]
    [XmlInclude(typeof(Field_XX_998_An2011))]
    [XmlInclude(typeof(Info_XX_999_DATA_2011))]
    public class Type21 : TaggedRecord
    {
        protected const string ShortDesc = "Associated Context Data";

        public Type21()
        {
            Description = "Associated context";
            RecordType = RecordTypeNumber = 21;
        }

        public Type21(byte[] input) : this()
        {
            Data = input;
        }

        public override TaggedField Refine(TaggedField field)
        {
            // field will be null if the passed-in field is tag only.
            if (field == null)
                return new UndefinedTaggedField();

            // Reserved numbers (3, 6-14, 17-18, 22-99, 901, 903-992, 995, 997) are kept as
            // Reserved so they can be reported; numbers above 999 become UndefinedTaggedField.
            TaggedField newField;
            if (field.FieldNumber == 1)
                newField = new ValueTaggedField(field, new Info_XX_001_LEN_2011(RecordTypeNumber));
            else if (field.FieldNumber == 2)
                newField = new ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordTypeNumber));
            else if (field.FieldNumber == 3)
                newField = new Reserved(field);
            else if (field.FieldNumber == 4)
                newField = new ValueTaggedField(field, new Info_XX_004_SRC_2011(RecordTypeNumber));
            else if (field.FieldNumber == 5)
                newField = new Field_21_005_An2011(field);
            else if ((6 <= field.FieldNumber) && (field.FieldNumber <= 14))
                newField = new Reserved(field);
            else if (field.FieldNumber == 15)
                newField = new Field_21_015_An2011(field);
            else if (field.FieldNumber == 16)
                newField = new Field_21_016_An2011(field);
            else if ((17 <= field.FieldNumber) && (field.FieldNumber <= 18))
                newField = new Reserved(field);
            else if (field.FieldNumber == 19)
                newField = new Field_21_019_An2011(field);
            else if (field.FieldNumber == 20)
                newField = new ValueTaggedField(field, new Info_XX_020_COM_2011(RecordType));
            else if (field.FieldNumber == 21)
                newField = new ValueTaggedField(field, new Info_21_021_ACN_2011());
            else if ((22 <= field.FieldNumber) && (field.FieldNumber <= 99))
                newField = new Reserved(field);
            else if ((100 <= field.FieldNumber) && (field.FieldNumber <= 900))
                newField = new UserDefinedTaggedField(field);
            else if (field.FieldNumber == 901)
                newField = new Reserved(field);
            else if (field.FieldNumber == 902)
                newField = new Field_XX_902_ANN_An2011(field);
            else if ((903 <= field.FieldNumber) && (field.FieldNumber <= 992))
                newField = new Reserved(field);
            else if (field.FieldNumber == 993)
                newField = new ValueTaggedField(field, new Info_XX_993_SAN_2011(RecordTypeNumber));
            else if (field.FieldNumber == 994)
                newField = new ValueTaggedField(field, new Info_21_994_EFR_2011());
            else if (field.FieldNumber == 995)
                newField = new Reserved(field);
            else if (field.FieldNumber == 996)
                newField = new ValueTaggedField(field, new Info_XX_996_HAS_2011(RecordTypeNumber));
            else if (field.FieldNumber == 997)
                newField = new Reserved(field);
            else if (field.FieldNumber == 998)
                newField = new Field_XX_998_An2011(field);
            else if (field.FieldNumber == 999)
                newField = new ValueTaggedField(field, new Info_XX_999_DATA_2011(RecordType, ShortDesc));
            else
                newField = new UndefinedTaggedField(field);
            return newField;
        }

        public override void Test()
        {
            // Base record tests run first; the checks below add their results to the same Results.
            base.Test();

            MandatoryFields();
            FieldsNotPresent();
            FieldOccurrences();

            // Field 1 must equal the actual record length.
            RecordLevelTester.AddTestTaggedRecordHeaderEqLength(this, "Field001EqualsRecordLength");

            // Field 999 must be the last field in the record.
            FieldLevelTester.Field999Last(this);
            RecordLevelTester.AddTestIsHashOfData(this, new Info_XX_999_DATA_2011(RecordType, ShortDesc));
        }

        protected virtual void FieldOccurrences()
        {
            // 1 LEN, 2 IDC, 4 SRC, 15, 21 ACN occur exactly once.
            List<uint> oneCopy = new List<uint>() { 1, 2, 4, 15, 21 };

            // Reserved numbers must not occur.
            List<uint> zeroAllowed = new List<uint>() { 3 };
            zeroAllowed.AddRange(ListUtilities.GetListFromRange(6, 14));
            zeroAllowed.Add(17);
            zeroAllowed.Add(18);
            zeroAllowed.AddRange(ListUtilities.GetListFromRange(22, 99));
            zeroAllowed.Add(901);
            zeroAllowed.AddRange(ListUtilities.GetListFromRange(903, 992));
            zeroAllowed.Add(995);
            zeroAllowed.Add(997);

            // Each of these may occur at most once; fields 100-900 are user-defined and unchecked.
            List<uint> zeroOrOne = new List<uint>() { 5, 19, 20, 902, 993, 994, 996, 998, 999 };

            RecordLevelTester.FieldOccurrences(this, zeroAllowed, oneCopy, zeroOrOne, string.Empty);
        }

        protected virtual void FieldsNotPresent()
        {
            // Field 997 is reserved in this record, so its presence is reported as a failure.
            Results.Add(RecordLevelTester.CommonFieldNotPresent(TaggedFields, 997, string.Format("Type{0}-Field997NotPresent", RecordType)));
        }

        protected virtual void MandatoryFields()
        {
            // Fields 1, 2, 4 and 21 must be present.
            List<uint> mandatoryFields = new List<uint>() { 1, 2, 4, 21 };
            RecordLevelTester.MandatoryFieldsPresent(this, mandatoryFields, string.Empty);
        }
    }
}
