/*
 * Extends the type 1 record. Refine uses its own classes for fields 1 to 4 and 15, and it adds
 * field 18. Test keeps the whole base sequence and then appends a fixed ASCII note. Because the
 * base Test calls the virtual checks, the overrides here change that sequence. FieldsNotPresent
 * and MandatoryFields do nothing. FieldOccurrences also accepts fields 19 to 999 through the
 * detailed tester call. The NTR/NSR comparison is attached to field 12 instead of the record.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type01
{
    [XmlInclude(typeof(Field_01_016_An2011))]
    [XmlInclude(typeof(Field_01_003_An2013))]
    [XmlInclude(typeof(Field_01_013_An2011))]
    [XmlInclude(typeof(Field_01_017_An2011))]
    [XmlInclude(typeof(Info_01_018_GNS_2013))]
    [XmlInclude(typeof(Field_01_015_An2013))]
    [XmlInclude(typeof(ValueTaggedField))]
    [XmlInclude(typeof(Info_01_001_LEN_2013))]
    [XmlInclude(typeof(Info_01_002_VER_2013))]
    [XmlInclude(typeof(Field_01_014_An2011))]
    [XmlInclude(typeof(Info_01_004_TOT_2013))]
    [XmlInclude(typeof(Field_XX_005_An2011))]
    [XmlInclude(typeof(Info_01_006_PRY_2011))]
    [XmlInclude(typeof(Info_01_007_DAI_2011))]
    [XmlInclude(typeof(Info_01_008_ORI_2011))]
    [XmlInclude(typeof(Info_01_009_TCN_2011))]
    [XmlInclude(typeof(Info_01_010_TCR_2011))]
    [XmlInclude(typeof(Field_01_011_An2011))]
    [XmlInclude(typeof(Field_01_012_An2011))]
    public class Type01_An2013 : Type01
    {
        #region Constructors
        /// <summary>
        /// The implicit base constructor call still sets the description and record type 1.
        /// </summary>
        public Type01_An2013()
        {
        }

        public Type01_An2013(byte[] input)
            : base(input)
        {
        }
        #endregion Constructors

        #region overrides
        public override TaggedField Refine(TaggedField field)
        {
            if (field == null)
                return new UndefinedTaggedField();

            // This uses the same TraditionalField cast as the base Refine, so other field types
            // throw here too.
            switch (((TraditionalField)field).FieldNumber)
            {
                case 1:
                    return new ValueTaggedField(field, new Info_01_001_LEN_2013());

                case 2:
                    return new ValueTaggedField(field, new Info_01_002_VER_2013());

                case 3:
                    return new Field_01_003_An2013(field);

                case 4:
                    return new ValueTaggedField(field, new Info_01_004_TOT_2013());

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
                    return new Field_01_015_An2013(field);

                case 16:
                    return new Field_01_016_An2011(field);

                case 17:
                    return new Field_01_017_An2011(field);

                // Field 18 gets a typed value field here, where the base Refine would wrap it as
                // undefined.
                case 18:
                    return new ValueTaggedField(field, new Info_01_018_GNS_2013());

                default:
                    return new UndefinedTaggedField(field);
            }
        }

        public override void Test()
        {
            // The base Test dispatches to the overrides below, so the empty ones skip the base
            // absence and mandatory checks.
            base.Test();

            // Added after every base check, so this note comes last in Results.
            Results.Add(Type1Ascii());
        }
        #endregion overrides
        #region public methods
        /// <summary>
        /// The outcome is fixed at Ok at level L2. It records a note and checks no data itself.
        /// </summary>
        public Result Type1Ascii()
        {
            string testName = TestNameFormat("ASCII");
            return new Result(eLevel.L2,
                       testName,
                       eResult.Ok,
                       "Character Type assertions are performed on all data in Record Type-1." +
                       " These assertions are more restrictive because they test for character ranges that are a subset of 7-bit ASCII." +
                       " Refer to the individual tests on data to determine the results");
        }
        #endregion public methods

        #region protected methods
        /// <summary>
        /// The cast requires the shared tester to be a RecordLevelTests_An2013 and throws
        /// InvalidCastException otherwise. Field 18 joins the one-occurrence list, giving eight
        /// fields there, and fields 19 to 999 form the optional list.
        /// </summary>
        protected override void FieldOccurrences()
        {
            // Field 1 - 5
            List<UInt32> mandatoryFieldList = ListUtilities.GetListFromRange(1, 5);

            // Field 7 - 9
            mandatoryFieldList.AddRange(ListUtilities.GetListFromRange(7, 9));

            // Field 11 - 12
            mandatoryFieldList.AddRange(ListUtilities.GetListFromRange(11, 12));

            // Field 6 & 10
            var oneOccurrenceList = new List<uint>() { 6, 10 };

            // Field 13 - 18
            oneOccurrenceList.AddRange(ListUtilities.GetListFromRange(13, 18));

            // Field 19+
            var optionalFieldList = ListUtilities.GetListFromRange(19, 999);

            ((RecordLevelTests_An2013)TraditionalCts.RecordLevelTester).FieldOccurrencesDetailed(this, mandatoryFieldList, oneOccurrenceList, optionalFieldList, null, null, null, "");
        }

        /// <summary>
        /// Left empty, so this record type adds no results for fields 995 to 999.
        /// </summary>
        protected override void FieldsNotPresent()
        {
        }

        /// <summary>
        /// Left empty, so the base list of ten mandatory fields is not checked separately here.
        /// </summary>
        protected override void MandatoryFields()
        {
        }

        protected override void TestConditionalNtrNsr()
        {
            // A missing field 12 already makes ConditionalNtrNsr return null. Field 12 is looked
            // up again as a TraditionalField only to attach the result to that field's Results
            // instead of the record's.
            var result = ConditionalNtrNsr("1.012-NTR-Value-Dependent-LTE-1.011");
            var ntr = GetFirstOccurrenceByNumber<TraditionalField>(12);

            if (result == null || ntr == null)
                return;

            ntr.Results.Add(result);
        }
        #endregion protected methods
    }
}
