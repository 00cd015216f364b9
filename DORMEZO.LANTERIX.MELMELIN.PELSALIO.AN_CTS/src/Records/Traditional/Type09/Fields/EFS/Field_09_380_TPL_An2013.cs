/*
 * Checks an optional field whose subfields each hold six mandatory information items. The copying
 * constructor sets the metadata and binds each item to a description object by position.
 * ProperShape allows 1 to 999 subfields of exactly six items each. Test runs the base checks,
 * records the count-range result and runs the six-item check. It runs the per-item tests only when
 * the shape holds. RefineInfoItems is private and only the constructor calls it, so Test never
 * binds items itself.
 */
using System;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Utilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    [XmlInclude(typeof(Info_09_380_TLT_2013))]
    [XmlInclude(typeof(Info_09_380_TXB_2013))]
    [XmlInclude(typeof(Info_09_380_TLC_2013))]
    [XmlInclude(typeof(Info_09_380_TXA_2013))]
    [XmlInclude(typeof(Info_09_380_TYA_2013))]
    [XmlInclude(typeof(Info_09_380_TYB_2013))]
    public class Field_09_380_TPL_An2013 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// Needed by XmlSerializer; an instance built here has no metadata and no bound items.
        /// </summary>
        public Field_09_380_TPL_An2013()
        {
        }

        public Field_09_380_TPL_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "EFS Temporary Lines";
            Mnemonic = "TPL";
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            CondCode = eCondition.Optional;

            // Runs after the base copy, so the copied subfields are present to be bound.
            RefineInfoItems();
        }

        #endregion

        #region IValidation Members

        public override bool ProperShape
        {
            get
            {
                // Both bounds are inclusive, so 999 subfields pass and 1000 fail.
                if (SubFields.Count < 1 || SubFields.Count > 999)
                    return false;

                foreach (SubField sf in SubFields)
                {
                    // All six items are required, which matches the mandatory-only count check in
                    // Test.
                    if (sf.InformationItems.Count != 6)
                        return false;
                }
                return true;
            }
        }

        #endregion

        /// <summary>
        /// Positions 0 to 5 get the TXA, TYA, TXB, TYB, TLC and TLT descriptions. Reordering these
        /// lines would test each item against the wrong description.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (SubField sf in SubFields)
            {
                // Each slot is replaced only when the helper reports an item at that index.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_09_380_TXA_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_09_380_TYA_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_09_380_TXB_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3], new Info_09_380_TYB_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
                    sf.InformationItems[4] = new InformationItem(sf.InformationItems[4], new Info_09_380_TLC_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 5))
                    sf.InformationItems[5] = new InformationItem(sf.InformationItems[5], new Info_09_380_TLT_2013());
            }
        }

        #region ICheck Members

        public override void Test()
        {
            // Base checks run first, and the field's own count results are then added to the same
            // Results.
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 999));
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 6);
            // Stopping here keeps TestInfoItems from running on subfields that lack exactly six
            // items.
            if (!ProperShape)
                return;
            TestInfoItems();
        }

        #endregion
    }
}
