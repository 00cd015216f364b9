/*
 * Defines a tagged field that holds one subfield of 18 information items, and gives each position
 * its own value description. The copying constructor takes a generic tagged field, sets the
 * field's metadata, and then swaps the generic items for typed ones by position. Test runs the
 * base checks and an item-count check. It stops early unless the field has exactly one subfield
 * with 18 items. Otherwise it runs the item tests and four if-then rules, where a value at one
 * position in subfield 0 requires a later position to be present.
 */
#region Using directives.

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    #region Class Declaration
    /// <summary>
    /// Registers the types that XmlSerializer may meet behind base-class references in the item
    /// lists. They are the same 18 types that RefineInfoItems attaches, so any type added there
    /// must also be listed here or serialization of that item fails.
    /// </summary>
    [XmlInclude(typeof(Info_10_049_LPST_2013))]
    [XmlInclude(typeof(Info_10_049_LCLD_2013))]
    [XmlInclude(typeof(Info_10_049_LPCT_2013))]
    [XmlInclude(typeof(InfoItem_10_049_LPPL_An2013))]
    [XmlInclude(typeof(Info_10_049_LPAT_2013))]
    [XmlInclude(typeof(Info_10_049_LPW_2013))]
    [XmlInclude(typeof(Info_10_049_LPH_2013))]
    [XmlInclude(typeof(Info_10_049_PHW_2013))]
    [XmlInclude(typeof(Info_10_049_PHH_2013))]
    [XmlInclude(typeof(InfoItem_10_049_ULCL_An2013))]
    [XmlInclude(typeof(InfoItem_10_049_LLCL_An2013))]
    [XmlInclude(typeof(Info_10_049_LPCD_2013))]
    [XmlInclude(typeof(Info_10_049_LPPT_2013))]
    [XmlInclude(typeof(InfoItem_10_049_LPSL_An2013))]
    [XmlInclude(typeof(Info_10_049_LPMC_2013))]
    [XmlInclude(typeof(Info_10_049_LPMT_2013))]
    [XmlInclude(typeof(Info_10_049_FHDT_2013))]
    [XmlInclude(typeof(Info_10_049_LPDT_2013))]
    public class Field_10_049_CID_An2013 : TaggedField
    {
        #region Constructors
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. This one sets no metadata and
        /// does no refinement, so those values come only from the copying constructor.
        /// </summary>
        public Field_10_049_CID_An2013()
        {
        }

        public Field_10_049_CID_An2013(TaggedField baseField): base(baseField) 
        {
            // These four settings are made only on the copying path below, not in the
            // parameterless constructor.
            ContentDescription = "Cheiloscopic Image Description";
            Mnemonic = "CID";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.MutipleInformationItems;
            // Must run last, after base(baseField) has filled SubFields; before that there is
            // nothing to refine.
            RefineInfoItems();
        }
        #endregion

        #region Functions

        /// <summary>
        /// Holds only for exactly one subfield with exactly 18 items. For example, two subfields of
        /// 18 items each gives false, and so does a field with no subfields.
        /// </summary>
        public override bool ProperShape
        {
            get { return SubFields.Count == 1 && SubFields.All(sf => sf.InformationItems.Count == 18); }
        }

        /// <summary>
        /// Takes generic information items from the tagged field and parses them into more specific information items according to the structure
        /// of the field that was read in.
        /// </summary>
        private void RefineInfoItems()
        {
            // Visits every subfield even though ProperShape accepts only one, so items are still
            // typed when the shape check later fails.
            foreach (SubField sf in SubFields)
            {
                // A position is replaced only when InfoItemTagPresent reports it for this
                // subfield; otherwise the generic item stays as read. Most positions are wrapped
                // with the generic InformationItem plus a value description. Positions 4, 5, 8 and
                // 10 get dedicated InfoItem subclasses instead. Note that this index order differs
                // from the order of the XmlInclude list.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_10_049_LPW_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_10_049_LPH_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_10_049_PHW_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3], new Info_10_049_PHH_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
                    sf.InformationItems[4] = new InfoItem_10_049_ULCL_An2013(sf.InformationItems[4]);
                if (SubFieldUtilities.InfoItemTagPresent(sf, 5))
                    sf.InformationItems[5] = new InfoItem_10_049_LLCL_An2013(sf.InformationItems[5]);
                if (SubFieldUtilities.InfoItemTagPresent(sf, 6))
                    sf.InformationItems[6] = new InformationItem(sf.InformationItems[6], new Info_10_049_LCLD_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 7))
                    sf.InformationItems[7] = new InformationItem(sf.InformationItems[7], new Info_10_049_LPCT_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 8))
                    sf.InformationItems[8] = new InfoItem_10_049_LPPL_An2013(sf.InformationItems[8]);
                if (SubFieldUtilities.InfoItemTagPresent(sf, 9))
                    sf.InformationItems[9] = new InformationItem(sf.InformationItems[9], new Info_10_049_LPPT_2013());
                // Position 10 becomes the LPSL subclass, whose own Test adds a list-count check of
                // 1 to 3 values separated by '|'. It also adds a rule that the value 1 must stand
                // alone.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 10))
                    sf.InformationItems[10] = new InfoItem_10_049_LPSL_An2013(sf.InformationItems[10]);
                if (SubFieldUtilities.InfoItemTagPresent(sf, 11))
                    sf.InformationItems[11] = new InformationItem(sf.InformationItems[11], new Info_10_049_LPST_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 12))
                    sf.InformationItems[12] = new InformationItem(sf.InformationItems[12], new Info_10_049_LPMC_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 13))
                    sf.InformationItems[13] = new InformationItem(sf.InformationItems[13], new Info_10_049_LPMT_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 14))
                    sf.InformationItems[14] = new InformationItem(sf.InformationItems[14], new Info_10_049_FHDT_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 15))
                    sf.InformationItems[15] = new InformationItem(sf.InformationItems[15], new Info_10_049_LPDT_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 16))
                    sf.InformationItems[16] = new InformationItem(sf.InformationItems[16], new Info_10_049_LPAT_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 17))
                    sf.InformationItems[17] = new InformationItem(sf.InformationItems[17], new Info_10_049_LPCD_2013());
            }
        }

        /// <summary>
        /// The count check is made against 18 items in every subfield before the early return. This
        /// lets a malformed field still be reported while the index-based rules below are skipped.
        /// </summary>
        public override void Test()
        {
            base.Test();
            TraditionalCts.SubFieldLevelTester.InfoItemCountOptionalAllSubfields(this, 18);
            // The four rules read subfield 0 at fixed positions 4 to 13. Without this guard they
            // would run against a field of the wrong size.
            if (!ProperShape)
                return;

            TestInfoItems();

            // Each rule adds exactly one Result, in this fixed order, after the item-level tests.
            Results.Add(TestConditionalLpctUlclLlcl());
            Results.Add(TestConditionalLpplLppt());
            Results.Add(TestConditionalLpstLpsl());
            Results.Add(TestConditionalLpmtLpmc());
        }

        /// <summary>
        /// If-then rule: the condition is a ConditionGroup of two "O" checks, on position 4 (ULCL)
        /// and position 5 (LLCL). When that group is satisfied, position 7 (LPCT) must be present.
        /// </summary>
        public Result TestConditionalLpctUlclLlcl()
        {
            string testName = TestNameFormat("Conditional-LPCT-ULCL-LLCL");
            InformationItem ii4 = SubFieldUtilities.GetInformationItemAt(this, 0, 4);
            InformationItem ii5 = SubFieldUtilities.GetInformationItemAt(this, 0, 5);
            CondValueTest cond1 = new CondValueTest(new Contains("O"), ii4, RecordType, FieldNumber, "ULCL");
            CondValueTest cond2 = new CondValueTest(new Contains("O"), ii5, RecordType, FieldNumber, "LLCL");
            CondInfoItemPresentByIdx cond3 = new CondInfoItemPresentByIdx(this, 0, 7, "LPCT");
            // ConditionGroup combines cond1 and cond2 into the single "if" side, and cond3 alone
            // is the "then" side.
            return ConditionalTests.TestIfThen(testName, new ConditionGroup(new List<IConditional>() { cond1, cond2 }), cond3);
        }

        /// <summary>
        /// If-then rule: when position 8 contains "99", position 9 (LPPT) must be present.
        /// </summary>
        public Result TestConditionalLpplLppt()
        {
            string testName = TestNameFormat("Conditional-LPPL-LPPT");
            InformationItem ii8 = SubFieldUtilities.GetInformationItemAt(this, 0, 8);
            CondValueTest cond1 = new CondValueTest(new Contains("99"), ii8, RecordType, FieldNumber, "LLPL");
            CondInfoItemPresentByIdx cond2 = new CondInfoItemPresentByIdx(this, 0, 9, "LPPT");
            return ConditionalTests.TestIfThen(testName, cond1, cond2);
        }

        /// <summary>
        /// If-then rule: when position 10 (LPSL) satisfies Contains("1", true), position 11 (LPST)
        /// must be present.
        /// </summary>
        public Result TestConditionalLpstLpsl()
        {
            string testName = TestNameFormat("Conditional-LPST-LPSL");
            InformationItem ii10 = SubFieldUtilities.GetInformationItemAt(this, 0, 10);
            CondValueTest cond1 = new CondValueTest(new Contains("1", true), ii10, RecordType, FieldNumber, "LPSL");
            CondInfoItemPresentByIdx cond2 = new CondInfoItemPresentByIdx(this, 0, 11, "LPST");
            return ConditionalTests.TestIfThen(testName, cond1, cond2);
        }

        /// <summary>
        /// If-then rule: when position 12 equals "9", position 13 (LPMT) must be present. Equals is
        /// used here rather than Contains, so a value such as "19" would not trigger the rule.
        /// </summary>
        public Result TestConditionalLpmtLpmc()
        {
            string testName = TestNameFormat("Conditional-LPMT-LPMC");
            InformationItem ii12 = SubFieldUtilities.GetInformationItemAt(this, 0, 12);
            CondValueTest cond1 = new CondValueTest(new Equals("9"), ii12, RecordType, FieldNumber, "LLMC");
            CondInfoItemPresentByIdx cond2 = new CondInfoItemPresentByIdx(this, 0, 13, "LPMT");
            return ConditionalTests.TestIfThen(testName, cond1, cond2);
        }
        #endregion
    }
    #endregion
}
