/*
 * Wraps a tagged field that must hold one subfield of exactly two information items, and validates
 * it. The copying constructor sets the metadata and marks the field optional. It then swaps each
 * present item for a typed item: position 0 gets the SFQ description and position 1 the RDF one.
 * Test records the base and item-count checks, and tests the typed items only when the shape is
 * right.
 */
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_311_SFQ_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_311_RDF_2011))]
    public class Field_09_311_RFF_An2011 : TaggedField
    {
        public Field_09_311_RFF_An2011()
        {
        }

        public Field_09_311_RFF_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "EFS Ridge Flow Map Format";
            Mnemonic = "RFF";
            Structure = eFieldStructure.MutipleInformationItems;
            CondCode = eCondition.Optional;
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            // With no subfields the ternary yields false before SubFields[0] could be read.
            get { return SubFields.Count == 1 ? SubFields[0].InformationItems.Count == 2 : false; }
        }

        public override void Test()
        {
            base.Test();
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);

            if (!ProperShape) return; // Don't bother if out of shape.
            TestInfoItems();
        }

        private void RefineInfoItems()
        {
            // ToList builds a new list to loop over; items are replaced inside each subfield, not
            // in that list.
            foreach (var sf in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0)) sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_09_311_SFQ_2011());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1)) sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_09_311_RDF_2011());
            }
        }

    }
}
