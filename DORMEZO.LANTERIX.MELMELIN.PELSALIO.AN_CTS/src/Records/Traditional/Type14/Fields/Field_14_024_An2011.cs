/*
 * Checks a tagged quality metric field made of one to nine subfields with four information items
 * each. The copy constructor sets the metadata and attaches a positional description to each item.
 * Test re-attaches them, records the subfield count range, checks each subfield's item count, and
 * runs TestInfoItems only when ProperShape confirms the layout.
 */
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type14;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using Type14Fields = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type14;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields
{
    /// <summary>
    /// Registers with XmlSerializer the four description types that RefineInfoItems assigns.
    /// </summary>
    [XmlInclude(typeof(Info_14_024_FRMP_2011))]
    [XmlInclude(typeof(Info_XX_YYY_QVU_2011))]
    [XmlInclude(typeof(Info_XX_YYY_QAV_2011))]
    [XmlInclude(typeof(Info_XX_YYY_QAP_2011))]
    public class Field_14_024_An2011 : TaggedField
    {
        /// <summary>
        /// Parameterless form for XmlSerializer; it sets no metadata or descriptions.
        /// </summary>
        public Field_14_024_An2011()
        {
        }

        /// <summary>
        /// Copies the parsed field through the base constructor, marks it optional and attaches the
        /// item descriptions.
        /// </summary>
        public Field_14_024_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Fingerprint Quality Metric";
            Mnemonic = "FQM";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        /// <summary>
        /// Nine subfields of four items pass; ten subfields, or one subfield with three or five
        /// items, make it false.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                return (SubFields.Count >= 1 && SubFields.Count <= 9) && SubFields.All(sf => sf.InformationItems.Count == 4);
            }
        }

        /// <summary>
        /// Positions map to descriptions as 0 FRMP, 1 QVU, 2 QAV, 3 QAP. The last three are built
        /// with this field's RecordType and FieldNumber, while slot 0 takes no arguments. Each slot
        /// is replaced only when InfoItemTagPresent passes.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (SubField sf in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_14_024_FRMP_2011());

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
            // Descriptions are reattached before testing so that the checks see the current items.
            RefineInfoItems();
            base.Test();
            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 9));
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 4);


            // The guard keeps TestInfoItems from running when a subfield's item count differs from
            // four or the subfield count is out of range.
            if (!ProperShape) return;

            TestInfoItems();
        }
    }
}
