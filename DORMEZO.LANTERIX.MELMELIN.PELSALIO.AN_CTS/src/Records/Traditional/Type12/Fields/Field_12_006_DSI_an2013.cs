/*
 * Builds the twelve-item form of a tagged field, in the same way as the three-item fields. The
 * copy constructor sets metadata and binds each tagged position to its own item type. Some
 * positions get dedicated item classes that wrap the existing item, and the rest get generic items
 * carrying a value description. Test records the base and count results and stops when the field
 * is not a single subfield of twelve items. Otherwise it tests the items, adds presence rules
 * between pairs of items, and adds one rule linking item 8 to the value of item 0.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type12.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using System.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type12.Fields
{
    [XmlInclude(typeof(Info_12_006_DRAC_2013))]
    [XmlInclude(typeof(Info_12_006_DEAT_2013))]
    [XmlInclude(typeof(Info_12_006_DSC_2013))]
    [XmlInclude(typeof(InfoItem_12_006_DLCD_An2013))]
    [XmlInclude(typeof(Info_12_006_DTER_2013))]
    [XmlInclude(typeof(InfoItem_12_006_DPBD_An2013))]
    [XmlInclude(typeof(InfoItem_12_006_DRBD_An2013))]
    [XmlInclude(typeof(Info_12_006_DPET_2013))]
    [XmlInclude(typeof(InfoItem_12_006_DRLC_An2013))]
    [XmlInclude(typeof(Info_12_006_DCLD_2013))]
    [XmlInclude(typeof(InfoItem_12_006_DEDD_An2013))]
    [XmlInclude(typeof(InfoItem_12_006_DRDE_An2013))]
    public class Field_12_006_DSI_An2013 : TaggedField
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer; metadata and item types stay unset.
        /// </summary>
        public Field_12_006_DSI_An2013()
        {
        }

        public Field_12_006_DSI_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Dental Subject Information";
            Mnemonic = "DSI";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.MutipleInformationItems;                        
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // Exactly one subfield with exactly twelve items is required. A subfield with
                // fewer than twelve items fails this check, so the item and conditional tests
                // below are skipped for it.
                return SubFields.Count == 1
                    && SubFields.All(sf => sf.InformationItems.Count == 12);
            }
        }

        private void RefineInfoItems()
        {
            foreach (SubField sf in SubFields)
            {
                // A position is rebuilt only when InfoItemTagPresent reports it. Other positions
                // keep the generic item from the base copy, so later tests see whichever type each
                // position ended up with.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_12_006_DSC_2013());
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                {
                    sf.InformationItems[1] = new InfoItem_12_006_DLCD_An2013(sf.InformationItems[1]);
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                {
                    sf.InformationItems[2] = new InfoItem_12_006_DRLC_An2013(sf.InformationItems[2]);
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                {
                    sf.InformationItems[3] = new InfoItem_12_006_DPBD_An2013(sf.InformationItems[3]);
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
                {
                    sf.InformationItems[4] = new InfoItem_12_006_DRBD_An2013(sf.InformationItems[4]);
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 5))
                {
                    sf.InformationItems[5] = new InformationItem(sf.InformationItems[5], new Info_12_006_DPET_2013());
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 6))
                {
                    sf.InformationItems[6] = new InformationItem(sf.InformationItems[6], new Info_12_006_DRAC_2013());
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 7))
                {
                    sf.InformationItems[7] = new InformationItem(sf.InformationItems[7], new Info_12_006_DCLD_2013());
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 8))
                {
                    sf.InformationItems[8] = new InfoItem_12_006_DEDD_An2013(sf.InformationItems[8]);
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 9))
                {
                    sf.InformationItems[9] = new InfoItem_12_006_DRDE_An2013(sf.InformationItems[9]);
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 10))
                {
                    sf.InformationItems[10] = new InformationItem(sf.InformationItems[10], new Info_12_006_DTER_2013());
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 11))
                {
                    sf.InformationItems[11] = new InformationItem(sf.InformationItems[11], new Info_12_006_DEAT_2013());
                }
            }
        }

        public override void Test()
        {
            base.Test();
            // The count check runs before the shape guard, so a malformed field still gets a count
            // result. The optional counts come from ListUtilities.GetListFromRange(2, 12).
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 12, ListUtilities.GetListFromRange(2, 12), 0);
            if (!ProperShape)
                return;
            TestInfoItems();

            // Each call adds a rule tying the presence of the first named item to that of the
            // second, naming items by new description instances. DRDE appears as the second item
            // for both DTER and DEAT, and as the first item for DEDD.
            TraditionalCts.FieldLevelTester.AddTestCondIfItemPresentThenItemPresent(this, new Info_12_006_DRLC_2013(), new Info_12_006_DLCD_2013());
            TraditionalCts.FieldLevelTester.AddTestCondIfItemPresentThenItemPresent(this, new Info_12_006_DRBD_2013(), new Info_12_006_DPBD_2013());
            TraditionalCts.FieldLevelTester.AddTestCondIfItemPresentThenItemPresent(this, new Info_12_006_DRDE_2013(), new Info_12_006_DEDD_2013());
            TraditionalCts.FieldLevelTester.AddTestCondIfItemPresentThenItemPresent(this, new Info_12_006_DTER_2013(), new Info_12_006_DRDE_2013());
            TraditionalCts.FieldLevelTester.AddTestCondIfItemPresentThenItemPresent(this, new Info_12_006_DEAT_2013(), new Info_12_006_DRDE_2013());
            AddTestConditionalDedd();
        }

        /// <summary>
        /// Pairs a presence check on item 8 of subfield 0 with a value test requiring item 0 of
        /// subfield 0 to equal "D". It then adds the result of ConditionalTests.TestIfThen over the
        /// two, with the presence check passed first.
        /// </summary>
        protected void AddTestConditionalDedd()
        {
            string testName = TestNameFormat("Conditional-DEDD-DSC");

            // The depending item is looked up when this runs, which is after the shape check, so
            // position 0 exists and holds whatever type RefineInfoItems gave it.
            CondValueTest cvTest = new CondValueTest(
                valueTest: new StandardInformation.ValueDescriptions.ValueConstraints.ValueTests.Equals("D"),
                dependingValueContainer: SubFieldUtilities.GetInformationItemAt(this, 0, 0),
                maxInfoItems: 12, minInfoItems: 6, neededInfoItem: "DSC"
                );

            // Index 8 is the position RefineInfoItems fills with the DEDD item type.
            Conditionals.Traditional.CondInfoItemPresentByIdx cipbi = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional.CondInfoItemPresentByIdx(this, 0, 8, "DEDD");

            Results.Add(ConditionalTests.TestIfThen(testName, cipbi, cvTest));
        }
    }
}
