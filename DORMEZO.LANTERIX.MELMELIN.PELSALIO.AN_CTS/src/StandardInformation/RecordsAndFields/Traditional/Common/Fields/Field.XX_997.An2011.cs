/*
 * Defines the optional source-representation field (SOR) in the same pattern as the
 * associated-context field, with its own pair of item descriptions. Building from a TaggedField
 * sets description, condition and structure, then wraps the first two items of every subfield.
 * Test rewraps, runs the base checks and the subfield and item count checks, and runs item-level
 * tests only when every subfield has two items and the subfield count is in range.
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

    /// <remarks/>
    [XmlInclude(typeof(Info_XX_997_SRN_2011))]
    [XmlInclude(typeof(Info_XX_997_RSP_2011))]
    public class Field_XX_997_An2011
        : TaggedField
    {
        /// <remarks/>
        public Field_XX_997_An2011()
        {
        }

        /// <remarks/>
        public Field_XX_997_An2011(TaggedField baseField)
        : base(baseField)
        {
            base.ContentDescription = @"Source Representation";
            base.Mnemonic = @"SOR";
            base.CondCode = eCondition.Optional;

            base.Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            // Wrapping right after the base copy gives item tests descriptions that match this
            // record type.
            this.RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // An empty field fails the lower bound, and 256 subfields fail the upper one, even
                // if each has two items.
                return ((base.SubFields.Count >= 1) && (base.SubFields.Count <= 255)) &&
                       this.SubFields.ToList().All(sf => (sf.InformationItems.Count == 2));
            }
        }

        public override void Test()
        {
            // The parameterless constructor skips wrapping, so it is done again before any test
            // reads the items.
            this.RefineInfoItems();

            base.Test();

            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 255));

            var MAND_INFOITEMS = new System.Collections.Generic.List<uint> { 2 };

            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 2, MAND_INFOITEMS);

            // Item-level tests are skipped for a misshapen field, leaving only the count results.
            if (ProperShape == false)
            {
                return;
            }

            TestInfoItems();
        }

        private void RefineInfoItems()
        {
            foreach (var sf in this.SubFields.ToList())
            {
                // Source Representation - SRN
                if (sf.InfoItemTagPresent(0))
                {
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0],
                                                                 new Info_XX_997_SRN_2011(base.RecordType));
                }

                // Index 1 takes the RSP description when its tag is present; a subfield lacking
                // either tag keeps that item as it was.
                if (sf.InfoItemTagPresent(1))
                {
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1],
                                                                 new Info_XX_997_RSP_2011(base.RecordType));
                }
            }
        }
    }
}
