/*
 * Adapts a generic tagged field into a mandatory field made of repeating sets of three information
 * items. The constructor attaches value descriptions to item positions 0, 1 and 2 of every
 * subfield. Test records a subfield-count check for 1 to 7 subfields and a check that each
 * subfield has three mandatory items. After that it stops unless ProperShape holds. On a
 * well-shaped field it runs the item tests and two cross-item rules per subfield. In the first
 * rule, a present item 1 requires item 0 to be AU or WU. In the second, a present item 2 requires
 * item 1 to appear in a pattern-classification table.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Conditionals.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueDescriptions;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    [XmlInclude(typeof (Info_09_307_SUB_2011))]
    [XmlInclude(typeof (Info_09_307_GCF_2011))]
    [XmlInclude(typeof (Info_09_307_WDR_2011))]
    public class Field_09_307_PAT_An2011 : TaggedField
    {
        public Field_09_307_PAT_An2011()
            : base()
        {
        }

        public Field_09_307_PAT_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "EFS Pattern Classification";
            Mnemonic = "PAT";

            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            CondCode = eCondition.Mandatory;

            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // For example, zero subfields or eight subfields both fail before any items are
                // looked at.
                if (SubFields.Count < 1 || SubFields.Count > 7)
                    return false;

                // A single subfield with two or four items makes the whole field misshapen.
                foreach (SubField subfield in SubFields)
                    if (subfield.InformationItems.Count != 3)
                        return false;

                return true;
            }
        }

        /// <summary>
        /// Assigns appropriate value description to information items that are present.
        /// </summary>
        private void RefineInfoItems()
        {
            // Position 0 gets the GCF description, 1 gets SUB and 2 gets WDR. Each is replaced
            // only if its tag is present.
            foreach (SubField subfield in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 0))
                    subfield.InformationItems[0] = new InformationItem(subfield.InformationItems[0],
                        new Info_09_307_GCF_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 1))
                    subfield.InformationItems[1] = new InformationItem(subfield.InformationItems[1],
                        new Info_09_307_SUB_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 2))
                    subfield.InformationItems[2] = new InformationItem(subfield.InformationItems[2],
                        new Info_09_307_WDR_2011());
            }
        }

        public override void Test()
        {
            base.Test();
            // The count results are recorded before the shape gate, so they appear even for
            // malformed fields.
            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 7));
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 3);

            // The dependent tests below read items 0 and 1 of every subfield. ProperShape has just
            // confirmed that each subfield has three items.
            if (!ProperShape)
                return;

            TestInfoItems();
            AddTestSub_Dependent();
            AddTestWdr_Dependent();
        }

        /// <summary>
        /// Adds one if-then result to each subfield: if item 1 (SUB) is present, item 0 (GCF) of
        /// the same subfield is tested for membership in AU or WU.
        /// </summary>
        protected void AddTestSub_Dependent()
        {
            string testName = TestNameFormat("Conditional-SUB-GCF");
            // idx is advanced once per loop pass, so it always names the subfield that receives
            // the result.
            int idx = 0;

            foreach (SubField subfield in SubFields)
            {
                var conditional = new CondInfoItemPresentByIdx(this, idx, 1, "SUB");
                InformationItem infoItem = SubFieldUtilities.GetInformationItemAt(this, idx, 0);
                // With SUB present, the consequent holds only when GCF equals AU or WU.
                var conditional2 = new CondValueTest(new MemberOf(new List<string> {"AU", "WU"}), infoItem, RecordType,
                    FieldNumber, "GCF");

                // The result goes into the subfield's own Results, not the field's.
                subfield.Results.Add(ConditionalTests.TestIfThen(testName, conditional, conditional2));

                idx++;
            }
        }

        /// <summary>
        /// Same pattern as AddTestSub_Dependent, one step along: if item 2 (WDR) is present, item 1
        /// (SUB) of that subfield is tested against the whorl pattern-classification table.
        /// </summary>
        protected void AddTestWdr_Dependent()
        {
            string testName = TestNameFormat("Conditional-WDR-SUB");
            int idx = 0;

            foreach (SubField subfield in SubFields)
            {
                var conditional = new CondInfoItemPresentByIdx(this, idx, 2, "WDR");
                InformationItem infoItem = SubFieldUtilities.GetInformationItemAt(this, idx, 1);
                var conditional2 = new CondValueTest(
                    new MemberOfTable<string>(AnsiPelsalioTables2011.TablePatternClassificationCodesWhorl, true, true),
                    infoItem, RecordType, FieldNumber, "SUB");

                subfield.Results.Add(ConditionalTests.TestIfThen(testName, conditional, conditional2));

                idx++;
            }
        }
    }
}
