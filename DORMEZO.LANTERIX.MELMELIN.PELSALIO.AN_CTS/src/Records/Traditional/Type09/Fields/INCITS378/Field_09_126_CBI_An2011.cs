/*
 * Wraps a generic tagged field as a single-subfield field of three information items and validates
 * it. The copying constructor sets the description, mnemonic, dependent condition and structure,
 * then RefineInfoItems ties each present slot to its value description. Test runs the base and
 * item-count checks, and goes on to the item tests only when ProperShape holds.
 */
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.INCITS378
{
    [XmlInclude(typeof(Info_09_126_CPI_2011))]                       // Info Items already defined for InciteS_378
    [XmlInclude(typeof(Info_09_126_CFO_2011))]
    [XmlInclude(typeof(Info_09_126_CFT_2011))]
    public class Field_09_126_CBI_An2011 : TaggedField
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer; nothing is set or refined.
        /// </summary>
        public Field_09_126_CBI_An2011()
        {
        }

        public Field_09_126_CBI_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "M1 CBEFF Information";
            Mnemonic = "CBI";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.MutipleInformationItems;
            RefineInfoItems();
        }

        /// <summary>
        /// Unlike the repeating-set fields, exactly one subfield is allowed: two subfields of three
        /// items each give false, as does a lone subfield with two items.
        /// </summary>
        public override bool ProperShape        
        {
            get
            {
                return SubFields.Count == 1 &&
                       SubFields.All(sf => sf.InformationItems.Count == 3);
            }
        }

        private void RefineInfoItems()
        {
            foreach (var sf in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_09_126_CFO_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                {
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_09_126_CFT_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                {
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_09_126_CPI_2011());
                }
            }
        }

        public override void Test()
        {
            base.Test();
            // No subfield-count result is added here; a field with several subfields still fails
            // ProperShape and skips TestInfoItems.
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 3);
            if (!ProperShape)
            {
                return;
            }

            TestInfoItems();
        }
    }
}
