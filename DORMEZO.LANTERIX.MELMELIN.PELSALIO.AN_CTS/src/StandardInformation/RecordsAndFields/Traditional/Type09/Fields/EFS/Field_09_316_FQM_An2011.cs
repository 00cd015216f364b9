/*
 * Builds the typed form of an optional field made of repeating subfields, each holding three
 * information items, and checks it. The converting constructor sets metadata, then binds indexes
 * 0, 1 and 2 of every subfield to shared descriptions that receive this field's RecordType and
 * FieldNumber. Test runs the base checks, records a result for a subfield count of 1 to 9, and
 * checks for three mandatory items per subfield. Item tests follow only when ProperShape agrees.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using System.Linq;
using System.Xml.Serialization;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    /// <summary>
    /// Registers the three shared description types for XmlSerializer.
    /// </summary>
    [XmlInclude(typeof(Info_XX_YYY_QAP_2011))]
    [XmlInclude(typeof(Info_XX_YYY_QAV_2011))]
    [XmlInclude(typeof(Info_XX_YYY_QVU_2011))]
    public class Field_09_316_FQM_An2011 : TaggedField
    {
        public Field_09_316_FQM_An2011()
        {
        }
        public Field_09_316_FQM_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "EFS Friction Ridge Quality Metric";
            Mnemonic = "FQM";
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            CondCode = eCondition.Optional;

            // Runs after base(baseField), so the RecordType and FieldNumber passed to each
            // description are whatever the base constructor left.
            this.RefineInfoItems();
        }
        public override bool ProperShape
        {
            get
            {
                // For example, 9 subfields of 3 items each give true, while 10 subfields, or any
                // subfield with 2 items, give false; the item tests are then skipped, though the
                // count checks in Test still report.
                return ((SubFields.Count >= 1)
                     && (SubFields.Count <= 9)
                     && (SubFields.ToList().All(sf => sf.InformationItems.Count == 3)));
            }
        }
        public override void Test()
        {
            base.Test();
            // This range result is added to Results, and its bounds match the 1 and 9 in
            // ProperShape.
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 9, null));
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 3);
            if (ProperShape)
                base.TestInfoItems();
        }
        private void RefineInfoItems()
        {
            // ToList iterates a snapshot of SubFields while the items inside each subfield are
            // replaced.
            foreach (SubField sf in SubFields.ToList())
            {
                if (sf.InfoItemTagPresent(0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_XX_YYY_QVU_2011(this.RecordType, this.FieldNumber));
                if (sf.InfoItemTagPresent(1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_XX_YYY_QAV_2011(this.RecordType, this.FieldNumber));
                if (sf.InfoItemTagPresent(2))
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_XX_YYY_QAP_2011(this.RecordType, this.FieldNumber));
            }
        }
    }
}
