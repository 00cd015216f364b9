/*
 * Describes the ROI field of a Type-9 record and checks it. The copying constructor takes an
 * already parsed TaggedField and sets its description, mnemonic, structure and mandatory
 * condition. It then calls RefineInfoItems, which replaces the five positional information items
 * with wrappers that carry their typed descriptions. Test runs the base checks and the item-count
 * check, and it runs the per-item tests only when ProperShape holds.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    /// <summary>
    /// XmlInclude registers the item description types so that XmlSerializer can write and read
    /// instances whose runtime type differs from the declared one.
    /// </summary>
    [XmlInclude(typeof(Info_09_300_EWI_2011))]
    [XmlInclude(typeof(Info_09_300_EHI_2011))]
    [XmlInclude(typeof(Info_09_300_EHO_2011))]
    [XmlInclude(typeof(Info_09_300_EVO_2011))]
    [XmlInclude(typeof(InfoItem_09_300_ROP_An2011))]
    public  class Field_09_300_ROI_An2011 : TaggedField
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor; it leaves the field metadata unset
        /// and does no item mapping.
        /// </summary>
        public Field_09_300_ROI_An2011()
        {
        }

        public Field_09_300_ROI_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "EFS Region of Interest";
            Mnemonic = "ROI";
            Structure = eFieldStructure.MutipleInformationItems;
            CondCode = eCondition.Mandatory;

            // This is a virtual call, so on a Field_09_300_ROI_An2013 instance the override runs
            // here, before that class's own constructor body.
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // The shape is proper only for exactly one subfield holding exactly five items;
                // one subfield with 3 items, or two subfields, gives false.
                return SubFields.Count == 1
                    ? SubFields[0].InformationItems.Count == 5
                    : false;
            }
        }

        protected virtual void RefineInfoItems()
        {
            foreach (SubField subField in SubFields)
            {
                // Each position gets its own description. A position is wrapped only when
                // InfoItemTagPresent reports it for this subfield; otherwise the parsed item stays
                // as it is.
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0]
                        = new InformationItem(subField.InformationItems[0], new Info_09_300_EWI_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1]
                        = new InformationItem(subField.InformationItems[1], new Info_09_300_EHI_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                    subField.InformationItems[2]
                        = new InformationItem(subField.InformationItems[2], new Info_09_300_EHO_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 3))
                    subField.InformationItems[3]
                        = new InformationItem(subField.InformationItems[3], new Info_09_300_EVO_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 4))
                    subField.InformationItems[4]
                        = new InfoItem_09_300_ROP_An2011(subField.InformationItems[4]);
            }
        }

        public override void Test()
        {
            base.Test();
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(
                this,
                5, // mandatory item count
                new List<uint> { 3, 4, 5}, //allowed optional item counts, miminum of 3 required from ANSI/PELSALIO-MELMELIN
                0); // unlimited optional item count.

            // A subfield with 3 or 4 items is in the allowed list above but fails ProperShape, so
            // TestInfoItems does not run for it.
            if (!ProperShape)
                return;

            TestInfoItems();
        }
    }
}
