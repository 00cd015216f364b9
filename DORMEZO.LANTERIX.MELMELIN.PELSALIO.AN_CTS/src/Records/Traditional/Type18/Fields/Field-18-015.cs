/*
 * Wraps the five parsed items of a DNA profile data tagged field in value descriptors, with a 2013
 * subclass that differs only in item 1. The copy constructor sets the metadata and calls
 * RefineInfoItems, which wraps items 0, 2, 3 and 4 directly and item 1 through the virtual
 * RefineRes. C# dispatches that virtual call to the most derived override even during base
 * construction, so an An2013 instance receives the 2013 descriptor for item 1. Test runs the base
 * checks and an item-count check, then runs item-level checks only when the shape is right.
 */
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using TraditionalCts = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields
{
    /// <summary>
    /// XmlInclude lists the descriptor types that XmlSerializer may meet in place of a declared
    /// base type; the 2013 class lists its own set.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_015_DPC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_015_SUP_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_015_PTP_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_015_RES_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_015_PRF_2011))]
    public class Field_18_015_DPD_An2011 : TaggedField
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer; it leaves metadata unset and refines
        /// nothing.
        /// </summary>
        public Field_18_015_DPD_An2011() { }
        public Field_18_015_DPD_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "DNA Profile Data";
            Mnemonic = "DPD";
            CondCode = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations.eCondition.Mandatory;
            Structure = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations.eFieldStructure.MutipleInformationItems;
            RefineInfoItems();


        }

        public override bool ProperShape
        {
            // True only for exactly one subfield with exactly five items; a subfield with two or
            // four items fails here.
            get { return SubFields.Count == 1 && SubFields.All(sf => sf.InformationItems.Count == 5); }
        }
        protected void RefineInfoItems()
        {
            foreach (SubField sf in SubFields)
            {
                // The index-to-descriptor order is PTP, RES, PRF, SUP, DPC; each item is wrapped
                // only when the utility reports that index's tag present, so missing items keep
                // their parsed form.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_18_015_PTP_2011());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    RefineRes(sf);
                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_18_015_PRF_2011());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3], new Info_18_015_SUP_2011());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
                    sf.InformationItems[4] = new InformationItem(sf.InformationItems[4], new Info_18_015_DPC_2011());
            }
        }
        /// <summary>
        /// Hook for item 1's descriptor, the only one that changes between editions.
        /// </summary>
        protected virtual void RefineRes(SubField sf)
        {
            sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_18_015_RES_2011());
        }



        public override void Test()
        {
            base.Test();
            // Item-count problems go through the shared subfield tester, which runs whether or not
            // ProperShape holds.
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this,
                5, new List<uint> { 2, 4, 5 }, 0);

            // Per-item tests are skipped unless the shape is exact, so they only see a single
            // subfield with five items.
            if (ProperShape)
            {
                TestInfoItems();
            }
        }


    }

    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_015_RES_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_015_DPC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_015_SUP_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_015_PRF_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_015_PTP_2011))]
    public class Field_18_015_DPD_An2013 : Field_18_015_DPD_An2011
    {
        public Field_18_015_DPD_An2013() { }
        public Field_18_015_DPD_An2013(TaggedField baseField)
            : base(baseField)
        {
        }

        /// <summary>
        /// Builds the replacement item from the parsed one plus the 2013 RES descriptor; items 0
        /// and 2 to 4 keep the 2011 descriptors from the base.
        /// </summary>
        protected override void RefineRes(SubField sf)
        {
            sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_18_015_RES_2013());
        }
    }

}
