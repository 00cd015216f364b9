/*
 * Turns a generic tagged field into one whose subfields each hold up to four typed information
 * items, then tests it. The constructor copies the base field, sets its metadata and retypes the
 * items in place. Test runs count checks first and only goes on to per-item and conditional checks
 * when every subfield has exactly four items. The conditional check attaches one result to each
 * subfield.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type12.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type12.Fields
{
    [XmlInclude(typeof(InfoItem_12_012_SDR_An2013))]
    [XmlInclude(typeof(InfoItem_12_012_SDRR_An2013))]
    [XmlInclude(typeof(Info_12_012_SRC_2013))]
    [XmlInclude(typeof(Info_12_012_SADT_2013))]
    public class Field_12_012_DSTI_An2013 : TaggedField
    {
        public Field_12_012_DSTI_An2013() { }
        /// <summary>
        /// RefineInfoItems must run after the base copy, because it rewrites the SubFields that the
        /// copy fills in.
        /// </summary>
        public Field_12_012_DSTI_An2013(TaggedField baseField)
        : base(baseField)
        {
            ContentDescription = "Dental Study and Tooth Imprints";
            Mnemonic = "DSTI";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }

        /// <summary>
        /// True only if there is at least one subfield and every subfield holds exactly four items;
        /// for example, subfields with 4 and 3 items give false, and no subfields at all give
        /// false.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                return (SubFields.Count >= 1) && SubFields.All(sf => sf.InformationItems.Count == 4);
            }
        }

        /// <summary>
        /// Replaces each item slot from 0 to 3 only where the tag is present, so absent optional
        /// items stay as they are. Slots 0 and 1 get dedicated item classes, while slots 2 and 3
        /// get a plain InformationItem carrying a description.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (SubField sf in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new InfoItem_12_012_SDR_An2013(sf.InformationItems[0]);
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] = new InfoItem_12_012_SDRR_An2013(sf.InformationItems[1]);
                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_12_012_SRC_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3], new Info_12_012_SADT_2013());
            }
        }

        public override void Test()
        {
            base.Test();

            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));

            // Checks against four item positions using the two index lists; this result handling
            // is inside the tester, so nothing is added to Results here.
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalWithSpecialOneInstanceRequired(this, 4,
                new List<uint>() { 1, 2 }, new List<uint>() { 1 });

            // The later checks index items 0 to 3 directly, so they are skipped unless every
            // subfield has four items.
            if (!ProperShape)
                return;

            TestInfoItems();

            AddTestConditionalSdrr();
        }

        /// <summary>
        /// For each subfield, builds presence conditions for item 0 (SDR) and item 1 (SDRR) and
        /// runs an if-then test with SDRR as the condition and SDR as the consequence, per the
        /// argument order.
        /// </summary>
        protected void AddTestConditionalSdrr()
        {
            string testName = TestNameFormat("Conditional-SDR-SDRR", null);

            int sfIdx = 0;
            // sfIdx advances together with the foreach so each condition refers to the subfield
            // that is currently being visited.
            foreach (SubField subField in SubFields)
            {
                Conditionals.Traditional.CondInfoItemPresentByIdx cIIsdr =
                    new Conditionals.Traditional.CondInfoItemPresentByIdx(this, sfIdx, 0, "SDR", false);
                Conditionals.Traditional.CondInfoItemPresentByIdx cIIsdrr =
                    new Conditionals.Traditional.CondInfoItemPresentByIdx(this, sfIdx, 1, "SDRR", false);
                Library.Classes.Result r = Library.ConditionalTests.TestIfThen(testName, cIIsdrr, cIIsdr);
                // The result is stored on the subfield, not on the field.
                subField.Results.Add(r);
                sfIdx++;
            }
        }
    }
}
