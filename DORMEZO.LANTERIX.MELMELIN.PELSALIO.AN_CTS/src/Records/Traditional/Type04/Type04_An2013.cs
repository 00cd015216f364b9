/*
 * Describes one record type whose field tests are set up for the 2013 edition. The XmlInclude list
 * lets XmlSerializer handle the field and value-description types that can appear in it.
 * MandatoryFields and CommonFieldsNotPresent are overridden with empty bodies, so whatever their
 * base versions do is skipped. FieldOccurrences builds lists of field numbers and passes them to
 * the record-level tester.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type04.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type04;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type04
{
    [XmlInclude(typeof(Info_XX_001_LEN_2011_Binary))]
    [XmlInclude(typeof(Info_XX_002_IDC_2011_Binary))]
    [XmlInclude(typeof(Info_04_003_IMP_2011))]
    [XmlInclude(typeof(Info_XX_006_HLL_2011_Binary))]
    [XmlInclude(typeof(Info_04_005_ISR_2011))]
    [XmlInclude(typeof(Info_XX_007_VLL_2011_Binary))]
    [XmlInclude(typeof(Info_04_004_FGP_2011))]
    [XmlInclude(typeof(Field_04_008_An2011))]
    [XmlInclude(typeof(Info_04_009_DATA_2011))]
    public class Type04_An2013 : Type04
    {
        /// <summary>
        /// XmlIgnore keeps the tester object out of serialized output.
        /// </summary>
        [XmlIgnore]
        public FieldLevelTests_An2013 FieldLevelTests = new FieldLevelTests_An2013();

        public Type04_An2013()
        {
        }

        public Type04_An2013(byte[] input)
            : base(input)
        {
        }

        protected override void MandatoryFields()
        {
        }

        protected override void CommonFieldsNotPresent()
        {
        }

        /// <summary>
        /// The cast requires TraditionalCts.RecordLevelTester to be a RecordLevelTests_An2013 at
        /// run time; otherwise an InvalidCastException is thrown before any check runs.
        /// </summary>
        protected override void FieldOccurrences()
        {
            List<uint> mandatory = ListUtilities.GetListFromRange(1, 3); // 1-3
            // Field 4 is left out of the mandatory ranges on purpose, because it is passed
            // separately in the one-occurrence list below.
            mandatory.AddRange(ListUtilities.GetListFromRange(5, 9)); // 5 - 9
            List<uint> oneOccurrence = new List<uint>() {4}; // 4
            // Anything from 10 upward to 999 is passed as optional.
            List<uint> optional = ListUtilities.GetListFromRange(10, 999); //10-999

            ((RecordLevelTests_An2013)TraditionalCts.RecordLevelTester).FieldOccurrencesDetailed(this, mandatory, null,
                optional, null, null, oneOccurrence, "");
        }
    }
}
