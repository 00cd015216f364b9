/*
 * Describes the mandatory field 9.322 (CDR), whose repeating subfields each carry four information
 * items, and attaches a value description to each present item. As with the DEL field, the copy
 * constructor sets the descriptive properties and refines the items, and Test runs the generic and
 * count checks before per-item checks that are skipped when ProperShape fails. Unlike DEL, Test
 * refines the items again before checking, so descriptors are reapplied to whatever items are
 * present at test time.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    /// <summary>
    /// Base class for EFS extended features -referred with CDR field number, 9.322
    /// </summary>
    [XmlInclude(typeof(Info_09_322_CIX_2011))]
    [XmlInclude(typeof(Info_09_322_DIX_2011))]
    [XmlInclude(typeof(Info_09_322_MNRC_2011))]
    [XmlInclude(typeof(Info_09_322_MXRC_2011))]
    public class Field_09_322_CDR_An2011 : TaggedField
    {
        /// <summary>
        /// Initializes a new instance of the Field_09_322_CDR_An2011 class
        /// </summary>
        public Field_09_322_CDR_An2011()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Field_09_322_CDR_An2011 class
        /// </summary>
        /// <param name="baseField">Original field object</param>
        public Field_09_322_CDR_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "EFS Core-Delta Ridge Counts";
            Mnemonic = "CDR";
            // Marked mandatory, whereas the DEL field is optional.
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        #region IField Members

        public override bool ProperShape
        {
            get
            {
                // Requires at least one subfield with exactly four items in each; for example, one
                // subfield of three items makes the field fail and suppresses the per-item checks.
                return (SubFields.Count >= 1) && SubFields.ToList().All(sf => sf.InformationItems.Count == 4);
            }
        }

        public override void Test()
        {
            // Reapplies the descriptors before testing, so items changed or added after
            // construction are checked with their value descriptions; each call builds a new item
            // again from the current one.
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1, null, null));
            // Passes a count of four, with item number 4 in the list and a final 0; the tester
            // decides how these apply.
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 4, new List<uint>
                                                                                           {
                                                                                               4
                                                                                           }, 0);
            if (!ProperShape) return;
            TestInfoItems();
        }

        #endregion

        /// <summary>
        /// Item numbers 3 to 6 map to indices 0 to 3, which get CIX, DIX, MNRC and MXRC in that
        /// order. Positions the helper reports absent keep their original item.
        /// </summary>
        protected virtual void RefineInfoItems()
        {
            foreach (SubField subField in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 3 - 3))
                    subField.InformationItems[3 - 3] = new InformationItem(subField.InformationItems[3 - 3], new Info_09_322_CIX_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 4 - 3))
                    subField.InformationItems[4 - 3] = new InformationItem(subField.InformationItems[4 - 3], new Info_09_322_DIX_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 5 - 3))
                    subField.InformationItems[5 - 3] = new InformationItem(subField.InformationItems[5 - 3], new Info_09_322_MNRC_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 6 - 3))
                    subField.InformationItems[6 - 3] = new InformationItem(subField.InformationItems[6 - 3], new Info_09_322_MXRC_2011());
            }
        }
    }
}
