/*
 * Record type 2, user-defined descriptive text. Refine turns each parsed tagged field into its
 * typed form: fields 1 and 2 get value descriptions, field 0 is undefined, and other numbers
 * become user-defined fields. Any field whose record type is not 2 is wrapped as an InvalidFormat.
 * Test runs the base tests and the header checks on fields 1 and 2, then three virtual hooks in a
 * fixed order that subclasses may replace.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tags;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type02;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type02
{
    [XmlInclude(typeof(Info_02_001_LEN_2011))]
    [XmlInclude(typeof(UserDefinedTaggedField))]
    [XmlInclude(typeof(InvalidFormat))]
    [XmlInclude(typeof(Info_XX_002_IDC_2011))]
    public class Type02 : TaggedRecord
    {
        /// <summary>
        /// Compared with each field's RecordType in Refine; the constructor stores the same number
        /// as a literal.
        /// </summary>
        public const int RecordTypeNumber = 2;

        public Type02()
        {
            Description = "User-defined descriptive text";
            RecordType = 2;
        }

        public Type02(byte[] input) : this()
        {
            // Only stores the bytes; no fields are parsed here.
            Data = input;
        }

        public override TaggedField Refine(TaggedField field)
        {
            // Fields already marked invalid pass through unchanged, without any record-type check.
            if (field is InvalidFormat)
            {
                return (field);
            }
            TaggedField type2 = null;
            switch (field.FieldNumber)
            {
                case 1:
                    {
                        var vtf = new ValueTaggedField(field, new Info_02_001_LEN_2011());
                        type2 = vtf;
                    }
                    break;
                case 2:
                    {
                        var vtf = new ValueTaggedField(field, new Info_XX_002_IDC_2011(2));
                        type2 = vtf;
                    }
                    break;
                // Field 0 leaves type2 null, which later becomes a FieldNumberUndefined flag.
                case 0:
                    break;
                // Every other number, including 995 to 999, becomes user-defined; FieldsNotPresent
                // in Test reports those five separately.
                default:
                    type2 = new UserDefinedTaggedField(field);
                    break;
            }
            // A field can collect both flags: field 0 in a record of type 5 yields
            // RecordTypeUndefined and FieldNumberUndefined, while field 7 of type 5 yields only
            // RecordTypeUndefined.
            var validRecType = field.RecordType == RecordTypeNumber;
            if (type2 != null && validRecType)
            {
                return (type2);
            }
            var invalidField = new InvalidFormat(field);
            if (!validRecType)
            {
                invalidField.InvalidTypes.Add(eInvalidType.RecordTypeUndefined);
            }
            if (type2 == null)
            {
                invalidField.InvalidTypes.Add(eInvalidType.FieldNumberUndefined);
            }
            return (invalidField);
        }

        public override void Test()
        {
            base.Test();
            // The results of this call and of Field002Exists are not added to Results here, unlike
            // the positional checks.
            Classes.Traditional.TraditionalCts.RecordLevelTester.AddTestTaggedRecordHeaderEqLength(this, "Field001EqualsRecordLength");
            // Positional checks: field 1 must come first and field 2 second.
            Results.Add(Classes.Traditional.TraditionalCts.RecordLevelTester.Field001First(RecordType, GetFieldByPosition(1)));
            Classes.Traditional.TraditionalCts.RecordLevelTester.Field002Exists(this);
            Results.Add(Classes.Traditional.TraditionalCts.RecordLevelTester.Field002Second(RecordType, GetFieldByPosition(2)));
            // The hook order is fixed here; Type02_An2013 empties the first two hooks.
            FieldsNotPresent();
            MandatoryFields();
            FieldOccurrences();
        }

        protected virtual void MandatoryFields()
        {
            // Fields 1 and 2 are required in every type 2 record.
            var fieldsPresent = new List<uint> { 1, 2 };

            Classes.Traditional.TraditionalCts.RecordLevelTester.MandatoryFieldsPresent(this, fieldsPresent);
        }

        protected virtual void FieldOccurrences()
        {
            var required = new List<uint> { 1, 2 };
            Classes.Traditional.TraditionalCts.RecordLevelTester.FieldOccurrences(this, null, required);
        }

        protected virtual void FieldsNotPresent()
        {
            // Each of fields 995 to 999 gets its own absence result, named by record type, for
            // example "Type2-Field995NotPresent".
            Results.Add(Classes.Traditional.TraditionalCts.RecordLevelTester.CommonFieldNotPresent(TaggedFields, 995, string.Format("Type{0}-Field995NotPresent", RecordType)));
            Results.Add(Classes.Traditional.TraditionalCts.RecordLevelTester.CommonFieldNotPresent(TaggedFields, 996, string.Format("Type{0}-Field996NotPresent", RecordType)));
            Results.Add(Classes.Traditional.TraditionalCts.RecordLevelTester.CommonFieldNotPresent(TaggedFields, 997, string.Format("Type{0}-Field997NotPresent", RecordType)));
            Results.Add(Classes.Traditional.TraditionalCts.RecordLevelTester.CommonFieldNotPresent(TaggedFields, 998, string.Format("Type{0}-Field998NotPresent", RecordType)));
            Results.Add(Classes.Traditional.TraditionalCts.RecordLevelTester.CommonFieldNotPresent(TaggedFields, 999, string.Format("Type{0}-Field999NotPresent", RecordType)));
        }
    }
}
