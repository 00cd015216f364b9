/*
 * Describes and checks a tagged field of one to nine subfields, each holding exactly four
 * information items. Construction copies the parsed field, fixes its properties and wraps each
 * present item by position: item 0 with an FRMP description, then items 1, 2 and 3 with QVU, QAV
 * and QAP descriptions built from the record type and field number. Test rewraps the items, runs
 * the inherited and count checks, and tests each item only when the shape is correct.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type15;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using System.Linq;
using System.Xml.Serialization;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type15.Fields
{
    /// <remarks/>
    [XmlInclude(typeof(Info_15_024_FRMP_2011))]
    [XmlInclude(typeof(Info_XX_YYY_QAP_2011))]
    [XmlInclude(typeof(Info_XX_YYY_QAV_2011))]
    [XmlInclude(typeof(Info_XX_YYY_QVU_2011))]
    public class Field_15_024_An2011 : TaggedField
    {
        public Field_15_024_An2011()
        { }
        public Field_15_024_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Palm Quality Metric";
            Mnemonic = "PQM";

            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            // Called only after base(baseField) has filled SubFields, so wrapping sees the parsed
            // items.
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // Nine subfields of four items pass; a subfield with three items, or zero
                // subfields, fails.
                return SubFields.Count >= 1 && SubFields.Count <= 9 && SubFields.ToList().All(sf => sf.InformationItems.Count == 4);
            }
        }

        public override void Test()
        {
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 9));
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 4);

            // Item-level tests are skipped when ProperShape is false, leaving only the count
            // results.
            if (!ProperShape)
                return;
            TestInfoItems();
        }

        private void RefineInfoItems()
        {
            foreach (SubField sf in SubFields.ToList())
            {
                // Each index is replaced only when its tag is present, so a short subfield keeps
                // its other items as parsed.
                if (sf.InfoItemTagPresent(0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_15_024_FRMP_2011());
                if (sf.InfoItemTagPresent(1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_XX_YYY_QVU_2011(RecordType, FieldNumber));
                if (sf.InfoItemTagPresent(2))
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_XX_YYY_QAV_2011(RecordType, FieldNumber));
                if (sf.InfoItemTagPresent(3))
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3], new Info_XX_YYY_QAP_2011(RecordType, FieldNumber));
            }
        }
    }
}
