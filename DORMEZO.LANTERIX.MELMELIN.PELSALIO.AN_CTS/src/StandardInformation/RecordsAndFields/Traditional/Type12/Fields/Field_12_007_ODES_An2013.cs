/*
 * Models the optional ODES tagged field as a single subfield that holds five information items.
 * The constructor that takes a parsed field sets the field's metadata. It then gives each tagged
 * item a value description chosen by the item's position, so later checks know how to judge each
 * value. Test runs the base checks and an item-count check, and stops unless ProperShape holds.
 * Only then do the per-item tests and the OSNC-to-OSVT conditional run, because both read items at
 * fixed indexes.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12;

using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

#endregion Using Directives

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type12.Fields
{
    /// <seealso cref="TaggedField" />
    /// <seealso cref="Field_12_007_ODES_An2013" />
    /// <seealso cref="Field_12_008_TDES_An2013" />
    /// <seealso cref="Field_12_009_HDD_An2013" />



    [XmlInclude(typeof(Info_12_007_OMPN_2013))]
    [XmlInclude(typeof(Info_12_007_ORDG_2013))]
    [XmlInclude(typeof(Info_12_007_OSNC_2013))]
    [XmlInclude(typeof(Info_12_007_OSVT_2013))]
    [XmlInclude(typeof(Info_12_007_OTPC_2013))]
    public class Field_12_007_ODES_An2013
        : TaggedField
    {

        #region Constructors

        /// <summary>
        /// Sets no metadata and does not run RefineInfoItems. XmlSerializer needs a public
        /// parameterless constructor to rebuild the object, and the XmlInclude list above names the
        /// description types it may meet while doing so.
        /// </summary>
        public Field_12_007_ODES_An2013()
            : base() { return; }

        /// <summary>
        /// Field metadata and the item descriptions are set only through this path.
        /// </summary>
        public Field_12_007_ODES_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Original Dental Encoding System Information";
            Mnemonic = "ODES";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;

            // Must come after base(baseField) has run, since it reads and rewrites the SubFields
            // that constructor leaves in place.
            RefineInfoItems();
        }

        #endregion Constructors



        #region Public Properties

        public override bool ProperShape
        {
            get
            {
                // True only when there is exactly one subfield with five items. For example, one
                // subfield with four items gives false, and so do two subfields with five items
                // each.
                return (SubFields.Count.Equals(1)
                    && SubFields
                        .ToList()
                        .All((SubField sf) => sf.InformationItems.Count.Equals(5)))
                    ;
            }
        }

        #endregion Public Properties


        #region Public Methods

        public override void Test()
        {
            base.Test();

            // Passes five as the item count, along with the list {2, 5}. It runs before the shape
            // gate, so counts are still checked on a malformed field.
            SubFieldLevelTester
                .InfoItemCountMandatoryAndOptionalAllSubfields(this, 5, new List<uint>() { 2, 5 });

            // Stops on a malformed field, because the code below reads items by fixed position in
            // subfield 0.
            if (ProperShape == false)
                return;


            base.TestInfoItems();

            // Runs last, after the per-item tests, and adds one more entry to Results.
            AddTestConditionalOsvt();
        }

        #endregion Public Methods


        #region Protected Methods

        protected void AddTestConditionalOsvt()
        {
            // OSVT - Conditional on the (OSNC) = 'Other' or 'EDR'.

            string testName = this.TestNameFormat("Conditional-OSNC-OSVT");

            // Test calls this only after ProperShape holds, so position (0, 0) exists;
            // RefineInfoItems gives that slot the OSNC description.
            InformationItem twelF007Ss1OSNC = this.GetInformationItemAt<InformationItem>(0, 0);

            var condition =
                new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals.CondVcValueMemberOf
                    (twelF007Ss1OSNC,
                     new List<string>() { "Other", "EDR" });

            // The then-part requires item index 1 of subfield 0, the slot that RefineInfoItems
            // gives the OSVT description, to be present. The string 'OSVT' labels it.
            var then =
                new CondInfoItemPresentByIdx(this, 0, 1, "OSVT");

            Result result =
                ConditionalTests.TestIfThen(testName, condition, then);

            // Appends the combined if/then outcome to this field's Results, next to the entries
            // from base.Test.
            Results.Add(result);
        }

        #endregion Protected Methods


        #region Private Methods

        /// <summary>
        /// Walks every subfield. For each position from 0 to 4 whose tag is present, it replaces
        /// the item with a new InformationItem built from the old item plus the matching
        /// description: 0 OSNC, 1 OSVT, 2 OTPC, 3 ORDG, 4 OMPN. A position without a tag keeps its
        /// original item. The indexes used in AddTestConditionalOsvt depend on this mapping.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (SubField subField in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0] =
                        new InformationItem
                        (subField.InformationItems[0],
                         new Info_12_007_OSNC_2013());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1] =
                        new InformationItem
                        (subField.InformationItems[1],
                         new Info_12_007_OSVT_2013());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                    subField.InformationItems[2] =
                        new InformationItem
                        (subField.InformationItems[2],
                         new Info_12_007_OTPC_2013());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 3))
                    subField.InformationItems[3] =
                        new InformationItem
                        (subField.InformationItems[3],
                         new Info_12_007_ORDG_2013());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 4))
                    subField.InformationItems[4] =
                        new InformationItem
                        (subField.InformationItems[4],
                         new Info_12_007_OMPN_2013());

                continue;
            }

            return;
        }

        #endregion Private Methods
    }
}
