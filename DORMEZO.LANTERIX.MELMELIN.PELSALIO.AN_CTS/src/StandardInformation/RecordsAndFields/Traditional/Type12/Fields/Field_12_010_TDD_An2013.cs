/*
 * Checks a Tooth Data Detail field after it has been parsed. The constructor copies a generic
 * tagged field and sets its description, mnemonic, optional status and structure. RefineInfoItems
 * then swaps each tagged item in every subfield for a typed item chosen by its position. Test
 * first records the subfield-count and per-subfield item-count results. Only when ProperShape
 * holds does it go on to the per-item checks and the conditional check between positions 0 and 1
 * of each subfield.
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
    /// The Tooth Data Detail (TDD) field replaces the Tooth Data field
    /// as defined in the ANSI/PELSALIO-MELMELIN 1-2011 standard.
    /// This field conveys information about the circumstances under which
    /// a radiograph or other imagery was acquired.
    /// </summary>
    [XmlInclude(typeof(Info_12_010_TTET_2013))]
    [XmlInclude(typeof(Info_12_010_TID_2013))]
    [XmlInclude(typeof(InfoItem_12_010_TDR_An2013))]
    [XmlInclude(typeof(Info_12_010_TICC_2013))]
    [XmlInclude(typeof(Info_12_010_TADT_2013))]
    [XmlInclude(typeof(Info_12_010_TOET_2013))]
    [XmlInclude(typeof(Info_12_010_TARC_2013))]
    [XmlInclude(typeof(InfoItem_12_010_TDRR_An2013))]
    public class Field_12_010_TDD_An2013 : TaggedField
    {
        #region Lambda-Functions

        /// <summary>
        /// Subfield has right amount of info items.
        /// </summary>
        static Func<SubField, bool> subFieldHasRightAmountOfInfoItems = sf => sf.InformationItems.Count == 8;

        #endregion

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. This one leaves the description,
        /// mnemonic, condition and structure unset, and it refines no items.
        /// </summary>
        public Field_12_010_TDD_An2013()
        {
        }

        /// <summary>
        /// Builds the checked field from an already parsed tagged field. RefineInfoItems reads the
        /// SubFields that the base constructor copied, so it stays the last step here.
        /// </summary>
        public Field_12_010_TDD_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Tooth Data Detail";
            base.Mnemonic = "TDD";
            // This field is marked Optional, while the MDD and DSTI fields beside it are marked
            // Mandatory.
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        /// <summary>
        /// True only when there is at least one subfield and every subfield holds exactly 8 items.
        /// A single subfield with 7 or 9 items makes the whole field improper.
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

            // Records whether there is at least one subfield. This result is added even when the
            // shape check below fails.
            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));

            // Checks each subfield against 8 items. The lists use numbers from 1 to 8, while
            // RefineInfoItems indexes 0 to 7, so these lists count positions from 1.
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalWithSpecialOneInstanceRequired(this, 8, new List<uint>() { 1, 2, 4, 6, 7, 8 }, new List<uint>() {1});

            // Stops before any per-item or conditional check when the shape is wrong, because
            // those steps read items by fixed position in every subfield.
            if (!ProperShape)
            {
                return;
            }

            TestInfoItems();

            AddTestConditionalTdrr();
        }

        /// <summary>
        /// Adds one conditional result to each subfield, pairing the presence of the item at
        /// position 0 with the presence of the item at position 1. subFieldCounter tracks the loop,
        /// so each condition points at the subfield its result is stored on.
        /// </summary>
        protected void AddTestConditionalTdrr()
        {
            string baseLogPrefix = TestNameFormat("Conditional-TDR-TDRR");

            int subFieldCounter = 0;
            foreach (SubField sf in SubFields.ToList())
            {
                var conditionTdr = new CondInfoItemPresentByIdx(this, subFieldCounter, 0, "TDR", false);
                var ifTdrr = new CondInfoItemPresentByIdx(this, subFieldCounter, 1, "TDRR", false);

                Result result = ConditionalTests.TestIfThen(baseLogPrefix, ifTdrr, conditionTdr);
                sf.Results.Add(result);
                subFieldCounter++;
            }
        }

        /// <summary>
        /// Called once, from the constructor. A tagged item at position 0 or 1 gets its own item
        /// class, and one at positions 2 to 7 gets a generic tagged item paired with a description
        /// object. A position whose tag is absent keeps the item from the base copy. For example, a
        /// subfield tagged only at 0 and 3 ends with typed items at 0 and 3 and untouched items
        /// elsewhere.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (var sf in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    sf.InformationItems[0] = new InfoItem_12_010_TDR_An2013(sf.InformationItems[0]);
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                {
                    sf.InformationItems[1] = new InfoItem_12_010_TDRR_An2013(sf.InformationItems[1]);
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                {
                    sf.InformationItems[2] = new Classes.Traditional.Tagged.InformationItem(sf.InformationItems[2], new Info_12_010_TID_2013());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                {
                    sf.InformationItems[3] = new Classes.Traditional.Tagged.InformationItem(sf.InformationItems[3], new Info_12_010_TOET_2013());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
                {
                    sf.InformationItems[4] = new Classes.Traditional.Tagged.InformationItem(sf.InformationItems[4], new Info_12_010_TARC_2013());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 5))
                {
                    sf.InformationItems[5] = new Classes.Traditional.Tagged.InformationItem(sf.InformationItems[5], new Info_12_010_TTET_2013());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 6))
                {
                    sf.InformationItems[6] = new Classes.Traditional.Tagged.InformationItem(sf.InformationItems[6], new Info_12_010_TICC_2013());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 7))
                {
                    sf.InformationItems[7] = new Classes.Traditional.Tagged.InformationItem(sf.InformationItems[7], new Info_12_010_TADT_2013());
                }
            }
        }
    }
}
