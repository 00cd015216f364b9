/*
 * Checks a Dental Study and Tooth Imprints field after it has been parsed. The constructor copies
 * a generic tagged field, marks it Mandatory and replaces the tagged items in each subfield with
 * typed items chosen by position. Test logs the subfield count and per-subfield item count first.
 * When the shape is proper, it also runs the item checks and a conditional check between positions
 * 0 and 1 of every subfield.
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
    /// The DSTI field contains textual information that describes a dental study and tooth imprints.  Consider the following sample DSTI field:
    /// 12.012:SDR##SDRR##SRC#2^SADT#^VK-SD-008304-2009-0004^20090301^^^2^66^8^32^32^^^20090301122218-0500^^^20090301122218-0500^2090301122218-0500
    /// </summary>
    [XmlInclude(typeof(InfoItem_12_012_SDR_An2013))]
    [XmlInclude(typeof(InfoItem_12_012_SDRR_An2013))]
    [XmlInclude(typeof(Info_12_012_SRC_2013))]
    [XmlInclude(typeof(Info_12_012_SADT_2013))]
    public class Field_12_012_DSTI_An2013 : TaggedField
    {
        #region Lambda-Functions

        /// <summary>
        /// Subfield has right amount of info items.
        /// </summary>
        static Func<SubField, bool> subFieldHasRightAmountOfInfoItems = sf => sf.InformationItems.Count == 4;

        #endregion

        /// <summary>
        /// A public parameterless constructor, as XmlSerializer requires. It sets nothing and
        /// refines no items.
        /// </summary>
        public Field_12_012_DSTI_An2013()
        {
        }

        /// <summary>
        /// Sets the field metadata, then refines the items that the base constructor copied from
        /// the parsed field.
        /// </summary>
        public Field_12_012_DSTI_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Dental Study and Tooth Imprints";
            base.Mnemonic = "DSTI";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        /// <summary>
        /// Requires at least one subfield and exactly 4 items in each. For example, one subfield
        /// with 4 items gives true, and none gives false.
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

            // Added before the shape check, so it is logged even when Test returns early.
            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));

            // Each subfield is checked against 4 items. The two lists use numbers 1 and 2, which
            // line up with indexes 0 and 1 in RefineInfoItems and AddTestConditionalSdrr.
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalWithSpecialOneInstanceRequired(this, 4, new List<uint>() { 1, 2 }, new List<uint>() { 1 });

            // Item and conditional checks index fixed positions in each subfield, so they are
            // skipped unless every subfield has exactly 4 items.
            if (!ProperShape)
            {
                return;
            }

            TestInfoItems();

            AddTestConditionalSdrr();
        }

        /// <summary>
        /// For each subfield, builds presence checks on its positions 0 and 1 and stores the
        /// combined result on that same subfield. subFieldCounter advances once per loop pass to
        /// keep the index aligned.
        /// </summary>
        protected void AddTestConditionalSdrr()
        {
            string baseLogPrefix = TestNameFormat("Conditional-SDR-SDRR");

            int subFieldCounter = 0;
            foreach (SubField sf in SubFields.ToList())
            {
                var conditionSdr = new CondInfoItemPresentByIdx(this, subFieldCounter, 0, "SDR", false);
                var ifSdrr = new CondInfoItemPresentByIdx(this, subFieldCounter, 1, "SDRR", false);

                Result result = ConditionalTests.TestIfThen(baseLogPrefix, ifSdrr, conditionSdr);
                sf.Results.Add(result);
                subFieldCounter++;
            }
        }

        /// <summary>
        /// Runs once, from the constructor. In each subfield, a tagged item at position 0 or 1
        /// becomes a dedicated item type, and one at position 2 or 3 becomes a generic tagged item
        /// paired with a description object. Untagged positions keep their copied items.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (var sf in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    sf.InformationItems[0] = new InfoItem_12_012_SDR_An2013(sf.InformationItems[0]);
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                {
                    sf.InformationItems[1] = new InfoItem_12_012_SDRR_An2013(sf.InformationItems[1]);
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                {
                    sf.InformationItems[2] = new Classes.Traditional.Tagged.InformationItem(sf.InformationItems[2], new Info_12_012_SRC_2013());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                {
                    sf.InformationItems[3] = new Classes.Traditional.Tagged.InformationItem(sf.InformationItems[3], new Info_12_012_SADT_2013());
                }
            }
        }
    }
}
