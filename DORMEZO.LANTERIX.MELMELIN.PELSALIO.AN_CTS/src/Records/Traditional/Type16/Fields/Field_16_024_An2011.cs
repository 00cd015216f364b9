/*
 * Checks a tagged field of user-defined image quality scores, expected as one to nine subfields of
 * three information items. The constructor sets the metadata, with the condition set to Unknown,
 * and wraps each item with a QVU, QAV or QAP description. Test rewraps them, records the subfield
 * count range and the three-item check, then goes straight to TestInfoItems.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type16.Fields
{
    /// <summary>
    /// Three description types, one per item slot, registered for XmlSerializer.
    /// </summary>
    [XmlInclude(typeof(Info_XX_YYY_QVU_2011))]
    [XmlInclude(typeof(Info_XX_YYY_QAV_2011))]
    [XmlInclude(typeof(Info_XX_YYY_QAP_2011))]
    public class Field_16_024_An2011 : TaggedField
    {
        /// <summary>
        /// Parameterless form for XmlSerializer; it leaves the metadata and descriptions unset.
        /// </summary>
        public Field_16_024_An2011()
        {
        }

        /// <summary>
        /// Unlike the other quality fields, this one sets the condition to eCondition.Unknown
        /// rather than Optional.
        /// </summary>
        public Field_16_024_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "User-Defined Testing Image Quality Scores";
            Mnemonic = "UQS";
            CondCode = eCondition.Unknown;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        /// <summary>
        /// True for one to nine subfields that each hold exactly three items; an empty field, or
        /// any subfield with two or four items, gives false.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                if (SubFields.Count >= 1 && SubFields.Count <= 9)
                {
                    foreach (SubField sf in SubFields)
                    {
                        if (sf.InformationItems.Count != 3)
                        {
                            return false;
                        }
                    }
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Slots 0, 1 and 2 map to QVU, QAV and QAP, each built with RecordType and FieldNumber,
        /// with no field-specific leading item. Each slot is rewrapped only when InfoItemTagPresent
        /// passes.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (SubField sf in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] =
                        new InformationItem(sf.InformationItems[0], new Info_XX_YYY_QVU_2011(RecordType, FieldNumber));

                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] =
                        new InformationItem(sf.InformationItems[1], new Info_XX_YYY_QAV_2011(RecordType, FieldNumber));

                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                    sf.InformationItems[2] =
                        new InformationItem(sf.InformationItems[2], new Info_XX_YYY_QAP_2011(RecordType, FieldNumber));
            }
        }

        public override void Test()
        {
            // The descriptions are reattached before the checks so that they apply to the current
            // items.
            RefineInfoItems();
            base.Test();
            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 9));
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 3);

            // This runs regardless of ProperShape, so the item checks happen even when the count
            // checks above failed.
            TestInfoItems();
        }
    }
}
