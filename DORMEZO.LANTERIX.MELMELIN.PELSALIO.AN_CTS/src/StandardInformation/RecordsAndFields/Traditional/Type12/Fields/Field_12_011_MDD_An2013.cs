/*
 * Checks a Mouth Data Detail field after it has been parsed. The constructor copies a generic
 * tagged field, marks it Mandatory and lets RefineInfoItems give each tagged item a typed form by
 * position. Test records the count checks first and stops there if the shape is wrong. Otherwise
 * it runs the per-item checks and a conditional check linking positions 0 and 1 in each subfield.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type12.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type12.Fields
{
    /// <summary>
    /// The Mouth Data Detail (MDD) field replaces the Mouth Data field
    /// as defined in the ANSI/PELSALIO-MELMELIN 1-2011 standard.
    /// This field conveys information about the circumstances under which
    /// a radiograph or other imagery was acquired.
    /// </summary>
    [XmlInclude(typeof(Info_12_011_MADT_2013))]
    [XmlInclude(typeof(InfoItem_12_011_MDR_An2013))]
    [XmlInclude(typeof(InfoItem_12_011_MDRR_An2013))]
    [XmlInclude(typeof(Info_12_011_MARC_2013))]
    public class Field_12_011_MDD_An2013 : TaggedField
    {
        #region Lambda-Functions

        /// <summary>
        /// Subfield has right amount of info items.
        /// </summary>
        static Func<SubField, bool> subFieldHasRightAmountOfInfoItems = sf => sf.InformationItems.Count == 4;

        #endregion

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. This one sets no properties and
        /// refines no items.
        /// </summary>
        public Field_12_011_MDD_An2013()
        {
        }

        /// <summary>
        /// The base constructor copies the parsed field's SubFields before the body runs, and
        /// RefineInfoItems depends on that copy.
        /// </summary>
        public Field_12_011_MDD_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Mouth Data Detail";
            base.Mnemonic = "MDD";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        /// <summary>
        /// True only when there is at least one subfield and every subfield has exactly 4 items.
        /// For example, subfields with 4, 4 and 3 items give false.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                return SubFields.Count >= 1
                       && SubFields.ToList().All(subFieldHasRightAmountOfInfoItems);

            }
        }

        public override void Test()
        {
            base.Test();

            // Recorded before the shape check, so a field with no subfields still gets this
            // failure logged.
            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));

            // Expects 4 items per subfield. The lists use numbers from 1 to 4, while
            // RefineInfoItems indexes 0 to 3, so these lists count positions from 1.
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalWithSpecialOneInstanceRequired(this, 4, new List<uint>() { 1, 2, 4 }, new List<uint>() { 1 });

            // The steps below address items by fixed index in every subfield, so they run only on
            // a properly shaped field.
            if (!ProperShape)
            {
                return;
            }

            TestInfoItems();

            AddTestConditionalMdrr();
        }

        /// <summary>
        /// Produces one result per subfield and stores it on that subfield. The counter gives each
        /// condition the index of the subfield currently being visited, and the items checked are
        /// at positions 0 and 1.
        /// </summary>
        protected void AddTestConditionalMdrr()
        {
            string baseLogPrefix = TestNameFormat("Conditional-MDR-MDRR");

            int subFieldCounter = 0;
            foreach (SubField sf in SubFields.ToList())
            {
                var conditionMdr = new CondInfoItemPresentByIdx(this, subFieldCounter, 0, "MDR", false);
                var ifMdrr = new CondInfoItemPresentByIdx(this, subFieldCounter, 1, "MDRR", false);

                Result result = ConditionalTests.TestIfThen(baseLogPrefix, ifMdrr, conditionMdr);
                sf.Results.Add(result);
                subFieldCounter++;
            }
        }

        /// <summary>
        /// For each subfield, the item at each of the four positions is replaced only if its tag is
        /// present. Positions 0 and 1 get dedicated item classes. Positions 2 and 3 get a generic
        /// tagged item built with a description object. An absent tag leaves the copied item as it
        /// was.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (var sf in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    sf.InformationItems[0] = new InfoItem_12_011_MDR_An2013(sf.InformationItems[0]);
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                {
                    sf.InformationItems[1] = new InfoItem_12_011_MDRR_An2013(sf.InformationItems[1]);
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                {
                    sf.InformationItems[2] = new Classes.Traditional.Tagged.InformationItem(sf.InformationItems[2], new Info_12_011_MARC_2013());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                {
                    sf.InformationItems[3] = new Classes.Traditional.Tagged.InformationItem(sf.InformationItems[3], new Info_12_011_MADT_2013());
                }
            }
        }
    }
}
