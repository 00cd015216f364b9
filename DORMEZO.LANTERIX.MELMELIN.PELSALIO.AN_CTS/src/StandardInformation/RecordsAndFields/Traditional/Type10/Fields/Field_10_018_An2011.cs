/*
 * Turns a tagged field into the mandatory distortion field (mnemonic DIST), which holds three
 * information items in its first subfield. Descriptions for the three positions are attached at
 * construction and again at the start of Test. Test then runs the base checks, an all-mandatory
 * count check and the shape check. Per-item tests follow only if the shape is right.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields
{
    /// <summary>
    /// These includes cover the three description types that RefineInfoItems attaches, so XML
    /// serialization can handle them.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof (Info_10_018_DSC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof (Info_10_018_IDM_2011))]
    [System.Xml.Serialization.XmlInclude(typeof (Info_10_018_IDK_2011))]
    public class Field_10_018_An2011 : TaggedField
    {
        public Field_10_018_An2011()
        {
        }

        public Field_10_018_An2011(TaggedField baseField) : base((TraditionalField) baseField)
        {
            ContentDescription = "Distortion";
            Mnemonic = "DIST";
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
                // The shape rule expects three items, matching the count check in Test.
                return TraditionalCts.FieldLevelTester.ProperShapeInfoItems(this, 3);
            }
        }

        public override void Test()
        {
            // Descriptions are attached again so that items changed after construction are tested
            // with them.
            RefineInfoItems();
            base.Test();

            #region Evaluate InfoItems
            // Are there a total of 3 II present?
            Results.Add(TraditionalCts.FieldLevelTester.InfoItemCountAllMandatory(this, 3));
            // The count result is already in Results before this early return, so a wrong shape
            // still leaves it recorded.
            if (ProperShape == false)
                return; // No point in continuing. Shape wasn't right.
            #endregion Evaluate InfoItems

            #region Test InfoItems
            TestInfoItems();
            #endregion Test InfoItems
        }

#endregion Shape Characteristics / Information Item Content

#region Content Test Methods

        /// <summary>
        /// Positions run IDK, IDM, DSC, which differs from the order of the XmlInclude list. The
        /// position decides which description each item gets; the attribute order does not.
        /// </summary>
        private void RefineInfoItems()
        {
            // Every item is wrapped only when its tag is present, so an absent item keeps its
            // original type.
            SubField sf0 = SubFields[0];

            // IDK
            if (SubFieldUtilities.InfoItemTagPresent(sf0, 0))
                sf0.InformationItems[0] = new InformationItem((IInformationItem) sf0.InformationItems[0],
                                                              new Info_10_018_IDK_2011());

            // IDM
            if (SubFieldUtilities.InfoItemTagPresent(sf0, 1))
                sf0.InformationItems[1] = new InformationItem((IInformationItem) sf0.InformationItems[1],
                                                              new Info_10_018_IDM_2011());

            // DSC
            if (SubFieldUtilities.InfoItemTagPresent(sf0, 2))
                sf0.InformationItems[2] = new InformationItem((IInformationItem) sf0.InformationItems[2],
                                                              new Info_10_018_DSC_2011());
        }

#endregion Content Test Methods
    }
}
