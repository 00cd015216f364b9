/*
 * Builds the optional pedigree information field from a generic tagged field. It sets the field's
 * metadata and binds each present item in every subfield, by position, to one of seven description
 * objects. Test runs the base checks and an item-count check, then the per-item tests only when
 * there is exactly one subfield of seven items. No dependency tests are added.
 */
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields
{
    /// <summary>
    /// Registers the seven description types bound below, so XmlSerializer can write and read them
    /// when they sit behind base-typed members.
    /// </summary>
    [XmlInclude(typeof (Info_18_009_FID_2011))]
    [XmlInclude(typeof(Info_18_009_PCM_2011))]
    [XmlInclude(typeof (Info_18_009_PID_2011))]
    [XmlInclude(typeof (Info_18_009_PMI_2011))]
    [XmlInclude(typeof (Info_18_009_PMS_2011))]
    [XmlInclude(typeof (Info_18_009_SID_2011))]
    [XmlInclude(typeof (Info_18_009_MID_2011))]
    public class Field_18_009_PED_An2011 : TaggedField
    {
        /// <summary>
        /// Sets nothing and refines nothing; it lets XmlSerializer create the object before filling
        /// it.
        /// </summary>
        public Field_18_009_PED_An2011()
        {
        }

        public Field_18_009_PED_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Pedigree Information";
            Mnemonic = "PED";
            // Unlike the other fields of this record type, this one is optional.
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;
            // Refinement follows the metadata assignments, so the items are rebound on a field
            // that is already described.
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            // True only for exactly one subfield with seven items; a subfield of five or six items
            // gives false.
            get { return (SubFields.Count == 1 && SubFields.All(sf => sf.InformationItems.Count == 7)); }
        }

        protected void RefineInfoItems()
        {
            // Index 0 gets PID, 1 PMI, 2 PMS, 3 SID, 4 FID, 5 MID and 6 PCM. An index is rebound
            // only when InfoItemTagPresent reports it, and every subfield is refined whatever its
            // shape.
            foreach (SubField sf in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_18_009_PID_2011());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_18_009_PMI_2011());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_18_009_PMS_2011());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3], new Info_18_009_SID_2011());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
                    sf.InformationItems[4] = new InformationItem(sf.InformationItems[4], new Info_18_009_FID_2011());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 5))
                    sf.InformationItems[5] = new InformationItem(sf.InformationItems[5], new Info_18_009_MID_2011());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 6))
                    sf.InformationItems[6] = new InformationItem(sf.InformationItems[6], new Info_18_009_PCM_2011());
            }
        }

        public override void Test()
        {
            base.Test();
            // Runs before the shape gate with the count 7 and the list 5, 6 and 7, so a count
            // problem is reported even when item tests are skipped.
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 7, new[] {5u, 6u, 7u}.ToList());
            // Item tests run only on one subfield of seven items.
            if (ProperShape == false)
                return;
            TestInfoItems();
        }
    }
}
