/*
 * Wraps a tagged field as a biometric data quality field made of subfields that each hold three
 * information items. The constructor sets its labels, condition and structure, then replaces items
 * 0, 1 and 2 of each subfield with items carrying typed descriptions. ProperShape accepts one to
 * nine subfields of exactly three items each. Test repeats that refinement, records the count
 * checks, and checks item contents only when the shape is proper.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type99.Fields
{
    /// <remarks/>
    [XmlInclude(typeof(Info_XX_YYY_QAV_2011))]
    [XmlInclude(typeof(Info_XX_YYY_QVU_2011))]
    [XmlInclude(typeof(Info_XX_YYY_QAP_2011))]
    public class Field_99_102_An2011 : TaggedField
    {
        /// <remarks/>
        public Field_99_102_An2011()
        {
        }

        /// <remarks/>
        public Field_99_102_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Biometric Data Quality";

            Mnemonic = "BDQ";

            CondCode = eCondition.Optional;

            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            // Runs after the base constructor, since it reads SubFields, RecordType and
            // FieldNumber from the field built there.
            RefineInfoItems();
        }

        /// <remarks/>
        public override bool ProperShape
        {
            get
            {
                // Example: two subfields with 3 and 2 items give false, and zero or ten subfields
                // give false before any items are looked at.
                if (SubFields.Count >= 1 && SubFields.Count <= 9)
                {
                    foreach (SubField subField in SubFields)
                    {
                        if (subField.InformationItems.Count != 3)
                        {
                            return false;
                        }
                    }

                    return true;
                }

                return false;
            }
        }

        /// <remarks/>
        private void RefineInfoItems()
        {
            foreach (SubField subField in SubFields)
            {
                // Each position is replaced only when InfoItemTagPresent reports it, so a subfield
                // with two items keeps its length and gets just two typed items; each new item
                // wraps the old one with a description tied to this record type and field number.
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                {
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_XX_YYY_QVU_2011(RecordType, FieldNumber));
                }

                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                {
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1], new Info_XX_YYY_QAV_2011(RecordType, FieldNumber));
                }

                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                {
                    subField.InformationItems[2] = new InformationItem(subField.InformationItems[2], new Info_XX_YYY_QAP_2011(RecordType, FieldNumber));
                }
            }
        }

        /// <remarks/>
        public override void Test()
        {
            // Refines again before testing, so the items are typed even for an instance built with
            // the parameterless constructor.
            RefineInfoItems();

            base.Test();

            // Both count checks run before the shape test, so their failures are recorded even
            // when the item contents are not tested.
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 9));

            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 3);

            // Item content tests rely on one to nine subfields of three items each, so they are
            // skipped when the shape is wrong.
            if (!ProperShape)
            {
                return;
            }

            TestInfoItems();
        }
    }
}
