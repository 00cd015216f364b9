using System.Xml.Serialization;
using Cts = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS;
using DataVals = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using Info = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation;
using Lib = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19.Fields
{
    /// <summary>
    /// Friction Ridge - Plantar Print Quality Metric
    /// </summary>
    [XmlInclude(typeof(DataVals.FieldDescriptions.Common.Info_XX_YYY_QAP_2011))]
    [XmlInclude(typeof(DataVals.FieldDescriptions.Common.Info_XX_YYY_QAV_2011))]
    [XmlInclude(typeof(DataVals.FieldDescriptions.Common.Info_XX_YYY_QVU_2011))]
    [XmlInclude(typeof(DataVals.FieldDescriptions.Type19.Info_19_024_FRMP_2011))]
    public class Field_19_024_An2011 : Cts.Classes.Traditional.Tagged.TaggedField
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public Field_19_024_An2011()
        {
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="baseField">TaggedField to create a copy of</param>
        public Field_19_024_An2011(Cts.Classes.Traditional.Tagged.TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Friction Ridge - Plantar Print Quality Metric";
            Mnemonic = "FQM";
            CondCode = Cts.Enumerations.eCondition.Optional;
            Structure = Cts.Enumerations.eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            // Refining on copy gives the four positions their specific descriptions. Test repeats
            // this for default-constructed fields.
            RefineInfoItems();
        }

        #region Additional properties

        /// <summary>
        /// Checks if the shape of the field is what it should be for the field to conform
        /// to the CTS profile.  There may be field level errors in the field.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                // The field must hold one to nine subfields, the same range Test reports through
                // SubFieldCountRange(1, 9). Zero or ten subfields both fail.
                if (SubFields.Count < 1 || SubFields.Count > 9)
                    return false;

                // Each subfield must hold exactly four items: FRMP, QVU, QAV and QAP, in that
                // order. Three or five items both fail.
                foreach (Cts.Classes.Traditional.Tagged.SubField sf in SubFields)
                    if (sf.InformationItems.Count != 4)
                        return false;

                return true;
            }
        }
        #endregion

        #region Helper Methods

        /// <summary>
        /// Refine InfoItems to have the most specific InfoItem type possible.
        /// </summary>
        private void RefineInfoItems()
        {
            // A position whose tag is absent keeps its generic item type. Each of the four
            // positions is checked on its own.
            foreach (Cts.Classes.Traditional.Tagged.SubField sf in SubFields)
            {
                //InfoItem #1
                if (Cts.Utilities.TraditionalUtils.SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new Cts.Classes.Traditional.Tagged.InformationItem(sf.InformationItems[0],
                        new DataVals.FieldDescriptions.Type19.Info_19_024_FRMP_2011());

                //InfoItem #2
                if (Cts.Utilities.TraditionalUtils.SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] = new Cts.Classes.Traditional.Tagged.InformationItem(sf.InformationItems[1],
                        new DataVals.FieldDescriptions.Common.Info_XX_YYY_QVU_2011(RecordType, FieldNumber));

                //InfoItem #3
                if (Cts.Utilities.TraditionalUtils.SubFieldUtilities.InfoItemTagPresent(sf, 2))
                    sf.InformationItems[2] = new Cts.Classes.Traditional.Tagged.InformationItem(sf.InformationItems[2],
                        new DataVals.FieldDescriptions.Common.Info_XX_YYY_QAV_2011(RecordType, FieldNumber));

                //InfoItem #4
                if (Cts.Utilities.TraditionalUtils.SubFieldUtilities.InfoItemTagPresent(sf, 3))
                    sf.InformationItems[3] = new Cts.Classes.Traditional.Tagged.InformationItem(sf.InformationItems[3],
                        new DataVals.FieldDescriptions.Common.Info_XX_YYY_QAP_2011(RecordType, FieldNumber));
            }
        }
        #endregion

        /// <summary>
        /// Both count results, the subfield range and four items in every subfield, are recorded
        /// before the items are tested.
        /// </summary>
        public override void Test()
        {
            // Refinement runs before base.Test so that all later checks use the specific item
            // types.
            RefineInfoItems();
            base.Test();

            //eFTS - FQM # Up to 9 SubFields allowed
            Results.Add(Cts.Classes.Traditional.TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 9));

            //eFTS - FQM # All SubFields must have 4 InfoItems
            Cts.Classes.Traditional.TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 4);

            //Test InfoItems
            TestInfoItems();
        }
    }
}
