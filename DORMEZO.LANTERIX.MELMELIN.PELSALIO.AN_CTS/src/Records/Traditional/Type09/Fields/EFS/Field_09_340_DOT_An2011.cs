/*
 * Checks a tagged field whose subfields each hold three information items. The constructor takes a
 * generic TaggedField, sets descriptive metadata, and then rewraps each subfield's items by
 * position with a specific Info_09_340 description. Test runs the base checks and the count checks
 * first. It calls TestInfoItems only when ProperShape confirms that every subfield has exactly
 * three items, so that the positional wrappers line up with the items.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    /// <summary>
    /// XmlInclude registers the three Info types with XmlSerializer, so it recognises them when
    /// they appear in place of their base type.
    /// </summary>
    [XmlInclude(typeof (Info_09_340_DOL_2011))]
    [XmlInclude(typeof (Info_09_340_DOX_2011))]
    [XmlInclude(typeof (Info_09_340_DOY_2011))]
    public class Field_09_340_DOT_An2011 : TaggedField
    {
        /// <summary>
        /// XmlSerializer uses this parameterless constructor; it sets no metadata and rewraps
        /// nothing.
        /// </summary>
        public Field_09_340_DOT_An2011() { }

        public Field_09_340_DOT_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "EFS DOTS";
            Mnemonic = "DOT";
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            CondCode = eCondition.Dependent;
            // This runs after the base constructor and the metadata assignments, so it works on
            // whatever SubFields the base left; with no subfields, nothing is rewrapped.
            RefineInfoItems();
        }

        #region Properties
        public override bool ProperShape
        {
            get
            {
                // Both bounds are inclusive. With two subfields holding 3 and 2 items, the second
                // one returns false; zero or 1000 subfields return false at once.
                if (SubFields.Count >= 1 && SubFields.Count <= 999)
                {
                    foreach (var aSample in SubFields)
                    {
                        if (aSample.InformationItems.Count != 3)
                        {
                            return false;
                        }
                    }
                    return true;
                }
                return false;
            }
        }
        #endregion

        #region Methods
        private void RefineInfoItems()
        {
            foreach (var aSample in SubFields)
            {
                // Index 0 gets DOX, 1 gets DOY and 2 gets DOL, so the order differs from the
                // attribute list above. An item is replaced only when InfoItemTagPresent is true
                // for its index; otherwise the generic item stays.
                if (SubFieldUtilities.InfoItemTagPresent(aSample, 0))
                {
                    aSample.InformationItems[0] = new InformationItem(aSample.InformationItems[0], new Info_09_340_DOX_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(aSample, 1))
                {
                    aSample.InformationItems[1] = new InformationItem(aSample.InformationItems[1], new Info_09_340_DOY_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(aSample, 2))
                {
                    aSample.InformationItems[2] = new InformationItem(aSample.InformationItems[2], new Info_09_340_DOL_2011());
                }
            }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 999));
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 3, new List<uint> { 3 }, 0);
            // The item checks rely on positions 0 to 2, so a misshapen field stops here after the
            // base and count checks.
            if (!ProperShape)
            {
                return;
            }
            TestInfoItems();
        }
        #endregion
    }
}
