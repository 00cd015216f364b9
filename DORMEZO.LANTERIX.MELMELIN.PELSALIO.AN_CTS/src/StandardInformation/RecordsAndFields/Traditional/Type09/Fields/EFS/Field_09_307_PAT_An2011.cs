/*
 * Wraps a generic tagged field as a field of one to seven repeating subfields, each holding three
 * information items, and validates it. The copying constructor sets the field's metadata, then
 * swaps each present item at positions 0, 1 and 2 for a typed item that carries its own
 * description. Test first records the base and count checks and stops if the shape is wrong.
 * Otherwise it tests the typed items and adds two if-then checks to every subfield. A present item
 * 1 requires item 0 to be AU or WU, and a present item 2 requires item 1 to be in a lookup table.
 */
using TraditionalCts = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using System.Collections.Generic;
using System.Linq;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    [System.Xml.Serialization.XmlInclude(typeof (Info_09_307_WDR_2011))]
    [System.Xml.Serialization.XmlInclude(typeof (Info_09_307_GCF_2011))]
    [System.Xml.Serialization.XmlInclude(typeof (Info_09_307_SUB_2011))]
    public class Field_09_307_PAT_An2011 : TaggedField
    {
        /// <summary>
        /// Leaves every property at its default; XmlSerializer needs a public parameterless
        /// constructor to create the type.
        /// </summary>
        public Field_09_307_PAT_An2011()
        {
        }

        public Field_09_307_PAT_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "EFS Pattern Classification";
            Mnemonic = "PAT";
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            CondCode = eCondition.Mandatory;
            // Runs after the base copy so the subfields it rewrites are already filled in.
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // Both limits must hold: eight subfields give false, and so do two subfields
                // holding three and two items.
                return SubFields.Count >= 1 && SubFields.Count <= 7 &&
                       SubFields.ToList().All(sf => sf.InformationItems.Count == 3);
            }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 7));
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 3);

            // The conditional tests below read items by position 0 to 2 in every subfield, and
            // only this shape check assures that those positions exist.
            if (!ProperShape) return; // Don't bother if out of shape.

            // Test common type infrastructure for this field,
            TestInfoItems();
            AddTestSub_Dependent();
            AddTestWdr_Dependent();
        }

        protected void AddTestSub_Dependent()
        {
            var testName = TestNameFormat("Conditional-SUB-GCF");
            // foreach gives no index, so this counter mirrors the subfield's position and must
            // step once per pass.
            var sfidx = 0;

            foreach (var sf in SubFields.ToList())
            {
                // Conditions
                var cCond = new CondInfoItemPresentByIdx(this, sfidx, 1, "SUB");
                var iiSUB = SubFieldUtilities.GetInformationItemAt<InformationItem>(this, sfidx, 0);
                // Paired with cCond, this asks that item 0 be AU or WU whenever item 1 is present
                // in the same subfield.
                var cTest = new CondValueTest(new MemberOf(new List<string> {"AU", "WU"}), iiSUB,
                    RecordType, FieldNumber, "GCF");

                // Test: Determine if If {Conditons} Then {Test}
                sf.Results.Add(ConditionalTests.TestIfThen(testName, cCond, cTest));
                sfidx++;
            }
        }

        protected void AddTestWdr_Dependent()
        {
            var testName = TestNameFormat("Conditional-WDR-SUB");
            var sfidx = 0;

            foreach (var sf in SubFields.ToList())
            {
                // Conditions
                var cCond = new CondInfoItemPresentByIdx(this, sfidx, 2, "WDR");
                // Item 1 of the same subfield is checked against the table only when item 2 is
                // present.
                var iiWDR = SubFieldUtilities.GetInformationItemAt<InformationItem>(this, sfidx, 1);
                var cTest = new CondValueTest(
                    new MemberOfTable<string>(Tables.AnsiPelsalioTableListing.AnsiPelsalioTables2011.TablePatternClassificationCodesWhorl, true, true),
                    iiWDR, RecordType, FieldNumber, "SUB");

                // Test: Determine if If {Conditons} Then {Test}
                sf.Results.Add(ConditionalTests.TestIfThen(testName, cCond, cTest));
                sfidx++;
            }
        }

        /// <summary>
        /// Items whose tag is not reported present keep their generic form, and items past position
        /// 2 are never touched.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (var sf in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0)) // GCF
                {
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_09_307_GCF_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1)) // SUB
                {
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_09_307_SUB_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 2)) // WDR
                {
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_09_307_WDR_2011());
                }
            }
        }
    }
}
