/*
 * Turns a generic tagged field into the mandatory face bounding-box field (mnemonic FIP), made of
 * several information items. The constructor copies the base field, sets its descriptive
 * properties and then swaps each of the five items in the first subfield for one carrying a
 * position-specific description. Test runs the base checks and records an item-count result. If
 * the shape is wrong it stops there; otherwise it tests each item. RefineInfoItems is virtual so
 * that a derived version can attach its own descriptions.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields
{
    /// <summary>
    /// These includes let XML serialization handle the description types that RefineInfoItems
    /// attaches to the items.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof (Info_10_014_LHC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof (Info_10_014_RHC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof (Info_10_014_TVC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof (Info_10_014_BVC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof (Info_10_014_BBC_2011))]
    public class Field_10_014_An2011 : TaggedField
    {
        public Field_10_014_An2011()
        {
        }

        public Field_10_014_An2011(TaggedField baseField) : base((TraditionalField) baseField)
        {
            ContentDescription = "Face Image Bounding Box Coordinates in Full Image";
            Mnemonic = "FIP";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.MutipleInformationItems;

            // Runs after the properties are set and expects at least one subfield, because it
            // reads SubFields[0] without checking.
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // Shape is judged by the shared tester against an expected count of five
                // information items.
                return TraditionalCts.FieldLevelTester.ProperShapeInfoItems(this, 5);
            }
        }

        public override void Test()
        {
            base.Test();

            #region Evaluate InfoItems
            // Are there a total of 5 II present?
            List<uint> listInfoItemOptional = new List<uint> {5};
            // The count check expects five items, and the list names item 5 as optional.
            Results.Add(TraditionalCts.FieldLevelTester.InfoItemCountMandatoryAndOptional(this, 5, listInfoItemOptional));
            // The count result is added before this check, so a badly shaped field still reports
            // it.
            if (ProperShape == false)
                return;  // No point in continuing. Shape wasn't right.
            #endregion Evaluate InfoItems

            // Per-item tests run only on a well-shaped field and use the descriptions attached by
            // RefineInfoItems.
            TestInfoItems();
        }

        protected virtual void RefineInfoItems()
        {
            // Positions 0 to 4 are each wrapped only if their tag is present, so a missing item
            // keeps its original type.
            SubField sf0 = SubFields[0];
            // LHC
            if (SubFieldUtilities.InfoItemTagPresent(sf0, 0))
                sf0.InformationItems[0] = new InformationItem((IInformationItem) sf0.InformationItems[0],
                                                              new Info_10_014_LHC_2011());

            // RHC
            if (SubFieldUtilities.InfoItemTagPresent(sf0, 1))
                sf0.InformationItems[1] = new InformationItem((IInformationItem) sf0.InformationItems[1],
                                                              new Info_10_014_RHC_2011());

            // TVC
            if (SubFieldUtilities.InfoItemTagPresent(sf0, 2))
                sf0.InformationItems[2] = new InformationItem((IInformationItem) sf0.InformationItems[2],
                                                              new Info_10_014_TVC_2011());

            // BVC
            if (SubFieldUtilities.InfoItemTagPresent(sf0, 3))
                sf0.InformationItems[3] = new InformationItem((IInformationItem) sf0.InformationItems[3],
                                                              new Info_10_014_BVC_2011());

            // BBC
            if (SubFieldUtilities.InfoItemTagPresent(sf0, 4))
                sf0.InformationItems[4] = new InformationItem((IInformationItem) sf0.InformationItems[4],
                                                              new Info_10_014_BBC_2011());
        }
    }
}
