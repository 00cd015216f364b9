/*
 * Checks a dependent field that must be one subfield of four information items, which the
 * constructor wraps by position with the RSU, RSM, RSO and RSF descriptors. Test adds the base
 * results and a four-item count result, and stops if ProperShape fails. Otherwise it tests the
 * items and adds two conditional results that link the RSF item to the other three. Test does not
 * wrap the items again, so it relies on the wrapping done in the constructor.
 */
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type13;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using value = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type13.Fields
{
    /// <summary>
    /// Ruler or Scale Presence
    /// </summary>    
    [XmlInclude(typeof(Info_13_018_RSF_2013))]
    [XmlInclude(typeof(Info_13_018_RSU_2013))]
    [XmlInclude(typeof(Info_13_018_RSM_2013))]
    [XmlInclude(typeof(Info_13_018_RSO_2013))]
    public class Field_13_018_RSP_An2013 : TaggedField
    {
        public Field_13_018_RSP_An2013() { }

        public Field_13_018_RSP_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Ruler or Scale Presence";
            Mnemonic = "RSP";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.MutipleInformationItems;
            RefineInfoItems();
        }

        #region TraditionalField Members
        public override bool ProperShape
        {
            get
            {
                // Both parts must hold: two subfields, or one subfield with three items, make the
                // shape false.
                return SubFields.Count == 1 && SubFields.ToList().All(sf => sf.InformationItems.Count == 4);                
            }
        }
        #endregion

        public override void Test()
        {
            base.Test();

            // This count result is added even when the shape is wrong, because it comes before the
            // ProperShape check.
            Results.Add(FieldLevelTester.InfoItemCountAllOptional(this, 4));

            //if the field shape is wrong do not test the info items
            if (!ProperShape)
                return;

            TestInfoItems();

            AddTestDependentInfoItemPresence();
        }

        #region Methods
        protected void AddTestDependentInfoItemPresence()
        {
            // Fresh descriptor instances are made on each call, and each one is shared by the two
            // conditions built on it below.
            Info_13_018_RSU_2013 infoItem_13_018_RSU_2013 = new Info_13_018_RSU_2013();
            Info_13_018_RSM_2013 infoItem_13_018_RSM_2013 = new Info_13_018_RSM_2013();
            Info_13_018_RSO_2013 infoItem_13_018_RSO_2013 = new Info_13_018_RSO_2013();            
            Info_13_018_RSF_2013 infoItem_13_018_RSF_2013 = new Info_13_018_RSF_2013();            

            // Both test names come from the RSF descriptor's mnemonic passed through
            // TestNameFormat, so the two results differ only by the Present or NotPresent suffix.
            string testName_Present = TestNameFormat(string.Format("Conditional-{0}-Present", infoItem_13_018_RSF_2013.Mnemonic));
            string testName_NotPresent = TestNameFormat(string.Format("Conditional-{0}-NotPresent", infoItem_13_018_RSF_2013.Mnemonic));            

            // Conditions built with false as the last argument serve only as the "if" side of the
            // tests below. The three here go into conditionGroup7, and the RSF one, named with
            // PDF, is the condition of the first test.
            CondInfoItemsPresent infoItem_13_018_RSU_Present_1234m = new CondInfoItemsPresent(this, infoItem_13_018_RSU_2013, null, null, false);
            CondInfoItemsPresent infoItem_13_018_RSM_Present_1234m = new CondInfoItemsPresent(this, infoItem_13_018_RSM_2013, null, null, false);
            CondInfoItemsPresent infoItem_13_018_RSO_Present_1234m = new CondInfoItemsPresent(this, infoItem_13_018_RSO_2013, null, null, false);
            CondInfoItemsPresent infoItem_13_018_PDF_Present_0Severity34m = new CondInfoItemsPresent(this, infoItem_13_018_RSF_2013, null, null, false);

            // Conditions built with true as the last argument serve only as the "then" side. The
            // three here form conditionGroup8, and the RSF one is the consequence of the second
            // test.
            CondInfoItemsPresent infoItem_13_018_RSU_Present_1234m100 = new CondInfoItemsPresent(this, infoItem_13_018_RSU_2013, null, null, true);
            CondInfoItemsPresent infoItem_13_018_RSM_Present_1234m100 = new CondInfoItemsPresent(this, infoItem_13_018_RSM_2013, null, null, true);
            CondInfoItemsPresent infoItem_13_018_RSO_Present_1234m100 = new CondInfoItemsPresent(this, infoItem_13_018_RSO_2013, null, null, true);
            CondInfoItemsPresent infoItem_13_018_PDF_Present_0Severity34m100 = new CondInfoItemsPresent(this, infoItem_13_018_RSF_2013, null, null, true);

            ConditionGroup conditionGroup7 = new ConditionGroup(new List<IConditional>() { infoItem_13_018_RSU_Present_1234m, infoItem_13_018_RSM_Present_1234m, infoItem_13_018_RSO_Present_1234m });
            // Only this group passes true as its second argument; it is the required result when
            // RSF is present.
            ConditionGroup conditionGroup8 = new ConditionGroup(new List<IConditional>() { infoItem_13_018_RSU_Present_1234m100, infoItem_13_018_RSM_Present_1234m100, infoItem_13_018_RSO_Present_1234m100 }, true);
            // First rule: if the RSF item is present, conditionGroup8 over RSU, RSM and RSO must
            // hold.
            Results.Add(ConditionalTests.TestIfThen(testName_Present, infoItem_13_018_PDF_Present_0Severity34m, conditionGroup8));
            // Second rule runs the other way: if conditionGroup7 over RSU, RSM and RSO holds, the
            // RSF item must be present.
            Results.Add(ConditionalTests.TestIfThen(testName_NotPresent, conditionGroup7, infoItem_13_018_PDF_Present_0Severity34m100));            
        }

        private void RefineInfoItems()
        {
            foreach (SubField subField in SubFields.ToList())
            {
                // Position fixes the descriptor: 0 is RSU, 1 is RSM, 2 is RSO and 3 is RSF. Each
                // position is checked on its own, so a missing tag leaves only that item
                // unwrapped.
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_13_018_RSU_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1], new Info_13_018_RSM_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                    subField.InformationItems[2] = new InformationItem(subField.InformationItems[2], new Info_13_018_RSO_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 3))
                    subField.InformationItems[3] = new InformationItem(subField.InformationItems[3], new Info_13_018_RSF_2013());
            }
        }
        #endregion
    }    
}
