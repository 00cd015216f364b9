/*
 * Describes and checks a tagged field of one to seventeen subfields, each holding exactly five
 * information items. The parsed field is copied, given its fixed properties, and its present items
 * are wrapped by position: item 0 gets an FRSP description, and items 1 to 4 get LHC, RHC, TVC and
 * BVC descriptions built from the record type and field number. Test rewraps, runs the inherited
 * and count checks, and reaches the per-item tests only when the shape is correct.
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
    [XmlInclude(typeof(Info_XX_YYY_RHC_2011))]
    [XmlInclude(typeof(Info_XX_YYY_LHC_2011))]
    [XmlInclude(typeof(Info_15_021_FRSP_2013))]
    [XmlInclude(typeof(Info_XX_YYY_TVC_2011))]
    [XmlInclude(typeof(Info_XX_YYY_BVC_2011))]
    public class Field_15_021_An2013 : TaggedField
    {
        public Field_15_021_An2013()
        { }
        public Field_15_021_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Finger Segment Position";
            Mnemonic = "SEG";

            CondCode = eCondition.Unknown;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // Seventeen subfields of five items each is the largest accepted shape; eighteen
                // subfields, or any subfield with four items, makes this false.
                return SubFields.Count >= 1 && SubFields.Count <= 17 && SubFields.ToList().All(s => s.InformationItems.Count == 5);
            }
        }

        public override void Test()
        {
            // Rewrapping first means the count checks and item tests see the same described items
            // as after construction.
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 17));
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 5);

            // Per-item tests are reached only for 1 to 17 subfields of exactly five items.
            if (!ProperShape)
                return;
            TestInfoItems();
        }

        private void RefineInfoItems()
        {
            foreach (SubField sf in SubFields.ToList())
            {
                if (sf.InfoItemTagPresent(0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_15_021_FRSP_2013());
                // Items 1 to 4 use descriptions given this field's record type and field number;
                // the description for item 0 takes neither.
                if (sf.InfoItemTagPresent(1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_XX_YYY_LHC_2011(RecordType, FieldNumber));
                if (sf.InfoItemTagPresent(2))
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_XX_YYY_RHC_2011(RecordType, FieldNumber));
                if (sf.InfoItemTagPresent(3))
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3], new Info_XX_YYY_TVC_2011(RecordType, FieldNumber));
                if (sf.InfoItemTagPresent(4))
                    sf.InformationItems[4] = new InformationItem(sf.InformationItems[4], new Info_XX_YYY_BVC_2011(RecordType, FieldNumber));
            }
        }
    }
}
