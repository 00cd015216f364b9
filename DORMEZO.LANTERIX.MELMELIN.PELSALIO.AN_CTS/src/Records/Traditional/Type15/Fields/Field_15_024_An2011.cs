/*
 * Checks a tagged palm quality metric field of one to nine subfields with four information items
 * each. The constructor sets the metadata and wraps the items with positional descriptions. Test
 * repeats the wrapping, records the subfield count range, checks that every subfield carries four
 * items, and calls TestInfoItems only after ProperShape passes.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type15;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type15.Fields
{
    /// <summary>
    /// Each listed type is a description that RefineInfoItems may attach, declared so XmlSerializer
    /// can handle it; slot 0 uses the Type15 FRMP description.
    /// </summary>
    [XmlInclude(typeof(Info_15_024_FRMP_2011))]
    [XmlInclude(typeof(Info_XX_YYY_QVU_2011))]
    [XmlInclude(typeof(Info_XX_YYY_QAV_2011))]
    [XmlInclude(typeof(Info_XX_YYY_QAP_2011))]
    public class Field_15_024_An2011 : TaggedField
    {
        /// <summary>
        /// Parameterless form for XmlSerializer; it sets no metadata and no item descriptions.
        /// </summary>
        public Field_15_024_An2011()
        {
        }

        /// <summary>
        /// Copies the parsed field, sets the palm quality metadata as optional, then attaches the
        /// item descriptions.
        /// </summary>
        public Field_15_024_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Palm Quality Metric";
            Mnemonic = "PQM";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        /// <summary>
        /// Walks the subfields with an explicit loop and returns false at the first one whose item
        /// count is not four. A count outside one to nine fails before any subfield is examined.
        /// For example, two subfields with 4 and 3 items give false at the second.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                if (SubFields.Count >= 1 && SubFields.Count <= 9)
                {
                    foreach (SubField sf in SubFields)
                    {
                        if (sf.InformationItems.Count != 4)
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
        /// Slot 0 gets FRMP, and slots 1 to 3 get QVU, QAV and QAP built with this field's
        /// RecordType and FieldNumber. A slot is replaced only when InfoItemTagPresent passes for
        /// it.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (SubField sf in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_15_024_FRMP_2011());

                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] =
                        new InformationItem(sf.InformationItems[1], new Info_XX_YYY_QVU_2011(RecordType, FieldNumber));

                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                    sf.InformationItems[2] =
                        new InformationItem(sf.InformationItems[2], new Info_XX_YYY_QAV_2011(RecordType, FieldNumber));

                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                    sf.InformationItems[3] =
                        new InformationItem(sf.InformationItems[3], new Info_XX_YYY_QAP_2011(RecordType, FieldNumber));
            }
        }


        public override void Test()
        {
            // Rewraps the items before any test call so that every check works with described
            // items.
            RefineInfoItems();
            base.Test();
            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 9));
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 4);

            // Skips the per-item checks for a malformed layout; only the count checks above have
            // been made.
            if (!ProperShape) return;

            TestInfoItems();
        }
    }
}
