/*
 * Wraps a Type-1 tagged field that holds a list of 1 to 99 subfields with three information items
 * in each. The constructor that takes a parsed field sets the field's metadata and then gives
 * every subfield's items their own descriptions. Test records a subfield count result, runs the
 * three-items-per-subfield check, and checks the items only when ProperShape holds.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using System;
using System.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type01.Fields
{
    /// <summary>
    /// Registers the three item description types so XmlSerializer can handle items that carry
    /// them.
    /// </summary>
    [XmlInclude(typeof(Info_01_016_APN_2011))]
    [XmlInclude(typeof(Info_01_016_APV_2011))]
    [XmlInclude(typeof(Info_01_016_APO_2011))]
    public class Field_01_016_An2011 : TaggedField
    {
        #region Constructors

        public Field_01_016_An2011()
        {
        }

        public Field_01_016_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Application Profile Specification";
            Mnemonic = "APS"; 
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            // Refinement runs after the metadata is set and walks every subfield that is present
            // when the field is built.
            RefineInfoItems();
        }

        #endregion

        public override bool ProperShape
        {
            get
            {
                // A count outside 1 to 99 fails at once, so an empty field is never well formed.
                if (SubFields.Count < 1 || SubFields.Count > 99)
                    return false;
                // Every subfield must have exactly three items; for example, subfields with 3 and
                // 2 items give false.
                return SubFields.All(sf => sf.InformationItems.Count == 3);
            }
        }

        /// <summary>
        /// Let SubField 1.016:m, InfoItem 000 be Info_01_016_APO.
        /// Let SubField 1.016:m, InfoItem 001 be Info_01_016_APN.
        /// Let SubField 1.016:m, InfoItem 002 be Info_01_016_APV.
        /// </summary>
        private void RefineInfoItems()
        {
            // Each subfield gets the same mapping: item 0 APO, item 1 APN, item 2 APV.
            foreach (SubField sf in SubFields)
            {
                // A description is attached only where InfoItemTagPresent reports that item, so a
                // subfield with fewer items keeps its later slots as they are.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], 
                                                                 new Info_01_016_APO_2011());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], 
                                                                 new Info_01_016_APN_2011());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], 
                                                                 new Info_01_016_APV_2011());
            }
        }

        public override void Test()
        {
            base.Test();
            // The bounds 1 and 99 match those in ProperShape.
            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 99));
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 3);
            // Item tests are skipped when the shape is wrong, because they index the three items
            // of each subfield.
            if (!ProperShape)
                return;
            TestInfoItems();
        }
    }
}
