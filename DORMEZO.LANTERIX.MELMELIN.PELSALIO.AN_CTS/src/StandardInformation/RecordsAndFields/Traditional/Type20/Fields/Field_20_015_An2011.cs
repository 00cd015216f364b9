/*
 * Describes and checks a tagged field made of one subfield with two information items, the first
 * wrapped as Info_20_015_FTY_2011 and the second as Info_20_015_DEI_2011. The constructor copies
 * the base field, sets its description, mnemonic, condition and structure, and then wraps the
 * items. Test wraps them again before any check runs, so items changed after construction are
 * still tested with their typed descriptions.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type20;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type20.Fields
{
    /// <summary>
    /// XmlSerializer needs these derived types listed so it can serialize the typed descriptions
    /// that RefineInfoItems places in the items.
    /// </summary>
    [XmlInclude(typeof(Info_20_015_FTY_2011))]
    [XmlInclude(typeof(Info_20_015_DEI_2011))]

   
    public class Field_20_015_An2011 : TaggedField
    {
        /// <summary>
        /// XmlSerializer requires a parameterless constructor.
        /// </summary>
        public Field_20_015_An2011() { }

        public Field_20_015_An2011(TaggedField baseField)
            : base((TraditionalField)baseField)
        {
            ContentDescription = "Source Representation Format";
            Mnemonic = "SFT";

            CondCode = Library_AN.Enumerations.eCondition.Optional;
            Structure = Library_AN.Enumerations.eFieldStructure.MutipleInformationItems;
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // The shape holds only for exactly one subfield with exactly two items; two
                // subfields fail even if each has two items.
                return
                    // exactly one subfield
                    SubFields.Count == 1 &&
                    
                    // subfield 1 must have two info items
                    SubFields.ToList().All(sf => sf.InformationItems.Count == 2)
                    ;
            }
        }
        public override void Test()
        {
            RefineInfoItems();
            base.Test();
            // Expects two items per subfield. The list {2} takes the same form that field 20.014
            // uses to name its optional items.
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 2,
                new List<uint> { 2 },
                0);

            TestInfoItems();
        }

        private void RefineInfoItems()
        {
            foreach (SubField subField in SubFields.ToList())
            {
                // Each index is wrapped only when its tag is present, so a subfield that lacks it
                // keeps its plain item.
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0],
                        new Info_20_015_FTY_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1],
                        new Info_20_015_DEI_2011());
            }
        }
    }
}
