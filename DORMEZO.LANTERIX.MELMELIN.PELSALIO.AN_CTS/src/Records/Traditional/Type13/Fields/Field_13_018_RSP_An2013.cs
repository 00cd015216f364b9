/*
 * Describes and checks the ruler or scale presence field of a Type-13 record in the 2013 edition.
 * The copying constructor fills in the field's descriptors and then replaces each tagged
 * information item in positions 0 to 3 with a typed one. Test runs the base checks and an
 * all-optional item count check. It stops if the shape is not exactly one subfield of four items.
 * Otherwise it tests the item values and two conditional presence rules.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type13;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type13.Fields
{
    /// <summary>
    /// XmlInclude lets XmlSerializer recognise the four derived information item types when it
    /// reads or writes this field.
    /// </summary>
    [XmlInclude(typeof (Info_13_018_RSU_2013))]
    [XmlInclude(typeof (Info_13_018_RSO_2013))]
    [XmlInclude(typeof (Info_13_018_RSM_2013))]
    [XmlInclude(typeof (Info_13_018_RSF_2013))]
    public class Field_13_018_RSP_An2013 : TaggedField
    {
        /// <summary>
        /// XmlSerializer needs a parameterless constructor; this one sets no descriptors and does
        /// not refine the items.
        /// </summary>
        public Field_13_018_RSP_An2013() : base() {}

        /// <summary>
        /// Copies the generic tagged field and then sets this field's fixed descriptors.
        /// </summary>
        public Field_13_018_RSP_An2013(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Ruler or Scale Presence";
            Mnemonic = "RSP";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;

            // This must run after the base copy, because it reads the copied SubFields.
            RefineInfoItems();
        }

        /// <summary>
        /// return True if the field is the proper shape
        /// </summary>
        public override bool ProperShape
        {
            // Zero or two subfields give false, and one subfield with three items also gives
            // false; only 1 subfield × 4 items passes.
            get
            {
                // There is only one subfield
                if (SubFields.Count != 1)
                    return false;
                
                // The subfield has 4 information items
                return SubFields.All(sf => sf.InformationItems.Count == 4);
            }
        }
       
        private void RefineInfoItems()
        {
            // Each position is wrapped only when its tag is present, so absent items keep their
            // generic form and no index past the end is replaced.
            foreach (SubField sf in SubFields)
            {
                // Ruler or Scale Unit
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_13_018_RSU_2013());

                // Position 1 gets the RSM type and position 2 the RSO type, in that order.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_13_018_RSM_2013());

                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_13_018_RSO_2013());

                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3], new Info_13_018_RSF_2013());
            }
        }

        /// <summary>
        /// Derived instances over ride this method but call the base method and add the results
        /// </summary>
        public override void Test()
        {
            // The count check runs even on a misshapen field, so its result is recorded before the
            // early return.
            base.Test();

            // Next four are always optional
            Results.Add(FieldLevelTester.InfoItemCountAllOptional(this, 4));

            #region "Check Required fields and information item cardinlaty"

            // Return if not properly shaped
            if (!ProperShape)
                return;

            #endregion "Check Required fields and information item cardinlaty"

            // Check field values
            TestInfoItems();

            // Check dependency tests
            AddTestDependentInfoItemPresence();
        }

        /// <summary>
        /// Adds two if-then results that tie the fourth item (RSF) to the other three.
        /// </summary>
        protected void AddTestDependentInfoItemPresence()
        {
            Info_13_018_RSU_2013 ruSize = new Info_13_018_RSU_2013();
            Info_13_018_RSM_2013 hSpacingSize = new Info_13_018_RSM_2013();
            Info_13_018_RSO_2013 vSpacingSize = new Info_13_018_RSO_2013();
            Info_13_018_RSF_2013 rsfSize = new Info_13_018_RSF_2013(); 

            // Both test names are built from the RSF mnemonic, so each label names the rule's
            // subject.
            string label1 = TestNameFormat(string.Format("Conditional-{0}-Present", rsfSize.Mnemonic));
            string label2 = TestNameFormat(string.Format("Conditional-{0}-NotPresent", rsfSize.Mnemonic));

            #region Truth tables for if then

            #region Truth Table for if then 1

            CondInfoItemsPresent a = new CondInfoItemsPresent(this, ruSize);
            CondInfoItemsPresent b = new CondInfoItemsPresent(this, hSpacingSize);
            CondInfoItemsPresent c = new CondInfoItemsPresent(this, vSpacingSize);
            CondInfoItemsPresent ab = new CondInfoItemsPresent(this, rsfSize);
            // These four repeat a, b, c and ab, but each is built with the trailing true argument.
            CondInfoItemsPresent aT = new CondInfoItemsPresent(this, ruSize, null, null, true);
            CondInfoItemsPresent bT = new CondInfoItemsPresent(this, hSpacingSize, null, null, true);
            CondInfoItemsPresent cT = new CondInfoItemsPresent(this, vSpacingSize, null, null, true);
            CondInfoItemsPresent abT = new CondInfoItemsPresent(this, rsfSize, null, null, true);

            // First rule: ab, the RSF condition, is the "if" and the group of the three flagged
            // conditions is the "then".
            ConditionGroup thenGroup1 = new ConditionGroup(new List<IConditional>() {aT, bT, cT}, true);
            Results.Add(ConditionalTests.TestIfThen(label1, ab, thenGroup1));
            #endregion

            #region Truth Table for if then 2

            // Second rule: the unflagged group of a, b and c is the "if" and the flagged RSF
            // condition is the "then".
            ConditionGroup ifGroup2 = new ConditionGroup(new List<IConditional>() { a, b, c }, false);

            Results.Add(ConditionalTests.TestIfThen(label2, ifGroup2, abT));
            #endregion

            #endregion
        }
    }
}
