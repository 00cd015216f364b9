/*
 * Checks a mandatory field whose subfields each hold five information items. The copying
 * constructor sets the metadata and binds items 0 to 4 to their descriptions by position.
 * ProperShape allows 1 to 7992 subfields of exactly five items each. Test runs the base checks,
 * records the count-range result and runs the item-count check. It runs the per-item tests only
 * when the shape holds. Test does not call RefineInfoItems, so items are bound only when the
 * object is built through the copying constructor.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    [XmlInclude(typeof(Info_09_333_MRN_2011))]
    [XmlInclude(typeof(Info_09_333_MIR_2011))]
    [XmlInclude(typeof(Info_09_333_MIB_2011))]
    [XmlInclude(typeof(Info_09_333_MRS_2011))]
    [XmlInclude(typeof(Info_09_333_MIA_2011))]
    public class Field_09_333_MRC_An2011 : TaggedField
    {
        /// <summary>
        /// Needed by XmlSerializer; no metadata is set and no items are bound on this path.
        /// </summary>
        public Field_09_333_MRC_An2011() { }

        public Field_09_333_MRC_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "EFS Minutiae Ridge Counts";
            Mnemonic = "MRC";
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            CondCode = eCondition.Mandatory;

            // This is the only call to RefineInfoItems, so an instance made any other way keeps
            // its unbound items.
            RefineInfoItems();
        }

        #region IValidation Members

        public override bool ProperShape
        {
            get
            {
                // Both bounds are inclusive, so 7992 subfields pass and 7993 fail.
                if ((SubFields.Count < 1) || (SubFields.Count > 7992))
                    return false;
                foreach (SubField sf in SubFields)
                {
                    // Exactly five items are required here, so a subfield with four items fails
                    // ProperShape whatever the count check below records.
                    if (sf.InformationItems.Count != 5)
                        return false;
                }
                return true;
            }
        }

        #endregion

        /// <summary>
        /// Not virtual; the 2013 subclass inherits it unchanged. Each slot is replaced only when
        /// the helper reports an item at that index.
        /// </summary>
        protected void RefineInfoItems()
        {
            foreach (SubField sf in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_09_333_MIA_2011());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_09_333_MIB_2011());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_09_333_MIR_2011());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3], new Info_09_333_MRN_2011());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
                    sf.InformationItems[4] = new InformationItem(sf.InformationItems[4], new Info_09_333_MRS_2011());
            }
        }

        #region ICheck Members

        public override void Test()
        {
            // Base checks run first, and then this field's count checks add to the same Results.
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 7992));
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 5, new List<uint> { 4, 5 }, 0);
            // Keeps TestInfoItems from seeing subfields that do not have exactly five items.
            if (!ProperShape)
                return;
            TestInfoItems();
        }

        #endregion
    }
}
