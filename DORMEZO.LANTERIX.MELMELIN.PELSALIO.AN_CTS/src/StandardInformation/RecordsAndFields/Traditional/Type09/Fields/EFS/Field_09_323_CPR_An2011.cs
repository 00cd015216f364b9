/*
 * Defines the 2011 CPR field of a Type 09 record and how it is checked. Building from a
 * TaggedField sets the description, mnemonic, mandatory condition and sub-field structure, then
 * RefineInfoItems attaches value descriptions to each present item. Test repeats that refinement,
 * runs the inherited tests, adds count checks, and runs item-level tests only when ProperShape
 * holds. RefineInfoItems is virtual, so a subclass such as the 2013 CPR field can swap in other
 * description types.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    [XmlInclude(typeof(Info_09_323_PXC_2011))]
    [XmlInclude(typeof(Info_09_323_CPM_2011))]
    [XmlInclude(typeof(Info_09_323_CRU_2011))]
    [XmlInclude(typeof(Info_09_323_PYC_2011))]
    public class Field_09_323_CPR_An2011 : TaggedField
    {
        public Field_09_323_CPR_An2011() { ; }
        public Field_09_323_CPR_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "EFS Center Point of Reference";
            Mnemonic           = "CPR";
            CondCode           = eCondition.Mandatory;
            Structure          = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            // This is a virtual call made from a constructor. For a subclass object, the subclass
            // override runs here, before the subclass constructor body.
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            // True only for 1 to 99 sub-fields that each hold exactly four items. For example, 100
            // sub-fields give false, and so does one sub-field with three items.
            get { return SubFields.Count >= 1 && SubFields.Count <= 99 && SubFields.ToList().All(sf => sf.InformationItems.Count == 4); }
        }

        public override void Test()
        {
            // Refining again first also covers objects made through the parameterless constructor,
            // which never refines.
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 99));
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 4, new List<uint> { 4 });
            // If the shape is wrong, the count results above stand but the item-level tests are
            // skipped.
            if (!ProperShape) return;
            TestInfoItems();
        }

        /// <summary>
        /// Maps position 0 to CPM, 1 to PXC, 2 to PYC and 3 to CRU, all 2011 descriptions. Each
        /// present item is wrapped, and absent positions are left unchanged.
        /// </summary>
        protected virtual void RefineInfoItems()
        {
            foreach (SubField subField in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_09_323_CPM_2011());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1], new Info_09_323_PXC_2011());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                    subField.InformationItems[2] = new InformationItem(subField.InformationItems[2], new Info_09_323_PYC_2011());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 3))
                    subField.InformationItems[3] = new InformationItem(subField.InformationItems[3], new Info_09_323_CRU_2011());
            }
        }
    }
}
