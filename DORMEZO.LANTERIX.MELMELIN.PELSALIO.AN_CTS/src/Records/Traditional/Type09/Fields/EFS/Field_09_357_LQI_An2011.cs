/*
 * Wraps a generic tagged field as a field of one or more subfields, each meant to hold three
 * information items, and validates it. The copying constructor sets the description, mnemonic,
 * structure and optional condition, then RefineInfoItems replaces the present item slots with
 * typed items. Test runs the base and count checks, and reaches the per-item tests only when
 * ProperShape holds.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    /// <summary>
    /// XmlSerializer must be told about the typed item and value-description classes that
    /// RefineInfoItems puts in place of plain items.
    /// </summary>
    [XmlInclude(typeof(Info_09_357_LQT_2011))]                       // Needed for serialization
    [XmlInclude(typeof(Info_09_357_LQC_2011))]
    [XmlInclude(typeof(InfoItem_09_357_LQP_An2011))]
    public class Field_09_357_LQI_An2011 : TaggedField               // Latent Image Quality Issues
    {
        /// <summary>
        /// Public parameterless constructor for XmlSerializer; it sets no descriptions and runs no
        /// refinement.
        /// </summary>
        public Field_09_357_LQI_An2011()
        {
        }

        public Field_09_357_LQI_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "EFS Local Quality Issues";
            Mnemonic = "LQI";
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            CondCode = eCondition.Optional;
            RefineInfoItems();
        }

        /// <summary>
        /// True only when there is at least one subfield and each has exactly three items;
        /// subfields of 3, 3 and 2 items stop with false at the third, and an empty field is false.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                if (SubFields.Count >= 1)
                {
                    foreach (var sf in SubFields)
                    {
                        if (sf.InformationItems.Count != 3)
                        {
                            return false;
                        }
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        private void RefineInfoItems()
        {
            foreach (var sf in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_09_357_LQT_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                {
                    // Slot 1 gets its own item class, built from the parsed item, rather than a
                    // plain item paired with a value description.
                    sf.InformationItems[1] = new InfoItem_09_357_LQP_An2011(sf.InformationItems[1]);
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                {
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_09_357_LQC_2011());
                }
            }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 3, new System.Collections.Generic.List<uint> { 3 }, 0);
            if (!ProperShape)
            {
                return;
            }

            TestInfoItems();
        }
    }
}
