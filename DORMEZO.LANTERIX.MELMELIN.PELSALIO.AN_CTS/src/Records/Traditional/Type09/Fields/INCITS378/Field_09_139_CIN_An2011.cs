/*
 * Describes the CIN field of a Type-9 record, whose subfields each repeat the same three
 * positional information items. The copying constructor sets the field metadata, marks the field
 * as dependent, and wraps each subfield's items in typed descriptions through the virtual
 * RefineInfoItems. Test adds the subfield-count result, checks the item counts, and runs the
 * per-item tests only when ProperShape holds.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.INCITS378
{
    [XmlInclude(typeof(Info_09_139_XCC_2011))]
    [XmlInclude(typeof(Info_09_139_YCC_2011))]
    [XmlInclude(typeof(Info_09_139_ANGC_2011))]
    public class Field_09_139_CIN_An2011 : TaggedField
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor; it leaves the metadata unset.
        /// </summary>
        public Field_09_139_CIN_An2011()
        {
        }

        public Field_09_139_CIN_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "M1 Core Information";
            Mnemonic = "CIN";
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            CondCode = eCondition.Dependent;

            // This is a virtual call, so Field_09_139_CIN_An2013 supplies its own mapping at this
            // point.
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // The shape is proper for 1 to 9 subfields with exactly 3 items each. For example,
                // 10 subfields gives false, and two subfields holding 3 and 2 items return false
                // at the second.
                if (SubFields.Count >= 1 && SubFields.Count <= 9)

                    foreach (SubField subField in SubFields)
                    {
                        if (subField.InformationItems.Count != 3)
                            return false;
                    }
                else
                    return false;

                return true;
            }
        }

        protected virtual void RefineInfoItems()
        {
            // Every subfield is mapped the same way at positions 0 to 2, and a position is wrapped
            // only when InfoItemTagPresent reports it.
            foreach (SubField subField in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0]
                        = new InformationItem(subField.InformationItems[0], new Info_09_139_XCC_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1]
                        = new InformationItem(subField.InformationItems[1], new Info_09_139_YCC_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                    subField.InformationItems[2]
                        = new InformationItem(subField.InformationItems[2], new Info_09_139_ANGC_2011());
            }
        }

        public override void Test()
        {
            base.Test();
            // The count result is recorded in Results, while the per-subfield item count is left
            // to SubFieldLevelTester.
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 9));
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 3);
            // Stopping here means the item tests run only when every subfield's items line up with
            // the three mapped positions.
            if (!ProperShape)
                return;

            TestInfoItems();
        }
    }
}
