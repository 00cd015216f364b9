/*
 * Wraps a generic tagged field as a field of repeating subfields of nine information items and
 * checks it. The copying constructor fixes the description, mnemonic, structure and optional
 * condition before RefineInfoItems runs, so the refinement works on the subfields the base
 * constructor copied. RefineInfoItems ties each present slot to its value description, and Test
 * runs the base, count and shape checks before any per-item test.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    /// <summary>
    /// XmlSerializer has to be told about every value-description and item class that may stand in
    /// for a plain information item after refinement, so a new slot type needs an entry here too.
    /// </summary>
    [XmlInclude(typeof(Info_09_362_EDC_2011))]                       // Needed for serialization
    [XmlInclude(typeof(Info_09_362_WIP_2011))]
    [XmlInclude(typeof(Info_09_362_ELN_2011))]
    [XmlInclude(typeof(Info_09_362_CZZ_2011))]
    [XmlInclude(typeof(Info_09_362_EDE_2011))]
    [XmlInclude(typeof(Info_09_362_CCF_2011))]
    [XmlInclude(typeof(Info_09_362_EFN_2011))]
    [XmlInclude(typeof(Info_09_362_EAF_2011))]
    [XmlInclude(typeof(InfoItem_09_362_DTG_An2011))]
    public class Field_09_362_ECD_An2011 : TaggedField               // Examiner Comparison Determination
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer; it leaves the descriptions unset and skips
        /// refinement.
        /// </summary>
        public Field_09_362_ECD_An2011()
        {
        }

        public Field_09_362_ECD_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "EFS Examiner Comparison Determination";
            Mnemonic = "ECD";
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            CondCode = eCondition.Optional;
            RefineInfoItems();
        }

        /// <summary>
        /// Demands at least one subfield and exactly nine items in every subfield; an empty field,
        /// or any subfield with 8 or 10 items, gives false.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                if (SubFields.Count >= 1)
                {
                    foreach (var sf in SubFields)
                    {
                        if (sf.InformationItems.Count != 9)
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

        /// <summary>
        /// The slot order here decides which value description each position gets, and it differs
        /// from the attribute order above, which is only a type list. A slot is replaced only when
        /// InfoItemTagPresent reports that index.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (var sf in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_09_362_EDC_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                {
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_09_362_EDE_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                {
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_09_362_WIP_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                {
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3], new Info_09_362_ELN_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
                {
                    sf.InformationItems[4] = new InformationItem(sf.InformationItems[4], new Info_09_362_EFN_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 5))
                {
                    sf.InformationItems[5] = new InformationItem(sf.InformationItems[5], new Info_09_362_EAF_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 6))
                {
                    // This slot gets its own item class, built from the parsed item like its
                    // neighbours.
                    sf.InformationItems[6] = new InfoItem_09_362_DTG_An2011(sf.InformationItems[6]);
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 7))
                {
                    sf.InformationItems[7] = new InformationItem(sf.InformationItems[7], new Info_09_362_CZZ_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 8))
                {
                    sf.InformationItems[8] = new InformationItem(sf.InformationItems[8], new Info_09_362_CCF_2011());
                }
            }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));
            // The count check is given 9 and the list {8, 9}, yet ProperShape accepts only 9, so a
            // subfield with 8 items still ends Test before TestInfoItems.
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 9, new System.Collections.Generic.List<uint> { 8, 9 }, 0);
            // Per-item tests are reached only when every subfield has all nine slots.
            if (!ProperShape)
            {
                return;
            }

            TestInfoItems();
        }
    }
}
