/*
 * Turns a generic tagged field into a field of repeating three-item subfields and checks it. The
 * copying constructor fills in the description, mnemonic, structure and optional condition before
 * RefineInfoItems swaps each present slot for an item tied to its value description, with slot 1
 * using a dedicated item class. Test adds the base and count results, then calls TestInfoItems
 * only when ProperShape is true.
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
    /// These attributes let XmlSerializer write and read the refined item types, which replace
    /// plain items in the subfields.
    /// </summary>
    [XmlInclude(typeof(Info_09_360_CIR_2011))]                       // Needed for serialization
    [XmlInclude(typeof(Info_09_360_CAC_2011))]
    [XmlInclude(typeof(InfoItem_09_360_AOP_An2011))]
    public class Field_09_360_AOC_An2011 : TaggedField               // Area of Correspondence
    {
        /// <summary>
        /// Required by XmlSerializer; unlike the copying constructor, it leaves the field
        /// unrefined.
        /// </summary>
        public Field_09_360_AOC_An2011()
        {
        }

        public Field_09_360_AOC_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "EFS Area of Correspondence";
            Mnemonic = "AOC";
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            CondCode = eCondition.Optional;
            RefineInfoItems();
        }

        /// <summary>
        /// Needs one subfield or more, all with exactly three items; a single subfield of four
        /// items gives false, as does a field with no subfields.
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
                // Each slot is replaced only when InfoItemTagPresent reports that index for the
                // subfield; otherwise the parsed item stays untouched.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_09_360_CIR_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                {
                    sf.InformationItems[1] = new InfoItem_09_360_AOP_An2011(sf.InformationItems[1]);
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                {
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_09_360_CAC_2011());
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
