/*
 * Treats a tagged field as repeating sets in which every subfield should hold six information
 * items, and binds a specific value description to each item position so that later tests can
 * check each item against its own rules. The copy constructor takes the parsed base field, fills
 * in the descriptive metadata and refines the items at once. Test refines them again before it
 * runs the inherited checks, then the subfield-count and item-count checks, and last the per-item
 * tests, which rely on the descriptions attached by that refinement.
 */
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type21;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

#nullable enable
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type21.Fields
{
    /// <summary>
    /// These XmlInclude attributes let XmlSerializer write and read the derived value-description
    /// types when they appear where only their base type is declared.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_21_006_COM_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_21_006_TYP_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_21_006_MFG_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_21_006_MAK_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_21_006_MOD_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_21_006_SER_2013))]
    public class Field_21_006_An2013 : TaggedField
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor; it leaves the metadata unset, so the
        /// copy constructor below is the path that produces a usable field.
        /// </summary>
        public Field_21_006_An2013()
        {
        }

        public Field_21_006_An2013(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Medical Device Information";
            Mnemonic = "MDI";
            CondCode = eCondition.Reserved;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }

        /// <summary>
        /// Shape holds only when there is at least one subfield and each one has exactly six items;
        /// for example, subfields with 6 and 5 items give false.
        /// </summary>
        public override bool ProperShape => SubFields.Count >= 1 && SubFields.ToList().All(sf => (sf.InformationItems.Count) == 6);

        public override void Test()
        {
            // Refining again here covers subfields or items that changed after construction, so
            // TestInfoItems always sees the position-specific descriptions.
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));
            SubFieldLevelTester.InfoItemCountOptionalAllSubfields(this, 6);
            TestInfoItems();
        }

        /// <summary>
        /// Iterates a ToList snapshot of SubFields and replaces items in place inside each
        /// subfield, wrapping the existing item together with a new description.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (var subField in SubFields.ToList())
            {
                // Position decides the description: 0 TYP, 1 MFG, 2 MAK, 3 MOD, 4 SER, 5 COM,
                // which is not the order of the attributes above. An index is rewrapped only when
                // InfoItemTagPresent returns true for it.
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0)) subField.InformationItems[0] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[0], new Info_21_006_TYP_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1)) subField.InformationItems[1] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[1], new Info_21_006_MFG_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 2)) subField.InformationItems[2] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[2], new Info_21_006_MAK_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 3)) subField.InformationItems[3] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[3], new Info_21_006_MOD_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 4)) subField.InformationItems[4] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[4], new Info_21_006_SER_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 5)) subField.InformationItems[5] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[5], new Info_21_006_COM_2013());
            }
        }
    }
}
