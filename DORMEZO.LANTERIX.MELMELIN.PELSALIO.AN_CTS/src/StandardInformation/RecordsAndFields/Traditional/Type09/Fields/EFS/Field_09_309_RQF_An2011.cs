/*
 * Wraps a tagged field that must hold one subfield of exactly two information items, and validates
 * it. The copying constructor sets the metadata and marks the field dependent. It then swaps each
 * present item for a typed item: position 0 gets the GSZ description and position 1 the RDF one.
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
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_309_RDF_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_309_GSZ_2011))]
    public class Field_09_309_RQF_An2011 : TaggedField
    {
        public Field_09_309_RQF_An2011()
        {
        }

        public Field_09_309_RQF_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "EFS Ridge Quality Map Format";
            Mnemonic = "RQF";
            Structure = eFieldStructure.MutipleInformationItems;
            CondCode = eCondition.Dependent;
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            // Exactly one subfield with exactly two items; two subfields of two items each, or one
            // subfield with three, give false.
            get { return SubFields.Count == 1 ? SubFields[0].InformationItems.Count == 2 : false; }
        }

        public override void Test()
        {
            base.Test();
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);

            // TestInfoItems runs only on a proper shape, so both positions 0 and 1 exist when it
            // is reached.
            if (!ProperShape) return; // Don't bother if out of shape.
            TestInfoItems();
        }

        private void RefineInfoItems()
        {
            foreach (var sf in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0)) sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_09_309_GSZ_2011());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1)) sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_09_309_RDF_2011());
            }
        }
    }
}
