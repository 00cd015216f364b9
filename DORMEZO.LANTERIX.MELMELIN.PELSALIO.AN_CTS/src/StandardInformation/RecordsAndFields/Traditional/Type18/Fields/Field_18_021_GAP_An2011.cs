/*
 * Models the optional field 18.021 (GAP) as one or more repeating subfields of three information
 * items. After the constructor sets the metadata, RefineInfoItems turns present items into typed
 * ones. Test runs the base, subfield count and three-item checks, and then the per-item tests,
 * which need ProperShape.
 */
using System.Linq;
using System.Xml.Serialization;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18.Fields
{
    /// <summary>
    /// Lists the types that refinement can put in the subfields, letting XmlSerializer handle them.
    /// </summary>
    [XmlInclude(typeof(Info_18_021_GNW_2011))]
    [XmlInclude(typeof(Info_18_021_GLR_2011))]
    [XmlInclude(typeof(InfoItem_18_021_ALP_An2011))]
    public class Field_18_021_GAP_An2011 : TaggedField
    {
        public Field_18_021_GAP_An2011()
        {
        }

        public Field_18_021_GAP_An2011(TaggedField baseField) : base((TraditionalField) baseField)
        {
            ContentDescription = "DNA Genotype Allele Pair";
            Mnemonic = "GAP";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // For example, three subfields of three items each gives true, while a single
                // subfield of two items gives false.
                return SubFields.Count >= 1 && SubFields.ToList().All(sf => sf.InformationItems.Count.Equals(3));
            }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 3);

            // Guards TestInfoItems so it only works on subfields that have exactly the three
            // positions.
            if (!ProperShape)
                return;

            TestInfoItems();
        }

        // 18.021_GAP
        protected void RefineInfoItems()
        {
            foreach (var sf in SubFields.ToList())
            {
                if (sf.InfoItemTagPresent(0))
                {
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_18_021_GLR_2011());
                }
                if (sf.InfoItemTagPresent(1))
                {
                    // Position 1 uses its own item class, built from the raw item alone. Positions
                    // 0 and 2 instead wrap the raw item with the GLR and GNW descriptions.
                    sf.InformationItems[1] = new InfoItem_18_021_ALP_An2011(sf.InformationItems[1]);
                }
                if (sf.InfoItemTagPresent(2))
                {
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_18_021_GNW_2011());
                }
            }
        }
    }
}
