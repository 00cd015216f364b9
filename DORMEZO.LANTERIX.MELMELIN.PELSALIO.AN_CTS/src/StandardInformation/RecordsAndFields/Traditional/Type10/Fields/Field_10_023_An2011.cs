/*
 * Turns a tagged field into the mandatory photo acquisition source field (mnemonic PAS), with
 * items PAC and VSD in its first subfield. Test attaches the item descriptions again, runs the
 * base and count checks, and stops on a bad shape. Otherwise it applies a cross-item rule and then
 * the per-item tests. That rule, InfoItemDependentVsd, reads both items and adds a warning when
 * VSD has content but PAC is not VENDOR.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields
{
    [System.Xml.Serialization.XmlInclude(typeof (Info_10_023_PAC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof (Info_10_023_VSD))]
    public class Field_10_023_An2011 : TaggedField
    {
        public Field_10_023_An2011()
        {
        }

        public Field_10_023_An2011(TaggedField baseField) : base((TraditionalField) baseField)
        {
            ContentDescription = "Photo Acquisition Source";
            Mnemonic = "PAS";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.MutipleInformationItems;

            // Expects at least one subfield, because RefineInfoItems reads SubFields[0] without
            // checking.
            RefineInfoItems();
        }

#region Shape Characteristics / Information Item Content

        public override bool ProperShape
        {
            get
            {
                // The shape rule expects two items, matching the count check in Test.
                return TraditionalCts.FieldLevelTester.ProperShapeInfoItems(this, 2);
            }
        }

        public override void Test()
        {
            RefineInfoItems();
            base.Test();

            #region Evaluate InfoItems
            // Are there a total of 2 II present?
            List<uint> listInfoItemOptional = new List<uint> {2};
            // The count check expects two items, and the list names item 2 as optional.
            Results.Add(TraditionalCts.FieldLevelTester.InfoItemCountMandatoryAndOptional(this, 2, listInfoItemOptional));
            if (ProperShape == false)
                return; // No point in continuing. Shape wasn't right.
            #endregion Evaluate InfoItems

            #region Evaluate InfoItems - Dependent Upon Other InfoItem value
            // The cross-item rule runs only on a well-shaped field, before the per-item tests.
            InfoItemDependentVsd();
            #endregion Evaluate InfoItems - Dependent Upon Other InfoItem value

            #region Test InfoItems
            TestInfoItems();
            #endregion Test InfoItems
        }

        /// <summary>
        /// Public, so it can also be called outside Test. It adds a result only when both a PAC
        /// item and a non-empty VSD item exist.
        /// </summary>
        public void InfoItemDependentVsd()
        {
            // Fetches the item at subfield 0, position 0 (PAC). A null PAC leaves nothing to
            // compare, so the method returns without a result.
            InformationItem ii0 = SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 0);
            if (ii0 == null)
                return;

            // Need to check to make sure the II is VENDOR if a VSD-INFOITEM COUNT > 0
            string iiValue = ii0.GetValueString(false);
            // The comparison is exact and case-sensitive, so a value of "Vendor" does not match.
            bool c1 = iiValue.Equals("VENDOR");

            // c2 is true when the VSD item at position 1 exists and is not empty.
            bool c2 = SubFieldUtilities.InformationItemIsNullOrEmpty(SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 1)) == false;

            // Only test this rule if VSD is present
            if (c2 == false)
                return;

            // The text is the same whatever the outcome; only the result status changes.
            string testResultText = string.Format("VSD Present, So PAC Equals 'VENDOR'");
            // Recorded at level L1 as Ok when PAC is VENDOR, otherwise as Warning. For example, a
            // VSD with content and a PAC of SCANNER gives Warning.
            Results.Add(new Result(eLevel.L1, "10.023-PAS-VSD-Dependent",
                                   c1 ? eResult.Ok : eResult.Warning,
                                   testResultText));
        }

#endregion Shape Characteristics / Information Item Content

#region Content Test Methods

        /// <summary>
        /// Virtual, so a derived version can attach different descriptions.
        /// </summary>
        protected virtual void RefineInfoItems()
        {
            // The PAC tag is checked through the subfield and the VSD tag through the field with
            // subfield index 0; both refer to this same first subfield.
            SubField sf0 = SubFields[0];

            // PAC
            if (SubFieldUtilities.InfoItemTagPresent(sf0, 0))
                sf0.InformationItems[0] = new InformationItem((IInformationItem) sf0.InformationItems[0],
                                                              new Info_10_023_PAC_2011());

            // VSD
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, 1))
                sf0.InformationItems[1] = new InformationItem((IInformationItem) sf0.InformationItems[1],
                                                              new Info_10_023_VSD());
        }

#endregion Content Test Methods
    }
}
