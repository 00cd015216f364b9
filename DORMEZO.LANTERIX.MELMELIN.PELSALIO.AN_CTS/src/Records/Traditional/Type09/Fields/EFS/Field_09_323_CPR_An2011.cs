/*
 * Checks a mandatory field whose subfields each hold four information items, and binds each item
 * to a description object by its position. The copying constructor takes the generic TaggedField,
 * sets the field's metadata and then binds the items. Test binds the items again, runs the base
 * checks and records the count results. It runs the per-item tests only when ProperShape holds.
 * RefineInfoItems is virtual, so a subclass can pick other descriptions for the same positions.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Utilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    /// <summary>
    /// XmlInclude tells XmlSerializer about these description types, so it can handle them when
    /// they appear through a base-typed member.
    /// </summary>
    [XmlInclude(typeof(Info_09_323_PYC_2011))]
    [XmlInclude(typeof(Info_09_323_CPM_2011))]
    [XmlInclude(typeof(Info_09_323_CRU_2011))]
    [XmlInclude(typeof(Info_09_323_PXC_2011))]
    public class Field_09_323_CPR_An2011 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// Needed by XmlSerializer; it sets no metadata and binds no items, which is why Test binds
        /// them itself.
        /// </summary>
        public Field_09_323_CPR_An2011()
        {
        }

        public Field_09_323_CPR_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "EFS Center Point of Reference";
            Mnemonic = "CPR";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            // Runs after the base copy, so SubFields already holds the copied subfields when they
            // are bound.
            RefineInfoItems();
        }

        #endregion

        #region IValidation Members

        public override bool ProperShape
        {
            get
            {
                // Both bounds are inclusive: 1 and 99 subfields pass, while 0 or 100 fail.
                if (SubFields.Count < 1 || SubFields.Count > 99)
                    return false;
                foreach (SubField sf in SubFields)
                {
                    // Every subfield needs exactly four items; a single subfield with three or
                    // five makes the whole field improper.
                    if (sf.InformationItems.Count != 4)
                        return false;
                }
                return true;
            }
        }

        #endregion

        protected virtual void RefineInfoItems()
        {
            foreach (SubField sf in SubFields)
            {
                // Each slot is replaced only when the helper reports an item at that index, so
                // positions 0 to 3 get the CPM, PXC, PYC and CRU descriptions in that order.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_09_323_CPM_2011());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_09_323_PXC_2011());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_09_323_PYC_2011());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3], new Info_09_323_CRU_2011());
            }
        }

        #region ICheck Members

        public override void Test()
        {
            // Binding comes first so that an instance made by the parameterless constructor, or
            // one whose items changed after construction, is tested against the right
            // descriptions.
            RefineInfoItems();
            base.Test();
  
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 99));
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 4, new List<uint> { 4 }, 0);
            // Stopping here keeps TestInfoItems from running on subfields that do not have exactly
            // four items.
            if (!ProperShape)
                return;
            TestInfoItems();
        }

        #endregion
    }
}
