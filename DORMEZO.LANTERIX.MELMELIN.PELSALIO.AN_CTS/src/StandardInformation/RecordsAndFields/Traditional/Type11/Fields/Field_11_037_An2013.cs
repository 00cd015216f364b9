/*
 * Wraps a tagged field as the vocal segment speaker characteristics field, with subfields that
 * repeat sets of sixteen information items. The constructor copies a base field, sets its
 * descriptive metadata and then attaches a value descriptor to each item by position through
 * RefineInfoItems. Test checks the subfield count and the item counts first, and runs the
 * item-level tests only when ProperShape holds. The XmlInclude list names the descriptor types
 * that can end up inside the items.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.Fields
{
    /// <summary>
    /// These attributes register the sixteen descriptor types with XmlSerializer, so an item
    /// holding one of them can be written and read through a base-typed member; a descriptor type
    /// added in RefineInfoItems needs a matching entry here.
    /// </summary>
    [XmlInclude(typeof(Info_11_037_SCR_2013))]
    [XmlInclude(typeof(Info_11_037_SIL_2013))]
    [XmlInclude(typeof(Info_11_037_VES_2013))]
    [XmlInclude(typeof(Info_11_037_COM_2013))]
    [XmlInclude(typeof(Info_11_037_VSC_2013))]
    [XmlInclude(typeof(Info_11_037_RAI_2013))]
    [XmlInclude(typeof(Info_11_037_SPL_2013))]
    [XmlInclude(typeof(Info_11_037_T2C_2013))]
    [XmlInclude(typeof(Info_11_037_IMP_2013))]
    [XmlInclude(typeof(Info_11_037_DSL_2013))]
    [XmlInclude(typeof(Info_11_037_LPS_2013))]
    [XmlInclude(typeof(Info_11_037_STY_2013))]
    [XmlInclude(typeof(Info_11_037_INT_2013))]
    [XmlInclude(typeof(Info_11_037_FDC_2013))]
    [XmlInclude(typeof(Info_11_037_HCM_2013))]
    [XmlInclude(typeof(Info_11_037_EMC_2013))]
    public class Field_11_037_An2013 : TaggedField
    {
        /// <summary>
        /// XmlSerializer needs this parameterless form; it sets no metadata and runs no refinement,
        /// so a field built this way keeps only what deserialization fills in.
        /// </summary>
        public Field_11_037_An2013() { }

        /// <summary>
        /// The base constructor must run first, because RefineInfoItems reads the SubFields it
        /// copies in; the refinement comes last so that it works on the fully populated field.
        /// </summary>
        public Field_11_037_An2013(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Vocal Segment Speaker Characteristics";
            Mnemonic = "SCC";
            CondCode = eCondition.Optional; Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }
        /// <summary>
        /// Holds only when there are between 1 and 600000 subfields inclusive and each one has
        /// exactly 16 items; for example, two subfields where one has 15 items gives false, and a
        /// field with no subfields gives false.
        /// </summary>
        public override bool ProperShape { get { return SubFields.Count >= 1 && SubFields.Count <= 600000 && SubFields.ToList().All(sf => sf.InformationItems.Count == 16); } }
        public override void Test()
        {
            base.Test();
            // The range result is recorded even when the shape is wrong, so a bad count is always
            // reported.
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 600000));
            // The expected count of 16 matches ProperShape; the list of item numbers and the
            // trailing 1 are the only arguments that differ from the sibling field.
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 16, new List<uint> { 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16 }, 1);

            // A malformed field stops here with just its count results, so the per-item tests only
            // ever see subfields of exactly sixteen items.
            if (!ProperShape) return;
            //This method must be called from the derived class (the most specific class)
            TestInfoItems();
        }
        /// <summary>
        /// Positions map to descriptors in a fixed order that is not alphabetical: position 0 gets
        /// SIL, 10 gets EMC and 14 gets SCR, so reordering these lines changes the meaning of each
        /// item.
        /// </summary>
        protected virtual void RefineInfoItems()
        {
            // Loops over a snapshot of the subfield collection, while the items inside each
            // subfield are replaced in place.
            foreach (SubField subField in SubFields.ToList())
            {
                // Each position is replaced only where the helper reports its tag; the new item is
                // built from the old one, and positions without a tag keep their original item.
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0)) subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_11_037_SIL_2013());                                
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1)) subField.InformationItems[1] = new InformationItem(subField.InformationItems[1], new Info_11_037_SPL_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 2)) subField.InformationItems[2] = new InformationItem(subField.InformationItems[2], new Info_11_037_T2C_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 3)) subField.InformationItems[3] = new InformationItem(subField.InformationItems[3], new Info_11_037_IMP_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 4)) subField.InformationItems[4] = new InformationItem(subField.InformationItems[4], new Info_11_037_DSL_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 5)) subField.InformationItems[5] = new InformationItem(subField.InformationItems[5], new Info_11_037_LPS_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 6)) subField.InformationItems[6] = new InformationItem(subField.InformationItems[6], new Info_11_037_STY_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 7)) subField.InformationItems[7] = new InformationItem(subField.InformationItems[7], new Info_11_037_INT_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 8)) subField.InformationItems[8] = new InformationItem(subField.InformationItems[8], new Info_11_037_FDC_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 9)) subField.InformationItems[9] = new InformationItem(subField.InformationItems[9], new Info_11_037_HCM_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 10)) subField.InformationItems[10] = new InformationItem(subField.InformationItems[10], new Info_11_037_EMC_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 11)) subField.InformationItems[11] = new InformationItem(subField.InformationItems[11], new Info_11_037_VES_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 12)) subField.InformationItems[12] = new InformationItem(subField.InformationItems[12], new Info_11_037_VSC_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 13)) subField.InformationItems[13] = new InformationItem(subField.InformationItems[13], new Info_11_037_RAI_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 14)) subField.InformationItems[14] = new InformationItem(subField.InformationItems[14], new Info_11_037_SCR_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 15)) subField.InformationItems[15] = new InformationItem(subField.InformationItems[15], new Info_11_037_COM_2013());
            }
        }
    }
}
