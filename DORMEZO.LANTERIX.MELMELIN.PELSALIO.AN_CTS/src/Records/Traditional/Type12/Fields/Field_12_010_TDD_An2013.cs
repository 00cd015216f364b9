/*
 * Builds and checks the TDD field of a Type-12 record, in which every subfield repeats the same
 * set of eight information items. The copy constructor labels the field and rewraps each
 * subfield's present items by position. Two of them get dedicated item classes, and the rest
 * become generic items carrying a descriptor. Test runs the base, subfield-count and item-count
 * checks. Only for a properly shaped field does it then run the per-item tests and a per-subfield
 * conditional linking TDRR to TDR, whose results are stored on each subfield rather than on the
 * field.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type12.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type12.Fields
{
    [XmlInclude(typeof(Info_12_010_TID_2013))]
    [XmlInclude(typeof(Info_12_010_TARC_2013))]
    [XmlInclude(typeof(Info_12_010_TADT_2013))]
    [XmlInclude(typeof(InfoItem_12_010_TDRR_An2013))]
    [XmlInclude(typeof(Info_12_010_TOET_2013))]
    [XmlInclude(typeof(InfoItem_12_010_TDR_An2013))]
    [XmlInclude(typeof(Info_12_010_TTET_2013))]
    [XmlInclude(typeof(Info_12_010_TICC_2013))]
    public class Field_12_010_TDD_An2013 : TaggedField
    {
        /// <summary>
        /// Parameterless constructor that XmlSerializer needs to create the object before filling
        /// it.
        /// </summary>
        public Field_12_010_TDD_An2013() { }

        public Field_12_010_TDD_An2013(TaggedField baseField) : base(baseField)
        {
            //Descriptions
            ContentDescription = "Tooth Data Detail";
            Mnemonic = "TDD";

            //Relationshipts
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            // Must follow the base copy, which supplies the SubFields that RefineInfoItems
            // iterates.
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // Accepts any number of subfields from one up, but each must have exactly eight
                // items, so one subfield with seven items makes the whole field improperly shaped.
                return SubFields.Count >= 1 &&
                       SubFields.All(sf => sf.InformationItems.Count == 8);
            }
        }

        private void RefineInfoItems()
        {
            foreach (var sf in SubFields)
            {
                // Positions 0 and 1 get their own item classes built from the existing item, and
                // positions 2 to 7 map to TID, TOET, TARC, TTET, TICC and TADT; a position whose
                // tag is missing keeps its original item.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new InfoItem_12_010_TDR_An2013(sf.InformationItems[0]);
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] = new InfoItem_12_010_TDRR_An2013(sf.InformationItems[1]);
                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_12_010_TID_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3], new Info_12_010_TOET_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
                    sf.InformationItems[4] = new InformationItem(sf.InformationItems[4], new Info_12_010_TARC_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 5))
                    sf.InformationItems[5] = new InformationItem(sf.InformationItems[5], new Info_12_010_TTET_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 6))
                    sf.InformationItems[6] = new InformationItem(sf.InformationItems[6], new Info_12_010_TICC_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 7))
                    sf.InformationItems[7] = new InformationItem(sf.InformationItems[7], new Info_12_010_TADT_2013());
            }
        }

        public override void Test()
        {
            base.Test();

            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));

            // Runs before the shape guard, so item counts are checked even on a malformed field.
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalWithSpecialOneInstanceRequired(this, 8,
                new List<uint> { 1, 2, 4, 6, 7, 8 }, new List<uint> { 1 });

            //
            // Stop testing of InfoItems if the subField structure is bad.
            //
            if (!ProperShape)
                return;

            // Both calls read fixed positions in every subfield, which ProperShape guarantees hold
            // eight items.
            TestInfoItems();
            AddTestConditionalTdrr();
        }

        protected void AddTestConditionalTdrr()
        {
            var testName = TestNameFormat("Conditional-TDR-TDRR");

            // foreach supplies no index, so i tracks the current subfield's position for the
            // index-based conditions.
            var i = 0;

            foreach (var sf in SubFields)
            {
                var c1 = new CondInfoItemPresentByIdx(this, i, 0, "TDR");
                var c2 = new CondInfoItemPresentByIdx(this, i, 1, "TDRR");

                // The arguments are swapped relative to creation order, making TDRR at index 1 the
                // condition and TDR at index 0 the consequence, so a subfield that carries TDRR
                // needs TDR.
                var result = ConditionalTests.TestIfThen(testName, c2, c1);
                // Results go to the subfield, so each repetition is reported separately; three
                // subfields yield three results under the same test name.
                sf.Results.Add(result);
                i++;
            }
        }
    }
}
