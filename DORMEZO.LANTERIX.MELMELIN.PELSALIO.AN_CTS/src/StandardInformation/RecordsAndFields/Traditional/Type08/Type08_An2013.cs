//NOTE THIS CODE WAS AUTOMATICALLY GENERATED. PLEASE DO NOT MANUALLY CHANGE.
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type08;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Binary;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type08
{
    /// <summary>
    /// General representation of an ANSI/PELSALIO record.
    /// </summary>
    [XmlInclude(typeof(Info_08_003_SIG_2011))]
    [XmlInclude(typeof(Info_08_005_ISR_2011))]
    [XmlInclude(typeof(Info_08_007_VLL_2011))]
    [XmlInclude(typeof(Info_08_004_SRT_2011))]
    [XmlInclude(typeof(Info_XX_002_IDC_2011_Binary))]
    [XmlInclude(typeof(Info_08_006_HLL_2011))]
    [XmlInclude(typeof(Info_08_008_DATA_2011))]
    [XmlInclude(typeof(Info_XX_001_LEN_2011_Binary))]
    public class Type08_An2013 : Type08
    {
        [XmlIgnore]
        public FieldLevelTests_An2013 FieldLevelTests = new FieldLevelTests_An2013();

        public Type08_An2013() : base() { }
        public Type08_An2013(byte[] input) : base(input) { }
        /// <summary>
        /// Fields 995 to 999 are allowed in the 2013 edition, so nothing is checked or reported for
        /// them.
        /// </summary>
        protected override void CommonFieldsNotPresent()
        {
            //field995 not required to be blank
            //field996 not required to be blank
            //field997 not required to be blank
            //field998 not required to be blank
            //field999 not required to be blank
        }
        protected override void FieldOccurrences()
        {
            // The 2013 edition requires fields 1 to 8 and permits 9 to 999 as optional. The cast
            // to the 2013 tester throws if a different tester is configured.
            List<uint> mandatoryFields = ListUtilities.GetListFromRange(1, 8);
            List<uint> optionalFields = ListUtilities.GetListFromRange(9, 999);
            //NOTE : cast to derived 
            ((RecordLevelTests_An2013)(TraditionalCts.RecordLevelTester)).FieldOccurrencesDetailed(
                this,
                null,
                mandatoryFields,
                optionalFields);
        }

        /// <summary>
        /// Left empty because mandatory presence is enforced through the mandatoryFields argument
        /// of the detailed occurrence check.
        /// </summary>
        protected override void MandatoryFields()
        {
            //none
        }
    }
}
