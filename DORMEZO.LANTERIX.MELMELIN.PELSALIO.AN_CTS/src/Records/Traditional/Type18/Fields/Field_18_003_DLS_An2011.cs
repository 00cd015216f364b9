/*
 * Turns a generic tagged field into the mandatory DNA laboratory setting field of this record
 * type. The copying constructor sets the description, mnemonic, condition and structure, then
 * replaces each present information item in every subfield with one bound to a specific
 * description object. Test runs the base checks and an item-count check. Only when the field has
 * exactly one subfield of seven items does it go on to the per-item tests and two value-dependency
 * tests keyed on the item at index 0. Items 0 and 5 are refined through virtual hooks, so a
 * subclass can substitute their descriptions.
 */
using System.Collections.Generic;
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
    /// Lists the description and item types this field may hold, so XmlSerializer can write and
    /// read them when they appear behind base-typed members.
    /// </summary>
    [XmlInclude(typeof (Info_18_003_POC_2011))]
    [XmlInclude(typeof (Info_18_003_UTY_2011))]
    [XmlInclude(typeof (Info_18_003_LTY_2011))]
    [XmlInclude(typeof (InfoItem_18_003_ACC_An2011))]
    [XmlInclude(typeof (Info_18_003_NOO_2011))]
    [XmlInclude(typeof (Info_18_003_CSC_2011))]
    [XmlInclude(typeof (Info_18_003_ION_2011))]
    public class Field_18_003_DLS_An2011 : TaggedField
    {
        /// <summary>
        /// Sets no metadata and refines no items; XmlSerializer needs a public parameterless
        /// constructor to rebuild the object before filling it from XML.
        /// </summary>
        public Field_18_003_DLS_An2011()
        {
        }

        public Field_18_003_DLS_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "DNA Laboratory Setting";
            Mnemonic = "DLS";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.MutipleInformationItems;
            // Refinement comes last so the metadata above is already set. It calls the virtual
            // RefineUty and RefineCsc, so an override runs before the body of a derived
            // constructor and must not rely on state that body assigns.
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // True only for exactly one subfield holding seven items. For example, one
                // subfield of six items fails, and so do two subfields of seven.
                return (SubFields.Count == 1 && SubFields.All(sf => sf.InformationItems.Count == 7));
            }
        }

        protected void RefineInfoItems()
        {
            // Every subfield is refined, even when the shape is wrong. An index is replaced only
            // when InfoItemTagPresent reports it for that subfield, so other items keep their
            // generic form.
            foreach (SubField sf in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    RefineUty(sf);

                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_18_003_LTY_2011());

                // Index 2 gets a dedicated item subclass built from the existing item, instead of
                // a generic InformationItem paired with a description.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                    sf.InformationItems[2] = new InfoItem_18_003_ACC_An2011(sf.InformationItems[2]);

                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3], new Info_18_003_NOO_2011());

                if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
                    sf.InformationItems[4] = new InformationItem(sf.InformationItems[4], new Info_18_003_POC_2011());

                if (SubFieldUtilities.InfoItemTagPresent(sf, 5))
                    RefineCsc(sf);

                if (SubFieldUtilities.InfoItemTagPresent(sf, 6))
                    sf.InformationItems[6] = new InformationItem(sf.InformationItems[6], new Info_18_003_ION_2011());

                //Data Elements 879 and 880 are defined as free text, 
                //therefore additional vocabulary constraints are not enforced for Data Element 880
            }
        }

        /// <summary>
        /// Hook for index 5; this version pairs the existing item with the CSC description.
        /// </summary>
        protected virtual void RefineCsc(SubField sf)
        {
            sf.InformationItems[5] = new InformationItem(sf.InformationItems[5], new Info_18_003_CSC_2011());
        }

        /// <summary>
        /// Hook for index 0; this version pairs the existing item with the UTY description, which
        /// AddTest_DependentOnUTY later uses as its condition.
        /// </summary>
        protected virtual void RefineUty(SubField sf)
        {
            sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_18_003_UTY_2011());
        }

        public override void Test()
        {
            base.Test();
            // Runs before the shape gate, so a wrong item count is still tested for when the later
            // tests are skipped; it passes 7 together with the list 2 through 7.
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 7,
                                                                              new[] { 2u, 3u, 4u, 5u, 6u, 7u }.
                                                                                  ToList());
            // The per-item and dependency tests below run only on one subfield of seven items.
            if (ProperShape == false)
                return;
            TestInfoItems();
            AddTest_DependentOnUTY();
        }

        protected void AddTest_DependentOnUTY()
        {
            var dep1 = new Info_18_003_LTY_2011();
            var dep2 = new Info_18_003_ACC_2011();
            var conditionInfo = new Info_18_003_UTY_2011();
            // Both added tests use the UTY item as the condition and membership in the set "1" and
            // "2" as the constraint. The first targets the LTY item and the second an ACC
            // description object.
            TraditionalCts.FieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(this, dep1, conditionInfo,
                                                                         new MemberOf(new List<string> {"1", "2"}, false),
                                                                         true, false);
            TraditionalCts.FieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(this, dep2, conditionInfo,
                                                                         new MemberOf(new List<string> { "1", "2" }, false),
                                                                         true, false);
        }
    }
}
