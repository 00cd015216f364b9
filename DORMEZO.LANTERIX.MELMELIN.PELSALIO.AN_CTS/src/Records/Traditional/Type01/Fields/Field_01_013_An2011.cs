/*
 * Wraps a Type-1 tagged field that is expected to hold one subfield with two information items.
 * The constructor that takes a parsed field sets the field's metadata and then attaches specific
 * descriptions to each item. Test counts the items first and checks the items only when
 * ProperShape holds.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type01.Fields
{
    /// <summary>
    /// XmlInclude registers the two item description types with XmlSerializer so items that carry
    /// them can be written and read back.
    /// </summary>
    [XmlInclude(typeof(Info_01_013_DVN_2011))]
    [XmlInclude(typeof(Info_01_013_DNM_2011))]
    public class Field_01_013_An2011 : TaggedField
    {

        #region Constructors

        public Field_01_013_An2011()
        {
        }

        /// <summary>
        /// Only this constructor sets the metadata and refines the items; a field built with the
        /// parameterless constructor has neither.
        /// </summary>
        public Field_01_013_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Domain Name";
            Mnemonic = "DOM";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;
            RefineInfoItems();
        }

        #endregion

        public override bool ProperShape
        {
            // The field counts as well formed only when ProperShapeInfoItems accepts it with 2 as
            // the expected item count.
            get { return TraditionalCts.FieldLevelTester.ProperShapeInfoItems(this, 2); }
        }

        /// <summary>
        /// Let SubField 1.013:001, InfoItem 000 be an Info_01_013_DNM.
        /// Let SubField 1.013:001, InfoItem 001 be an Info_01_013_DVN.
        /// </summary>
        private void RefineInfoItems()
        {
            // Only the first subfield is refined, because this field is read as a single subfield.
            SubField sf001 = SubFields[0];

            // Each item is swapped for a copy with its own description, but only if
            // InfoItemTagPresent reports that item; an absent item is left unchanged.
            if(SubFieldUtilities.InfoItemTagPresent(sf001, 0))
                sf001.InformationItems[0] = new InformationItem(sf001.InformationItems[0], 
                                                                new Info_01_013_DNM_2011());
            if (SubFieldUtilities.InfoItemTagPresent(sf001, 1))
                sf001.InformationItems[1] = new InformationItem(sf001.InformationItems[1], 
                                                                new Info_01_013_DVN_2011());
        }

        public override void Test()
        {
            base.Test();
            // The list { 2 } is the set of allowed item counts passed with the required count of
            // 2.
            List<uint> informationItemCounts = new List<uint> { 2 };
            Results.Add(TraditionalCts.FieldLevelTester.InfoItemCountMandatoryAndOptional(this, 2, informationItemCounts));
            // The count result is always recorded, but per-item tests run only on a well-shaped
            // field.
            if (!ProperShape)
                return;
            TestInfoItems();
        }
    }
}
