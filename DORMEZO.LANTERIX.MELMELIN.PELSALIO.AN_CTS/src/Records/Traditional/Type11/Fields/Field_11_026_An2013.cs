/*
 * Wraps a generic tagged field as a list of repeating subfields, each meant to hold thirteen
 * information items, and checks it. The copy constructor sets the field's description, mnemonic,
 * condition and structure, then RefineInfoItems swaps each present item in every subfield for a
 * typed one. Some items get a description object attached, while others are rebuilt as dedicated
 * item classes. Test runs the base check and the count checks first, and stops unless ProperShape
 * holds, so the later code can index positions 2 and 3 without range checks. The dependent-value
 * check on the item at index 3 runs before the per-item tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using ConditionalTests = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ConditionalTests;
using Info_11_026_END = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11.InfoItems.InfoItem_11_026_END_An2013;
using Info_11_026_COM = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11.Info_11_026_COM_2013;
using Info_11_026_ORD = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11.InfoItems.InfoItem_11_026_ORD_An2013;
using Info_11_026_RET = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11.Info_11_026_RET_2013;
using Info_11_026_RST = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11.Info_11_026_RST_2013;
using Info_11_026_SID = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11.Info_11_026_SID_2013;
using Info_11_026_SRT = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11.InfoItems.InfoItem_11_026_SRT_An2013;
using Info_11_026_TCOM = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11.Info_11_026_TCOM_2013;
using Info_11_026_TET = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11.InfoItems.InfoItem_11_026_TET_An2013;
using Info_11_026_TDT = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11.InfoItems.InfoItem_11_026_TDT_An2013;
using Info_11_026_TMD = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11.Info_11_026_TMD_2013;
using Info_11_026_TRK = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11.Info_11_026_TRK_2013;
using Info_11_026_TST = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11.InfoItems.InfoItem_11_026_TST_An2013;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11.Fields
{
    /// <summary>
    ///     This class is intended to be the ONLY non-base class that is extended!
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof (Info_11_026_SID))]
    [System.Xml.Serialization.XmlInclude(typeof (Info_11_026_TRK))]
    [System.Xml.Serialization.XmlInclude(typeof (Info_11_026_RST))]
    [System.Xml.Serialization.XmlInclude(typeof (Info_11_026_RET))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_11_026_COM))]
    [System.Xml.Serialization.XmlInclude(typeof (Info_11_026_TMD))]
    [System.Xml.Serialization.XmlInclude(typeof (Info_11_026_TCOM))]
    public class Field_11_026_An2013 : TaggedField
    {
        #region Constructor, Destructor

        /// <summary>
        /// Parameterless constructor, which XmlSerializer needs to create instances; it sets no
        /// metadata and does not refine items, so such an instance gets its content from
        /// deserialization.
        /// </summary>
        public Field_11_026_An2013() { }

        /// <summary>
        /// The base constructor copies the generic field before any metadata or typed items are set
        /// here, so SubFields is already filled when RefineInfoItems runs at the end.
        /// </summary>
        public Field_11_026_An2013(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Vocal Content Diary";
            Mnemonic = "VCD";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            // RefineInfoItems is virtual and called from the constructor, so an override in a
            // derived class runs before that derived class's own constructor body has set
            // anything.
            RefineInfoItems();
        }

        #endregion Constructor, Destructor


        public override bool ProperShape
        {
            get
            {
                // Accepts 1 to 600000 subfields, with exactly 13 items in every one; for example,
                // two subfields holding 13 and 12 items fail, and an empty field fails on the
                // first comparison.
                return SubFields.Count >= 1 && SubFields.Count <= 600000 &&
                    SubFields.All(sf => sf.InformationItems.Count == 13);
            }
        }

        /// <summary>
        /// Items are replaced in place by index, so their order in each subfield is kept; an item
        /// whose tag check fails keeps its generic form, and the loop never adds or removes items.
        /// </summary>
        protected virtual void RefineInfoItems()
        {
            foreach (SubField subfield in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 0))
                    subfield.InformationItems[0] =
                        new InformationItem(subfield.InformationItems[0], new Info_11_026_SID());

                if (SubFieldUtilities.InfoItemTagPresent(subfield, 1))
                    subfield.InformationItems[1] =
                        new InformationItem(subfield.InformationItems[1], new Info_11_026_TRK());

                if (SubFieldUtilities.InfoItemTagPresent(subfield, 2))
                    subfield.InformationItems[2] =
                        new InformationItem(subfield.InformationItems[2], new Info_11_026_RST());

                if (SubFieldUtilities.InfoItemTagPresent(subfield, 3))
                    subfield.InformationItems[3] =
                        new InformationItem(subfield.InformationItems[3], new Info_11_026_RET());

                if (SubFieldUtilities.InfoItemTagPresent(subfield, 4))
                    subfield.InformationItems[4] =
                        new InformationItem(subfield.InformationItems[4], new Info_11_026_COM());

                // From index 5 through 10 the item is rebuilt as a dedicated item class built from
                // the existing item, instead of being paired with a description object.
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 5))
                    subfield.InformationItems[5] =
                        new Info_11_026_TDT(subfield.InformationItems[5]);

                if (SubFieldUtilities.InfoItemTagPresent(subfield, 6))
                    subfield.InformationItems[6] =
                        new Info_11_026_TST(subfield.InformationItems[6]);

                if (SubFieldUtilities.InfoItemTagPresent(subfield, 7))
                    subfield.InformationItems[7] =
                        new Info_11_026_TET(subfield.InformationItems[7]);

                if (SubFieldUtilities.InfoItemTagPresent(subfield, 8))
                    subfield.InformationItems[8] =
                        new Info_11_026_ORD(subfield.InformationItems[8]);

                if (SubFieldUtilities.InfoItemTagPresent(subfield, 9))
                    subfield.InformationItems[9] =
                        new Info_11_026_SRT(subfield.InformationItems[9]);

                if (SubFieldUtilities.InfoItemTagPresent(subfield, 10))
                    subfield.InformationItems[10] =
                        new Info_11_026_END(subfield.InformationItems[10]);

                // Indexes 11 and 12 go back to the description-object pattern used for indexes 0
                // to 4.
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 11))
                    subfield.InformationItems[11] =
                        new InformationItem(subfield.InformationItems[11], new Info_11_026_TMD());

                if (SubFieldUtilities.InfoItemTagPresent(subfield, 12))
                    subfield.InformationItems[12] =
                        new InformationItem(subfield.InformationItems[12], new Info_11_026_TCOM());
            }
        }

        public override void Test()
        {
            base.Test();
            // The subfield count result is stored on the field; the item-count call below is made
            // without adding a return value here.
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 600000));
            // The number list runs up to 13 against a count of 13, so its entries read as
            // one-based positions; positions 1, 3 and 4 are the ones left out of it.
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 13,
                new List<uint> {2, 5, 6, 7, 8, 9, 10, 11, 12, 13}, 0);
            // Returning here keeps the index-based code below from running on subfields with fewer
            // than 13 items.
            if (!ProperShape)
                return;
            AddTestDependent_RET_Value();
            TestInfoItems();
        }

        /// <summary>
        /// Adds one conditional result per subfield to the item at index 3, comparing it with the
        /// item at index 2 of the same subfield.
        /// </summary>
        protected virtual void AddTestDependent_RET_Value()
        {
            foreach (SubField subField in SubFields)
            {
                InformationItem comInItem = SubFieldUtilities.GetInformationItemAt(subField, 2);
                InformationItem retInItem = SubFieldUtilities.GetInformationItemAt(subField, 3);
                // ProperShape has already required 13 items, so a null here only skips that
                // subfield instead of stopping the whole run.
                if (retInItem == null)
                    // This should not happen.
                    continue;

                string testName = retInItem.TestNameFormat("Value-Dependent");
                // comInItem is not checked for null in this method and is passed on as it is.
                CondVcValueCompare vcRetTest = new CondVcValueCompare(retInItem, comInItem, 1, false, false, false);
                // The result goes on the item's own Results rather than the field's, so it is
                // reported with that item.
                retInItem.Results.Add(ConditionalTests.TestConditional(testName, vcRetTest));
            }
        }
    }
}
