/*
 * Models the optional TDES tagged field, which carries one subfield of five information items and
 * mirrors the ODES field with T-prefixed item descriptions. Building the field from a parsed
 * TaggedField sets its metadata and then gives each tagged position its own value description.
 * Test records the base checks and the item-count check first. If ProperShape fails, it returns,
 * and the per-item tests and the TSNC-to-TSVT conditional are skipped, since both address items by
 * fixed index.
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
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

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


    [XmlInclude(typeof(Info_12_008_TMPN_2013))]
    [XmlInclude(typeof(Info_12_008_TRDG_2013))]
    [XmlInclude(typeof(Info_12_008_TSNC_2013))]
    [XmlInclude(typeof(Info_12_008_TSVT_2013))]
    [XmlInclude(typeof(Info_12_008_TTPC_2013))]
    public class Field_12_008_TDES_An2013
        : TaggedField
    {

        #region Constructors

        /// <summary>
        /// Needed by XmlSerializer, which requires a public parameterless constructor. It leaves
        /// the metadata unset and the items unrefined, and the XmlInclude attributes list the
        /// derived description types the serializer must know.
        /// </summary>
        public Field_12_008_TDES_An2013()
            : base() { return; }

        public Field_12_008_TDES_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Transmittal Dental Encoding System Information";
            Mnemonic = "TDES";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;

            // Runs after base(baseField), working on the SubFields present once that constructor
            // finishes.
            RefineInfoItems();
        }

        #endregion Constructors



        #region Public Properties

        public override bool ProperShape
        {
            get
            {
                // Holds only for exactly one subfield with exactly five items. For example, a
                // single subfield with six items fails, and so does an empty SubFields list.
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

            // Checks item counts against five, with {2, 5} passed as the second argument. It is
            // placed before the shape gate so a wrongly sized field still goes through this check.
            SubFieldLevelTester
                .InfoItemCountMandatoryAndOptionalAllSubfields(this, 5, new List<uint>() { 2, 5 });

            // The tests that follow index subfield 0 at positions 0 and 1, so they run only on a
            // properly shaped field.
            if (ProperShape == false)
                return;


            base.TestInfoItems();

            // The conditional is added after the per-item results.
            AddTestConditionalTsvt();
        }

        #endregion Public Methods


        #region Protected Methods

        protected void AddTestConditionalTsvt()
        {
            // TSVT - Conditional on the (TSNC) = 'Other' or 'EDR'.

            string testName = this.TestNameFormat("Conditional-TSNC-TSVT");

            // Reached from Test only after ProperShape holds, so position (0, 0), which
            // RefineInfoItems gives the TSNC description, is present.
            InformationItem twelF008Ss1TSNC = this.GetInformationItemAt<InformationItem>(0, 0);

            // The if-part is a MemberOf test over 'Other' and 'EDR', applied to the TSNC item.
            // Unlike ODES, which uses CondVcValueMemberOf, it also carries 12 and 8, matching the
            // numbering in this class's name, and the label 'TSNC'.
            var condition =
                new CondValueTest
                    (new MemberOf(new List<string>() { "Other", "EDR" }),
                     twelF008Ss1TSNC,
                     12, 8,
                     "TSNC");

            // The then-part requires a present item at subfield 0, index 1, which is the TSVT
            // slot.
            var then =
                new CondInfoItemPresentByIdx(this, 0, 1, "TSVT");

            Result result =
                ConditionalTests.TestIfThen(testName, condition, then);

            // One result is added for the whole if/then pair.
            Results.Add(result);
        }

        #endregion Protected Methods


        #region Private Methods

        /// <summary>
        /// Goes through every subfield. Each position from 0 to 4 that has its tag present is
        /// rewrapped as a new InformationItem pairing the old item with its description: 0 TSNC, 1
        /// TSVT, 2 TTPC, 3 TRDG, 4 TMPN. Positions lacking a tag keep the item as parsed.
        /// AddTestConditionalTsvt relies on TSNC sitting at 0 and TSVT at 1.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (SubField subField in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0] =
                        new InformationItem
                        (subField.InformationItems[0],
                         new Info_12_008_TSNC_2013());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1] =
                        new InformationItem
                        (subField.InformationItems[1],
                         new Info_12_008_TSVT_2013());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                    subField.InformationItems[2] =
                        new InformationItem
                        (subField.InformationItems[2],
                         new Info_12_008_TTPC_2013());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 3))
                    subField.InformationItems[3] =
                        new InformationItem
                        (subField.InformationItems[3],
                         new Info_12_008_TRDG_2013());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 4))
                    subField.InformationItems[4] =
                        new InformationItem
                        (subField.InformationItems[4],
                         new Info_12_008_TMPN_2013());

                continue;
            }

            return;
        }

        #endregion Private Methods
    }
}
