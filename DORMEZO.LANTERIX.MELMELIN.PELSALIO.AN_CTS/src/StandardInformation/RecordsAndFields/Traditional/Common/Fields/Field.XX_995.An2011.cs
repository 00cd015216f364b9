/*
 * Defines the optional associated-context field (ASC) as a tagged field whose subfields each hold
 * two information items. The copy constructor sets the field's description, condition and
 * structure, then wraps each subfield's items with descriptions tied to the record type. Test
 * repeats that wrapping, runs base and count checks, and goes on to item-level checks only when
 * ProperShape holds.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields
{
    using System.Linq;
    using System.Xml.Serialization;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
    using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
    using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

    /// <summary>
    /// Associated Context
    /// </summary>
    [XmlInclude(typeof(Info_XX_995_ASP_2011))]
    [XmlInclude(typeof(Info_XX_995_ACN_2011))]
    public class Field_XX_995_An2011
        : TaggedField
    {
        /// <remarks/>
        public Field_XX_995_An2011()
        {
        }

        /// <remarks/>
        public Field_XX_995_An2011(TaggedField baseField)
        : base(baseField)
        {
            base.ContentDescription = @"Associated Context";
            base.Mnemonic = @"ASC";
            base.CondCode = eCondition.Optional;

            // Subfields are repeating sets of information items, the shape that ProperShape and
            // Test count against.
            base.Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            this.RefineInfoItems();
        }

        /// <remarks/>
        public override bool ProperShape
        {
            get
            {
                // True only for 1 to 255 subfields that each have exactly two items; three
                // subfields with item counts 2, 2 and 1 give false.
                return ((this.SubFields.Count >= 1) && (this.SubFields.Count <= 255)) &&
                       this.SubFields.ToList().All(sf => (sf.InformationItems.Count == 2));
            }
        }

        /// <remarks/>
        public override void Test()
        {
            // Wrapping again here covers objects made by the parameterless constructor, which
            // never calls RefineInfoItems.
            this.RefineInfoItems();

            base.Test();

            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 255));

            var MAND_INFOITEMS = new System.Collections.Generic.List<uint> { 2 };

            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 2, MAND_INFOITEMS);

            // A field with a wrong subfield or item count stops here, so item-level checks never
            // run on it.
            if (ProperShape == false)
            {
                return;
            }

            base.TestInfoItems();
        }

        /// <remarks/>
        private void RefineInfoItems()
        {
            foreach (var sf in this.SubFields.ToList())
            {
                // Item 0 gets the ACN description and item 1 the ASP description, each only when
                // its tag is present, so an absent item stays unwrapped.
                if (sf.InfoItemTagPresent(0))
                {
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0],
                                                                 new Info_XX_995_ACN_2011(base.RecordType));
                }

                if (sf.InfoItemTagPresent(1))
                {
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1],
                                                                 new Info_XX_995_ASP_2011(base.RecordType));
                }
            }
        }
    }
}
