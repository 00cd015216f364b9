/*
 * Wraps a parsed tagged field as the RRC field, each of whose subfields holds two information
 * items. The copy constructor copies the base field, sets the description, mnemonic, structure and
 * condition code, and then swaps item 0 and item 1 of each subfield for wrappers that carry the
 * RIR and ROR value descriptions. ProperShape accepts the field only when it has at least one
 * subfield and every subfield has exactly two items. Test runs the base tests and the count checks
 * first, and runs the per-item tests only when the shape holds.
 */
using System.Xml.Serialization;
using System.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    //----------------------------------------------------------------------------
    //              Information Item  INFORMATION CLASS  NBITestObjectModel
    //----------------------------------------------------------------------------
    [XmlInclude(typeof(Info_09_363_RIR_2011))]
    [XmlInclude(typeof(Info_09_363_ROR_2011))]
    public class Field_09_363_RRC_An2011 :
        DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.TaggedField
    {
        #region Construction

        /// <summary>
        /// Parameterless constructor, as XmlSerializer requires. It sets no description and refines
        /// no items.
        /// </summary>
        public Field_09_363_RRC_An2011()
        {
        }

        public Field_09_363_RRC_An2011(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "EFS Relative Rotation of Corresponding Print";
            this.Mnemonic = "RRC";
            this.Structure = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            this.CondCode = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eCondition.Reserved;

            // Runs last, so the subfields copied by the base constructor already exist when their
            // items are wrapped.
            this.RefineInfoItems();
        }

        #endregion

        #region ProperShape Property

        public override bool ProperShape
        {
            get
            {
                // All() returns true on an empty list, so without this check a field with zero
                // subfields would pass.
                if (this.SubFields.Count < 1) return false;

                // Example: subfields with 2, 2 and 3 items give false because of the third
                // subfield.
                return this.SubFields.ToList().All(sf => sf.InformationItems.Count == 2);
            }
        }

        #endregion

        #region Tests

        public override void Test()
        {
            base.Test();
            base.Results.Add(AN_CTS.Classes.Traditional.TraditionalCts.FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));
            Classes.Traditional.TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);

            // TestInfoItems expects items at indexes 0 and 1, so it is skipped when the shape
            // check fails.
            if (!this.ProperShape) return;

            this.TestInfoItems();
        }

        #endregion

        #region RefineInfoItems

        private void RefineInfoItems()
        {
            // ToList iterates over a snapshot. The loop changes each subfield's item list, not
            // SubFields itself.
            foreach (SubField subField in this.SubFields.ToList())
            {
                // Index 0 gets the RIR description and index 1 gets the ROR one. A slot without a
                // tag keeps its unrefined item.
                if (subField.InfoItemTagPresent(0))
                {
                    subField.InformationItems[0] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[0], new Info_09_363_RIR_2011());
                }

                if (subField.InfoItemTagPresent(1))
                {
                    subField.InformationItems[1] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[1], new Info_09_363_ROR_2011());
                }
            }
        }

        #endregion
    }
}
