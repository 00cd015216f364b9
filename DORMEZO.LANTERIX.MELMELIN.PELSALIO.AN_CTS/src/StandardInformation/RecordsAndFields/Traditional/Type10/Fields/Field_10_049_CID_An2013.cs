/*
 * Holds the CID tagged field, which is meant to carry one subfield of 18 information items, and
 * checks it. The copy constructor fills in the descriptive metadata and then replaces each present
 * item with a wrapper chosen by its position, so that each item is tested under its own
 * description. Test runs the base checks and the item-count check. Only when the field has exactly
 * one subfield of 18 items does it test the items one by one and run four if-then conditional
 * tests. Those conditional tests read items from subfield 0 by the same indexes that
 * RefineInfoItems uses, so the two must stay in step.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields
{
    /// <summary>
    /// Each wrapper type that RefineInfoItems can place in the item list is listed here, so that
    /// XmlSerializer can write and read items declared as the base type but holding one of these
    /// derived types.
    /// </summary>
    [XmlInclude(typeof(Info_10_049_LPPT_2013))]
    [XmlInclude(typeof(InfoItem_10_049_LPSL_An2013))]
    [XmlInclude(typeof(Info_10_049_FHDT_2013))]
    [XmlInclude(typeof(Info_10_049_LPH_2013))]
    [XmlInclude(typeof(Info_10_049_PHW_2013))]
    [XmlInclude(typeof(Info_10_049_PHH_2013))]
    [XmlInclude(typeof(InfoItem_10_049_ULCL_An2013))]
    [XmlInclude(typeof(InfoItem_10_049_LLCL_An2013))]
    [XmlInclude(typeof(Info_10_049_LPMT_2013))]
    [XmlInclude(typeof(Info_10_049_LPCD_2013))]
    [XmlInclude(typeof(InfoItem_10_049_LPPL_An2013))]
    [XmlInclude(typeof(Info_10_049_LPW_2013))]
    [XmlInclude(typeof(Info_10_049_LPST_2013))]
    [XmlInclude(typeof(Info_10_049_LPMC_2013))]
    [XmlInclude(typeof(Info_10_049_LPCT_2013))]
    [XmlInclude(typeof(Info_10_049_LCLD_2013))]
    [XmlInclude(typeof(Info_10_049_LPDT_2013))]
    [XmlInclude(typeof(Info_10_049_LPAT_2013))]
    public class Field_10_049_CID_An2013 : TaggedField
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; this one leaves the description,
        /// mnemonic, condition code and structure unset.
        /// </summary>
        public Field_10_049_CID_An2013()
        {
        }

        /// <summary>
        /// Builds this field from a generic tagged field: the base constructor takes over the
        /// subfields, and then this field's metadata is set and the items are refined.
        /// </summary>
        public Field_10_049_CID_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Cheiloscopic Image Description";
            Mnemonic = "CID";
            CondCode = eCondition.Unknown;
            Structure = eFieldStructure.MutipleInformationItems;
            // This must come after the base call, because it works on the SubFields that the base
            // constructor set up.
            RefineInfoItems();
        }

        /// <summary>
        /// Guards every index-based lookup in the tests. Zero subfields, two subfields, or one
        /// subfield with 17 or 19 items all give false.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                return SubFields.Count == 1 && SubFields.ToList().All(sf => sf.InformationItems.Count == 18);
            }
        }

        #region Override       

        /// <summary>
        /// The base checks and the item-count check always run and record their results. The deeper
        /// checks below run only on a properly shaped field.
        /// </summary>
        public override void Test()
        {
            base.Test();

            //All present?
            TraditionalCts.SubFieldLevelTester.InfoItemCountOptionalAllSubfields(this, 18);

            // Returning early keeps the lookups at indexes 0 to 17 from running against positions
            // that are not there.
            if (!ProperShape)
                return;

            TestInfoItems();

            // Results are appended in this call order, which is not the order in which the test
            // methods are declared.
            Results.Add(TestConditionalLpctUlclLlcl());
            Results.Add(TestConditionalLpplLppt());
            Results.Add(TestConditionalLpstLpsl());
            Results.Add(TestConditionalLpmtLpmc());
        }

        #endregion Override

        #region Tests

        /// <summary>
        /// ULCL at index 4 and LLCL at index 5 are each tested for containing "O", and the two
        /// tests are grouped into one condition. When that condition holds, LPCT at index 7 must be
        /// present.
        /// </summary>
        public Result TestConditionalLpctUlclLlcl()
        {
            var testName = TestNameFormat("Conditional-LPCT-ULCL-LLCL");
            var ii = SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 4);
            var ii2 = SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 5);
            var cond = new CondValueTest(new Contains("O"), ii, RecordType, FieldNumber, "ULCL", false);
            var cond2 = new CondValueTest(new Contains("O"), ii2, RecordType, FieldNumber, "LLCL", false);
            var condGrp = new ConditionGroup(new List<IConditional>(){ cond, cond2 });
            var cond3 = new CondInfoItemPresentByIdx(this, 0, 7, "LPCT", false);
            return ConditionalTests.TestIfThen(testName, condGrp, cond3);
        }

        /// <summary>
        /// When LPMC at index 12 equals "9", LPMT at index 13 must be present. This is an exact
        /// match, unlike the Contains tests in the other methods.
        /// </summary>
        public Result TestConditionalLpmtLpmc()
        {
            var testName = TestNameFormat("Conditional-LPMT-LPMC");
            var ii = SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 12);
            var cond = new CondValueTest(new Equals("9"), ii, RecordType, FieldNumber, "LPMC", false);
            var cond2 = new CondInfoItemPresentByIdx(this, 0, 13, "LPMT", false);
            return ConditionalTests.TestIfThen(testName, cond, cond2);
        }

        /// <summary>
        /// When LPPL at index 8 contains "99", LPPT at index 9 must be present. For example, a
        /// value of "0199" contains "99", so a missing LPPT would fail.
        /// </summary>
        public Result TestConditionalLpplLppt()
        {
            var testName = TestNameFormat("Conditional-LPPL-LPPT");
            var ii = SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 8);
            var cond = new CondValueTest(new Contains("99"), ii, RecordType, FieldNumber, "LPPL", false);
            var cond2 = new CondInfoItemPresentByIdx(this, 0, 9, "LPPT", false);
            return ConditionalTests.TestIfThen(testName, cond, cond2);
        }

        /// <summary>
        /// When LPSL at index 10 contains "1", LPST at index 11 must be present; this Contains is
        /// built with an extra true argument that the other tests do not pass.
        /// </summary>
        public Result TestConditionalLpstLpsl()
        {
            var testName = TestNameFormat("Conditional-LPST-LPSL");
            var ii = SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 10);
            var cond = new CondValueTest(new Contains("1", true), ii, RecordType, FieldNumber, "LPSL", false);
            var cond2 = new CondInfoItemPresentByIdx(this, 0, 11, "LPST", false);
            return ConditionalTests.TestIfThen(testName, cond, cond2);
        }

        #endregion Tests

        /// <summary>
        /// For each subfield, every item whose tag is present is swapped for a wrapper that fits
        /// its position, and positions without a present tag are left as they were. Most positions
        /// pair the existing item with an Info_ description. Positions 4, 5, 8 and 10 get dedicated
        /// item classes instead, and these are exactly the items that the conditional tests read
        /// their trigger values from.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (var sf in SubFields.ToList())
            {
                // Indexes 0 to 3 cover the LPW, LPH, PHW and PHH descriptions. Changing an index
                // here without changing the matching test index would make a conditional read the
                // wrong item.
                if (sf.InfoItemTagPresent(0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0],
                        new Info_10_049_LPW_2013());
                if (sf.InfoItemTagPresent(1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1],
                        new Info_10_049_LPH_2013());
                if (sf.InfoItemTagPresent(2))
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2],
                        new Info_10_049_PHW_2013());
                if (sf.InfoItemTagPresent(3))
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3],
                        new Info_10_049_PHH_2013());
                // ULCL and LLCL here are the two items whose "O" content decides whether LPCT at
                // index 7 is required.
                if (sf.InfoItemTagPresent(4))
                    sf.InformationItems[4] = new InfoItem_10_049_ULCL_An2013(sf.InformationItems[4]);
                if (sf.InfoItemTagPresent(5))
                    sf.InformationItems[5] = new InfoItem_10_049_LLCL_An2013(sf.InformationItems[5]);
                if (sf.InfoItemTagPresent(6))
                    sf.InformationItems[6] = new InformationItem(sf.InformationItems[6],
                        new Info_10_049_LCLD_2013());
                if (sf.InfoItemTagPresent(7))
                    sf.InformationItems[7] = new InformationItem(sf.InformationItems[7],
                        new Info_10_049_LPCT_2013());
                if (sf.InfoItemTagPresent(8))
                    sf.InformationItems[8] = new InfoItem_10_049_LPPL_An2013(sf.InformationItems[8]);
                // LPPT at index 9 is the item whose presence TestConditionalLpplLppt checks.
                if (sf.InfoItemTagPresent(9))
                    sf.InformationItems[9] =new InformationItem(sf.InformationItems[9],
                        new Info_10_049_LPPT_2013());
                if (sf.InfoItemTagPresent(10))
                    sf.InformationItems[10] = new InfoItem_10_049_LPSL_An2013(sf.InformationItems[10]);
                if (sf.InfoItemTagPresent(11))
                    sf.InformationItems[11] = new InformationItem(sf.InformationItems[11],
                        new Info_10_049_LPST_2013());
                // LPMC at 12 and LPMT at 13 form the pair used by TestConditionalLpmtLpmc.
                if (sf.InfoItemTagPresent(12))
                    sf.InformationItems[12] = new InformationItem(sf.InformationItems[12],
                        new Info_10_049_LPMC_2013());
                if (sf.InfoItemTagPresent(13))
                    sf.InformationItems[13] = new InformationItem(sf.InformationItems[13],
                        new Info_10_049_LPMT_2013());
                // Indexes 14 to 17 take the FHDT, LPDT, LPAT and LPCD descriptions; no conditional
                // test here refers to them.
                if (sf.InfoItemTagPresent(14))
                    sf.InformationItems[14] = new InformationItem(sf.InformationItems[14],
                        new Info_10_049_FHDT_2013());
                if (sf.InfoItemTagPresent(15))
                    sf.InformationItems[15] =new InformationItem(sf.InformationItems[15],
                        new Info_10_049_LPDT_2013());
                if (sf.InfoItemTagPresent(16))
                    sf.InformationItems[16] = new InformationItem(sf.InformationItems[16],
                        new Info_10_049_LPAT_2013());
                if (sf.InfoItemTagPresent(17))
                    sf.InformationItems[17] = new InformationItem(sf.InformationItems[17],
                        new Info_10_049_LPCD_2013());
            }
        }
    }
}
