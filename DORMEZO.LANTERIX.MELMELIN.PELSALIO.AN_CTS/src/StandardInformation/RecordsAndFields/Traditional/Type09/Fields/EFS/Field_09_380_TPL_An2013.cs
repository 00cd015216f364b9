/*
 * Turns a generic tagged field into the TPL field, each of whose subfields carries six information
 * items. The copy constructor sets the descriptive properties and then gives each present item
 * slot its value description in a fixed order. ProperShape and Test use the same limits: 1 to 999
 * subfields and exactly six items in every subfield. The per-item tests run only after the shape
 * check passes.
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
    [XmlInclude(typeof(Info_09_380_TXA_2013))]
    [XmlInclude(typeof(Info_09_380_TYB_2013))]
    [XmlInclude(typeof(Info_09_380_TLT_2013))]
    [XmlInclude(typeof(Info_09_380_TLC_2013))]
    [XmlInclude(typeof(Info_09_380_TXB_2013))]
    [XmlInclude(typeof(Info_09_380_TYA_2013))]
    public class Field_09_380_TPL_An2013 :
        DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.TaggedField
    {
        #region Construction

        /// <summary>
        /// Parameterless constructor for XmlSerializer. It sets nothing.
        /// </summary>
        public Field_09_380_TPL_An2013()
        {
        }

        public Field_09_380_TPL_An2013(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "EFS Temporary Lines";
            this.Mnemonic = "TPL";
            this.Structure = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            this.CondCode = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eCondition.Reserved;

            // Called last, so the copied subfields exist when their items are wrapped.
            this.RefineInfoItems();
        }

        #endregion

        #region ProperShape Property

        public override bool ProperShape
        {
            get
            {
                // Both bounds are inclusive: 1 and 999 subfields pass, while 0 and 1000 fail.
                if (this.SubFields.Count < 1) return false;
                if (this.SubFields.Count > 999) return false;

                // A subfield with five or seven items makes the whole field fail.
                return this.SubFields.ToList().All(sf => sf.InformationItems.Count == 6);
            }
        }

        #endregion

        #region Tests

        public override void Test()
        {
            base.Test();
            // Uses the same 1 to 999 range as ProperShape. It is stored as a result so that a
            // failure is reported, not only used to stop testing.
            base.Results.Add(Classes.Traditional.TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 999));
            // Checks that every subfield has six items, matching the count that ProperShape
            // requires.
            Classes.Traditional.TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 6);

            // TestInfoItems would meet subfields that lack six items, so it is skipped.
            if (!this.ProperShape) return;

            this.TestInfoItems();
        }

        #endregion

        #region RefineInfoItems

        private void RefineInfoItems()
        {
            // Item slots map to TXA, TYA, TXB, TYB, TLC and TLT at indexes 0 to 5. The order of
            // the XmlInclude attributes above plays no part in this mapping.
            foreach (SubField subField in this.SubFields.ToList())
            {
                // Each check looks for a tag at one slot. A slot with no tag keeps its unrefined
                // item.
                if (subField.InfoItemTagPresent(0))
                    subField.InformationItems[0] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[0], new Info_09_380_TXA_2013());

                if (subField.InfoItemTagPresent(1))
                    subField.InformationItems[1] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[1], new Info_09_380_TYA_2013());

                if (subField.InfoItemTagPresent(2))
                    subField.InformationItems[2] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[2], new Info_09_380_TXB_2013());

                if (subField.InfoItemTagPresent(3))
                    subField.InformationItems[3] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[3], new Info_09_380_TYB_2013());

                if (subField.InfoItemTagPresent(4))
                    subField.InformationItems[4] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[4], new Info_09_380_TLC_2013());

                if (subField.InfoItemTagPresent(5))
                    subField.InformationItems[5] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[5], new Info_09_380_TLT_2013());
            }
        }

        #endregion
    }
}
