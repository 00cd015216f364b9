/*
 * Models the record whose type number is 1: the constructors set its description and record type
 * and can take raw bytes, Refine maps a tagged field to a typed field object by its field number,
 * and Test runs the record checks. Test first runs the base record checks, then asks the shared
 * record-level tester whether field 1 equals the record length, then runs four overridable checks
 * in a fixed order. Each check either adds its Result to the record's Results list or hands the
 * record to the tester. The XmlInclude list names the derived field types so XML serialization of
 * the record recognises them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type01.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type01
{
    [XmlInclude(typeof(Info_01_010_TCR_2011))]
    [XmlInclude(typeof(Field_01_011_An2011))]
    [XmlInclude(typeof(Field_01_012_An2011))]
    [XmlInclude(typeof(Field_01_013_An2011))]
    [XmlInclude(typeof(Field_01_017_An2011))]
    [XmlInclude(typeof(ValueTaggedField))]
    [XmlInclude(typeof(Info_01_001_LEN_2011))]
    [XmlInclude(typeof(Info_01_002_VER_2011))]
    [XmlInclude(typeof(Field_01_003_An2011))]
    [XmlInclude(typeof(Info_01_004_TOT_2011))]
    [XmlInclude(typeof(Field_XX_005_An2011))]
    [XmlInclude(typeof(Info_01_006_PRY_2011))]
    [XmlInclude(typeof(Info_01_007_DAI_2011))]
    [XmlInclude(typeof(Info_01_008_ORI_2011))]
    [XmlInclude(typeof(Info_01_009_TCN_2011))]
    [XmlInclude(typeof(Field_01_014_An2011))]
    [XmlInclude(typeof(Field_01_015_An2011))]
    [XmlInclude(typeof(Field_01_016_An2011))]
    public class Type01 : TaggedRecord
    {
        public Type01()
        {
            Description = "Transaction information";
            // The chained assignment sets both RecordType and RecordTypeNumber to 1; RecordType
            // also feeds the test names built in FieldsNotPresent.
            RecordType = RecordTypeNumber = 1;
        }

        public Type01(byte[] input)
            : this()
        {
            // The call to this() runs first, so the description and record type are already set
            // when the raw bytes are stored.
            Data = input;
        }

        #region overrides
        public override TaggedField Refine(TaggedField field)
        {
            // A null field yields an empty undefined field instead of throwing.
            if (field == null)
                return new UndefinedTaggedField();

            // The cast requires a TraditionalField; any other field type throws
            // InvalidCastException. Any field number without a case, such as 18 or 995, falls to
            // default and is wrapped as an undefined field.
            switch (((TraditionalField)field).FieldNumber)
            {
                case 1:
                    return new ValueTaggedField(field, new Info_01_001_LEN_2011());

                case 2:
                    return new ValueTaggedField(field, new Info_01_002_VER_2011());

                case 3:
                    return new Field_01_003_An2011(field);

                case 4:
                    return new ValueTaggedField(field, new Info_01_004_TOT_2011());

                case 5:
                    return new Field_XX_005_An2011(field, "DAT", "Date");

                case 6:
                    return new ValueTaggedField(field, new Info_01_006_PRY_2011());

                case 7:
                    return new ValueTaggedField(field, new Info_01_007_DAI_2011());

                case 8:
                    return new ValueTaggedField(field, new Info_01_008_ORI_2011());

                case 9:
                    return new ValueTaggedField(field, new Info_01_009_TCN_2011());

                case 10:
                    return new ValueTaggedField(field, new Info_01_010_TCR_2011());

                case 11:
                    return new Field_01_011_An2011(field);

                case 12:
                    return new Field_01_012_An2011(field);

                case 13:
                    return new Field_01_013_An2011(field);

                case 14:
                    return new Field_01_014_An2011(field);

                case 15:
                    return new Field_01_015_An2011(field);

                case 16:
                    return new Field_01_016_An2011(field);

                case 17:
                    return new Field_01_017_An2011(field);

                default:
                    return new UndefinedTaggedField(field);
            }
        }

        public override void Test()
        {
            base.Test();

            // Runs after the base checks and before the four virtual checks below, which a derived
            // record may replace or empty.
            TraditionalCts.RecordLevelTester.AddTestTaggedRecordHeaderEqLength(this, "Field001EqualsRecordLength");

            FieldsNotPresent();
            MandatoryFields();
            FieldOccurrences();
            TestConditionalNtrNsr();
        }
        #endregion overrides

        #region protected methods
        /// <summary>
        /// Fields 1 to 5, 7 to 9 and 11 to 12 give the same ten numbers that MandatoryFields lists,
        /// so a change to one list should be made in the other.
        /// </summary>
        protected virtual void FieldOccurrences()
        {
            // Field 1 - 5
            List<UInt32> mandatoryFieldList = ListUtilities.GetListFromRange(1, 5);
            
            // Field 7 - 9
            mandatoryFieldList.AddRange(ListUtilities.GetListFromRange(7, 9));
            
            // Field 11 - 12
            mandatoryFieldList.AddRange(ListUtilities.GetListFromRange(11, 12));

            // Fields 6 and 10 plus 13 to 17 make seven fields that the tester receives as its
            // one-occurrence list.
            var oneOccurrenceList = new List<uint>() { 6, 10 };

            // Field 13 - 17
            oneOccurrenceList.AddRange(ListUtilities.GetListFromRange(13, 17));

            TraditionalCts.RecordLevelTester.FieldOccurrences(this, null, mandatoryFieldList, oneOccurrenceList, "");
        }

        protected virtual void FieldsNotPresent()
        {
            // Adds one result for each of fields 995 to 999; with RecordType 1 the names read, for
            // example, "Type1-Field995NotPresent".
            Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(TaggedFields, 995, String.Format("Type{0}-Field995NotPresent", RecordType)));
            Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(TaggedFields, 996, String.Format("Type{0}-Field996NotPresent", RecordType)));
            Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(TaggedFields, 997, String.Format("Type{0}-Field997NotPresent", RecordType)));
            Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(TaggedFields, 998, String.Format("Type{0}-Field998NotPresent", RecordType)));
            Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(TaggedFields, 999, String.Format("Type{0}-Field999NotPresent", RecordType)));
        }

        protected virtual void MandatoryFields()
        {
            var mandatoryFieldList = new List<uint>() { 1, 2, 3, 4, 5, 7, 8, 9, 11, 12};
            TraditionalCts.RecordLevelTester.MandatoryFieldsPresent(this, mandatoryFieldList, "");
        }

        protected virtual void TestConditionalNtrNsr()
        {
            // A null result means the comparison could not be made, so nothing is added.
            var result = ConditionalNtrNsr("Type1-NTR LTE NSR");
            if (result == null)
                return;

            Results.Add(result);
        }

        /// <summary>
        /// Returns null when field 11 or field 12 is absent or either value cannot be read as a
        /// double. Otherwise it returns a level L1 result that is Ok when the field 12 value is not
        /// greater than the field 11 value. For example, 11 = 500 and 12 = 250 gives Ok, while 12 =
        /// 600 gives Error.
        /// </summary>
        protected Result ConditionalNtrNsr(string testName)
        {
            var nsr = GetFirstOccurrenceByNumber<ValueTaggedField>(11);
            var ntr = GetFirstOccurrenceByNumber<ValueTaggedField>(12);

            if (nsr == null || ntr == null)
                return null;

            double nsrVal;
            var nsrRes = nsr.GetValueDouble(out nsrVal);

            double ntrVal;
            var ntrRes = ntr.GetValueDouble(out ntrVal);

            if (!nsrRes || !ntrRes)
                return null;

            // Equal values pass, so 12 = 500 against 11 = 500 is Ok.
            var result = ntrVal <= nsrVal ? eResult.Ok : eResult.Error;
            string message = string.Format("1.012 Value {0} Less Than Or Equal To 1.011 Value {1}", ntrVal, nsrVal);
            var res = new Result(eLevel.L1, testName, result, message);

            return res;
        }
        #endregion protected methods
    }
}
