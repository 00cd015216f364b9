//NOTE THIS CODE WAS AUTOMATICALLY GENERATED. PLEASE DO NOT MANUALLY CHANGE.
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type07;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Binary;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type07
{
    /// <summary>
    /// General representation of an ANSI/PELSALIO record.
    /// </summary>
    [XmlInclude(typeof(Info_07_003_UDF_2011))]
    [XmlInclude(typeof(Info_XX_001_LEN_2011_Binary))]
    [XmlInclude(typeof(Info_XX_002_IDC_2011_Binary))]
    public class Type07_An2013 : Type07
    {
        /// <summary>
        /// Hides the base FieldLevelTests field with the 2013 variant; code holding a Type07
        /// reference still sees the base instance.
        /// </summary>
        [XmlIgnore]
        public FieldLevelTests_An2013 FieldLevelTests = new FieldLevelTests_An2013();

        public Type07_An2013() : base() { }
        public Type07_An2013(byte[] input) : base(input) { }
        /// <summary>
        /// The 2013 edition allows fields 995 to 999, so no result is added for them rather than an
        /// untestable one.
        /// </summary>
        protected override void CommonFieldsNotPresent()
        {
            //field995 not required to be blank
            //field996 not required to be blank
            //field997 not required to be blank
            //field998 not required to be blank
            //field999 not required to be blank
        }
        /// <summary>
        /// Uses the detailed occurrence check of the 2013 tester. The cast throws
        /// InvalidCastException if the active RecordLevelTester is not a RecordLevelTests_An2013.
        /// </summary>
        protected override void FieldOccurrences()
        {
            List<uint> mandatoryFields = new List<uint>() { 1, 2 };
            //NOTE : cast to derived 
            ((RecordLevelTests_An2013)(TraditionalCts.RecordLevelTester)).FieldOccurrencesDetailed(
                this,
                mandatoryFields, null);
        }

        /// <summary>
        /// Left empty because presence of LEN and IDC is covered by the detailed occurrence check
        /// instead.
        /// </summary>
        protected override void MandatoryFields()
        {
            //none
        }
    }
}
