/*
 * Builds the mandatory sample donor information field from a generic tagged field. The copying
 * constructor sets the description, mnemonic, condition and structure, then replaces each present
 * information item in every subfield with one bound to its description, using dedicated item
 * subclasses at indexes 2 and 3. Test runs the base checks and an item-count check. Only when
 * there is exactly one subfield of eight items does it run the per-item tests and a test tying the
 * DRA item to the value of the DSD item.
 */
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields
{
    /// <summary>
    /// Names every description and item type that can appear in this field, so XmlSerializer can
    /// handle them when they sit behind base-typed members.
    /// </summary>
    [XmlInclude(typeof (Info_18_006_DSD_2011))]
    [XmlInclude(typeof (Info_18_006_SDS_2011))]
    [XmlInclude(typeof (Info_18_006_GID_2011))]
    [XmlInclude(typeof (InfoItem_18_006_DLC_An2011))]
    [XmlInclude(typeof (InfoItem_18_006_DOB_An2011))]
    [XmlInclude(typeof (Info_18_006_EGP_2011))]
    [XmlInclude(typeof (Info_18_006_DRA_2011))]
    [XmlInclude(typeof (Info_18_006_LLC_2011))]
    public class Field_18_006_SDI_An2011 : TaggedField
    {
        /// <summary>
        /// Leaves metadata unset and items unrefined; it exists so XmlSerializer can create an
        /// empty instance.
        /// </summary>
        public Field_18_006_SDI_An2011()
        {
        }

        public Field_18_006_SDI_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Sample Donor Information";
            Mnemonic = "SDI";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.MutipleInformationItems;
            // Runs after the metadata is set, so the refined items belong to a field that is
            // already fully described.
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            // Requires eight items, not the seven of the other fields here; one subfield of seven
            // items, or two subfields of eight, gives false.
            get { return (SubFields.Count == 1 && SubFields.All(sf => sf.InformationItems.Count == 8)); }
        }

        protected void RefineInfoItems()
        {
            // The index-to-description mapping is positional: DSD is item 0, DRA item 5 and SDS
            // item 7, so reordering these assignments changes which value each description checks.
            foreach (SubField sf in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_18_006_DSD_2011());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_18_006_GID_2011());
                // Indexes 2 and 3 use item subclasses built from the existing item, instead of a
                // generic item paired with a description.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                    sf.InformationItems[2] = new InfoItem_18_006_DLC_An2011(sf.InformationItems[2]);
                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                    sf.InformationItems[3] = new InfoItem_18_006_DOB_An2011(sf.InformationItems[3]);
                if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
                    sf.InformationItems[4] = new InformationItem(sf.InformationItems[4], new Info_18_006_EGP_2011());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 5))
                    sf.InformationItems[5] = new InformationItem(sf.InformationItems[5], new Info_18_006_DRA_2011());
                // Refinement applies to every subfield, even when ProperShape would fail; absent
                // indexes keep their generic items.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 6))
                    sf.InformationItems[6]
                        = new InformationItem(sf.InformationItems[6], new Info_18_006_LLC_2011());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 7))
                    sf.InformationItems[7] = new InformationItem(sf.InformationItems[7], new Info_18_006_SDS_2011());
            }
        }

        public override void Test()
        {
            base.Test();
            // Checked against 8 with the list 2 through 8 before the shape gate, so the count test
            // is recorded even when the later tests are skipped.
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 8,
                                                                              new[] {2u, 3u, 4u, 5u, 6u, 7u, 8u}.
                                                                                  ToList());
            // Stops here unless there is exactly one subfield of eight items, which the per-item
            // and dependency tests rely on.
            if (ProperShape == false)
                return;
            TestInfoItems();
            // Added after TestInfoItems, so the dependency test only joins a field whose items
            // already went through their own tests.
            AddTest_DependentOnDsd();
        }

        protected void AddTest_DependentOnDsd()
        {
            var dependentInfo = new Info_18_006_DRA_2011();
            // DSD at index 0 is the condition and DRA at index 5 is the target, both read from the
            // same subfield.
            var conditionInfo = new Info_18_006_DSD_2011();
            //DRA field is present only if subfield's DSD value is 0
            TraditionalCts.FieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(this, //in this record
                                                                         dependentInfo, //targeted info item
                                                                         conditionInfo, //conditioned by the value of this info item
                                                                         new Equals("0", false), //Present if conditional field = 0
                                                                         true,
                                                                         //The given constraint is on subfield level
                                                                         false);
                //The given items are NOT mandatory to be present in each subfield.
        }
    }
}
