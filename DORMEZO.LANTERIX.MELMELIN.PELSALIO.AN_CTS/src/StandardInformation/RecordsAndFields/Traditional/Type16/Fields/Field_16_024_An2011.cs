/*
 * Defines the optional record type 16 field whose subfields each carry three tagged quality-score
 * items. The copy constructor sets the field's descriptive metadata and then calls
 * RefineInfoItems. RefineInfoItems wraps each subfield's items in position-specific value
 * descriptions. Test repeats that wrapping before running the base checks, the subfield count
 * check, the item count check and the item-level tests.
 */
using System;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type16.Fields
{
    /// <summary>
    /// These attributes let XmlSerializer recognise the derived item description types that
    /// RefineInfoItems attaches.
    /// </summary>
    [XmlInclude(typeof (Info_XX_YYY_QVU_2011))]
    [XmlInclude(typeof (Info_XX_YYY_QAP_2011))]
    [XmlInclude(typeof (Info_XX_YYY_QAV_2011))]
    public class Field_16_024_An2011 : TaggedField
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. This one sets no metadata and
        /// wraps no items.
        /// </summary>
        public Field_16_024_An2011()
        {
        }

        public Field_16_024_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "User-Defined Testing Image Quality Scores";
            Mnemonic = "UQS";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // True only for 1 to 9 subfields that each hold exactly 3 items. No subfields
                // gives false, as do 10 subfields or any subfield with 2 items.
                return SubFields.Count >= 1
                        &&
                        SubFields.Count <= 9
                        && SubFields.ToList().All(sf => sf.InformationItems.Count == 3)
                    ;
            }
        }

        #region IA_IXM_Base Interface

        public override void Test()
        {
            // The wrapping runs again here because a field built by the parameterless constructor
            // was never refined, and its subfields may have changed since construction.
            RefineInfoItems();

            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 9));
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 3);
            TestInfoItems();
        }

        #endregion
        #region Supporting Functions

        private void RefineInfoItems()
        {
            foreach (SubField subField in SubFields.ToList())
            {
                // A position is wrapped only when its tag is present, so a missing item is left
                // unchanged. The descriptions go to positions 0, 1 and 2 in the order QVU, QAV,
                // QAP.
                if (subField.InfoItemTagPresent(0))
                    subField.InformationItems[0] = new InformationItem(
                            subField.InformationItems[0],
                            new Info_XX_YYY_QVU_2011(RecordType, FieldNumber)
                        );

                if (subField.InfoItemTagPresent(1))
                    subField.InformationItems[1] = new InformationItem(
                            subField.InformationItems[1],
                            new Info_XX_YYY_QAV_2011(RecordType, FieldNumber)
                        );

                if (subField.InfoItemTagPresent(2))
                    subField.InformationItems[2] = new InformationItem(
                            subField.InformationItems[2],
                            new Info_XX_YYY_QAP_2011(RecordType, FieldNumber)
                        );
            }
        }

        #endregion
    }
}
