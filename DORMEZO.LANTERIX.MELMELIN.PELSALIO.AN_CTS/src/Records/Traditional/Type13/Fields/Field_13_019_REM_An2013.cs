/*
 * Wraps a tagged field as the Type-13 resolution method field, gives each of its eight information
 * items a typed description by position, and tests it. The copy constructor sets the field's
 * metadata and then calls RefineInfoItems, so the typed items exist before Test runs. Test runs
 * the base checks and an item-count check, then stops if ProperShape fails. Otherwise it runs the
 * per-item tests and adds if-then rules that tie the presence of six items to the value of the
 * first. Every check adds its outcome to the shared Results list.
 */
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type13;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type13.Fields
{
    /// <summary>
    /// These XmlInclude attributes let XmlSerializer recognise the derived Info types that
    /// RefineInfoItems places inside the information items when a field is serialized.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_13_019_SXA_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_13_019_KSL_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_13_019_KSU_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_13_019_MDR_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_13_019_SXB_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_13_019_SYA_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_13_019_SYB_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_13_019_COM_2013))]

    public class Field_13_019_REM_An2013:TaggedField
    {
        #region Constructors

        /// <summary>
        /// Sets none of the metadata below and does not refine the items, so a field built this way
        /// keeps whatever untyped items it is given.
        /// </summary>
        public Field_13_019_REM_An2013()
        { }

        /// <summary>
        /// The base copy runs first, so SubFields is already populated when RefineInfoItems walks
        /// it after the metadata is set.
        /// </summary>
        public Field_13_019_REM_An2013(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Resolution Method";
            Mnemonic = "REM";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;
            RefineInfoItems();
        }

        #endregion

        #region IRecordInformation Interface Implements

        /// <summary>
        /// Determines whether the field contains the minimal number of information items. This ensures that a field 
        /// that has the proper shape will not crash under runtime execution.
        /// </summary>
        public override bool ProperShape => SubFields.Count == 1 && SubFields.All(sf => sf.InformationItems.Count == 8);

        #endregion

        #region private logic

        /// <summary>
        /// Fixes the meaning of each position: 0 MDR, 1 KSL, 2 KSU, 3 SXA, 4 SYA, 5 SXB, 6 SYB, 7
        /// COM. This order differs from the order of the XmlInclude list.
        /// </summary>
        private void RefineInfoItems()
        {
            // Loops over every subfield, although ProperShape accepts only a field with exactly
            // one.
            foreach (SubField sf in SubFields)
            {
                // Each position is replaced only when its tag is present, so a missing position
                // keeps its original item and no index past the end is written.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_13_019_MDR_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_13_019_KSL_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_13_019_KSU_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3], new Info_13_019_SXA_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
                    sf.InformationItems[4] = new InformationItem(sf.InformationItems[4], new Info_13_019_SYA_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 5))
                    sf.InformationItems[5] = new InformationItem(sf.InformationItems[5], new Info_13_019_SXB_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 6))
                    sf.InformationItems[6] = new InformationItem(sf.InformationItems[6], new Info_13_019_SYB_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 7))
                    sf.InformationItems[7] = new InformationItem(sf.InformationItems[7], new Info_13_019_COM_2013());
            }
        }

        #endregion

        #region Test

        /// <summary>
        /// Test the field for non standard compliance via ETFS, conditions, char, magnitude, standard reference values, ect...Adds the results
        /// of each test ran in the field to Results.
        /// </summary>
        public override void Test()
        {
            base.Test();
            // Passes 8 as the expected count and the list 2 through 8, which covers seven of the
            // eight positions and leaves out 1. This check runs before the shape guard, so it is
            // recorded even for a malformed field.
            Results.Add(FieldLevelTester.InfoItemCountMandatoryAndOptional(this, 8, new List<uint> { 2, 3, 4, 5, 6, 7, 8 }));
            // Without this guard, the later tests would index positions that may not exist. For
            // example, a subfield with 7 items records only the base and count results.
            if (ProperShape == false) return;
            TestInfoItems();
            AddTestDependentInfoItemPresence();
        }

        /// <summary>
        /// Defines the test dependent conditional which findes the dependent item and tests on it to determine what the conditional for the 
        /// current item is.
        /// </summary>
        protected void AddTestDependentInfoItemPresence()
        {
            // These fresh instances only describe the items for the conditionals; they carry no
            // values from the field. COM gets no instance and takes part in neither rule.
            var mdr = new Info_13_019_MDR_2013();
            var ksl = new Info_13_019_KSL_2013();
            var ksu = new Info_13_019_KSU_2013();
            var sxa = new Info_13_019_SXA_2013();
            var sya = new Info_13_019_SYA_2013();
            var sxb = new Info_13_019_SXB_2013();
            var syb = new Info_13_019_SYB_2013();
            string testMdrRulerName = TestNameFormat($"Conditional-{mdr.Mnemonic}-Ruler");
            string testMdrNotRulerName = TestNameFormat($"Conditional-{mdr.Mnemonic}-NotRulerOrForm");
            // Reads subfield 0, item 0, the position that RefineInfoItems typed as MDR.
            InformationItem ii = SubFieldUtilities.GetInformationItemAt(this, 0, 0);
            // The first test compares the MDR value with "RULER". The second builds a membership
            // test over "RULER" and "FORM" with its flag set to true, and is reported under the
            // NotRulerOrForm test name.
            CondValueTest mdrIsRuler = new CondValueTest(new Equals("RULER"), ii, mdr);
            CondValueTest mdrNotRulerForm = new CondValueTest(new MemberOf(new List<string> { "RULER", "FORM" }, true), ii, mdr);
            // The first set of six conditions asks that KSL, KSU, SXA, SYA, SXB and SYB are
            // present.
            CondInfoItemsPresent ksl1 = new CondInfoItemsPresent(this, ksl);
            CondInfoItemsPresent ksu1 = new CondInfoItemsPresent(this, ksu);
            CondInfoItemsPresent sxa1 = new CondInfoItemsPresent(this, sxa);
            CondInfoItemsPresent sya1 = new CondInfoItemsPresent(this, sya);
            CondInfoItemsPresent sxb1 = new CondInfoItemsPresent(this, sxb);
            CondInfoItemsPresent syb1 = new CondInfoItemsPresent(this, syb);
            // The second set asks the same six items to be absent, through negatePresent.
            CondInfoItemsPresent ksl2 = new CondInfoItemsPresent(this, ksl, negatePresent: true);
            CondInfoItemsPresent ksu2 = new CondInfoItemsPresent(this, ksu, negatePresent: true);
            CondInfoItemsPresent sxa2 = new CondInfoItemsPresent(this, sxa, negatePresent: true);
            CondInfoItemsPresent sya2 = new CondInfoItemsPresent(this, sya, negatePresent: true);
            CondInfoItemsPresent sxb2 = new CondInfoItemsPresent(this, sxb, negatePresent: true);
            CondInfoItemsPresent syb2 = new CondInfoItemsPresent(this, syb, negatePresent: true);
            // Each group bundles one set of six conditions with its second argument set to true.
            // ruler1 holds the presence set and nonRuler1 the absence set.
            ConditionGroup ruler1 = new ConditionGroup(new List<IConditional> { ksl1, ksu1, sxa1, sya1, sxb1, syb1 }, true);
            ConditionGroup nonRuler1 = new ConditionGroup(new List<IConditional> { ksl2, ksu2, sxa2, sya2, sxb2, syb2 }, true);
            // Each TestIfThen pairs an MDR value test with one group and appends a result under
            // its own formatted name: first the RULER rule, then the NotRulerOrForm rule.
            Results.Add(ConditionalTests.TestIfThen(testMdrRulerName, mdrIsRuler, ruler1));
            Results.Add(ConditionalTests.TestIfThen(testMdrNotRulerName, mdrNotRulerForm, nonRuler1));
        }

        #endregion

    }
}
