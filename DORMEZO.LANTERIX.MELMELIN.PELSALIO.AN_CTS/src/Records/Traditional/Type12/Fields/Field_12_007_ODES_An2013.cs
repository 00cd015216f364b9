using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Utilities;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type12.SubFields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type12.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Errors.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type12.Fields
{
    /// <summary>
    /// STANDARD: Section A.5.9 Table
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_12_007_OSVT_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_12_007_OMPN_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_12_007_OSNC_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_12_007_ORDG_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_12_007_OTPC_2013))]
    public class Field_12_007_ODES_An2013 : TaggedField
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer. It sets no mnemonic or description and does
        /// not refine the information items; only the copy constructor does.
        /// </summary>
        public Field_12_007_ODES_An2013() : base() { }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        public Field_12_007_ODES_An2013(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Original Dental Encoding System Information";
            Mnemonic = "ODES";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.MutipleInformationItems;

            // Runs after the base copy so SubFields is already filled. It swaps the generic items
            // for ones that carry the value description for their position.
            RefineInfoItems();
        }


        /// <summary>
        /// Exactly one subfield holding exactly five information items. Test gates the per-item and
        /// conditional checks on this, so fixed indexes 0 to 4 can be used there.
        /// </summary>
        public override bool ProperShape { get { return (SubFields.Count == 1 && SubFields.All(sf => sf.InformationItems.Count == 5)); } }


        /// <summary>
        /// Position map: 0 OSNC, 1 OSVT, 2 OTPC, 3 ORDG, 4 OMPN. A position whose tag is absent is
        /// left unchanged. An empty SubFields list makes this a no-op.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (var sf in SubFields)
            {
                if (sf.InfoItemTagPresent(0))
                {
                    sf.InformationItems[0] = 
                        new Classes.Traditional.Tagged.InformationItem(
                            sf.InformationItems[0], new StandardInformation.ValueDescriptions.FieldDescriptions.Type12.Info_12_007_OSNC_2013());
                }

                if (sf.InfoItemTagPresent(1))
                {
                    sf.InformationItems[1] =
                        new Classes.Traditional.Tagged.InformationItem(
                            sf.InformationItems[1], new StandardInformation.ValueDescriptions.FieldDescriptions.Type12.Info_12_007_OSVT_2013());
                }

                if (sf.InfoItemTagPresent(2))
                {
                    sf.InformationItems[2] =
                        new Classes.Traditional.Tagged.InformationItem(
                            sf.InformationItems[2], new StandardInformation.ValueDescriptions.FieldDescriptions.Type12.Info_12_007_OTPC_2013());
                }

                if (sf.InfoItemTagPresent(3))
                {
                    sf.InformationItems[3] =
                        new Classes.Traditional.Tagged.InformationItem(
                            sf.InformationItems[3], new StandardInformation.ValueDescriptions.FieldDescriptions.Type12.Info_12_007_ORDG_2013());
                }

                if (sf.InfoItemTagPresent(4))
                {
                    sf.InformationItems[4] =
                        new Classes.Traditional.Tagged.InformationItem(
                            sf.InformationItems[4], new StandardInformation.ValueDescriptions.FieldDescriptions.Type12.Info_12_007_OMPN_2013());
                }
            }
        }


        public override void Test()
        {
            base.Test();
            // Runs before the shape gate so that a wrong item count is still reported.
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 5, new List<uint>() { 2, 5 });

            // Without this guard, TestInfoItems and the OSVT conditional would index into items
            // that may not exist.
            if (!ProperShape) return;

            TestInfoItems();
            AddTestConditionalOsvt();
        }


        protected void AddTestConditionalOsvt()
        {
            var testName = TestNameFormat("Conditional-OSNC-OSVT");

            // Subfield 0, item 0 is OSNC under the position map in RefineInfoItems.
            var vc = SubFieldUtilities.GetInformationItemAt(this, 0, 0);

            var cond0 = new CondVcValueMemberOf(vc, new List<string>() { "Other", "EDR" }, false);

            var cond1 = new CondInfoItemPresentByIdx(this, 0, 1, "OSVT", false);

            // If OSNC is "Other" or "EDR", then OSVT (item 1) must be present. The result is added
            // whether or not the rule applies.
            var reuslt = ConditionalTests.TestIfThen(testName, cond0, cond1);
            Results.Add(reuslt);
        }
    }
}
