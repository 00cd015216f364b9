/*
 * Describes and checks a segments field of 1 to 99 subfields, each holding three leading items
 * followed by alternating coordinate items. RefineInfoItems wraps index 0 as RSP, 1 as IPT and 2
 * as NOP, and every later index as HPO or VPO by parity, passing RecordType and FieldNumber to
 * those shared coordinate descriptions. The constructor and Test both call it, so Test works on
 * typed items. Test runs the subfield count and NOP count checks first, then stops when
 * ProperShape fails, before the vertex uniqueness and per-item tests.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type20;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type20.Fields
{
    [XmlInclude(typeof(Info_XX_YYY_VPO_2011))]
    [XmlInclude(typeof(Info_XX_YYY_HPO_2011))]
    [XmlInclude(typeof(Info_20_016_RSP_2011))]
    [XmlInclude(typeof(Info_20_016_IPT_2011))]
    [XmlInclude(typeof(Info_20_016_NOP_2011))]

    public class Field_20_016_An2011 : TaggedField
    {
        public Field_20_016_An2011() { }

        public Field_20_016_An2011(TaggedField baseField)
            : base((TraditionalField)baseField)
        {
            ContentDescription = "Segments";
            Mnemonic = "SEG";

            CondCode = Library_AN.Enumerations.eCondition.Dependent;
            Structure = Library_AN.Enumerations.eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }
        public override bool ProperShape
        {
            get
            {
                // Each subfield must have exactly 3 items or an odd count of at least 9. For
                // example, 9 items are the 3 leading ones plus 3 coordinate pairs, while 7 items
                // (only two pairs) or 10 items (one coordinate without a partner) fail.
                return
                    1 <= SubFields.Count && SubFields.Count <= 99
                    &&
                    (
                        SubFields.Select(sf => sf.InformationItems.Count).All(iiCount => iiCount == 3 ||
                                                                                       (iiCount >= 9 && iiCount % 2 == 1))
                    );
            }
        }
        public override void Test()
        {
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 99));

            // This runs before the shape guard, so the NOP count result is recorded even for a
            // misshapen field.
            SubFieldLevelTester.TestNopInfoItemCount(this, 2, 3, true);

            // The remaining tests are irrelevant if the field is not properly shaped
            if (!ProperShape) return;

            // Unique vertices test, 
            SubFieldLevelTester.TestNopVerticesUnique(this, 2,true, false);

            // This is reached only when ProperShape holds, so the per-item tests never see a
            // subfield with an even or too-small item count.
            TestInfoItems();
        }

        private void RefineInfoItems()
        {
            foreach (SubField subField in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0],
                        new Info_20_016_RSP_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1],
                        new Info_20_016_IPT_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                    subField.InformationItems[2] = new InformationItem(subField.InformationItems[2],
                        new Info_20_016_NOP_2011());

                // Wraps every item from index 3 on without checking for a tag: odd indexes become
                // HPO and even ones VPO. With 9 items, indexes 3, 5 and 7 are HPO and 4, 6 and 8
                // are VPO.
                for (int i = 3; i < subField.InformationItems.Count; i++)
                    subField.InformationItems[i] = (i % 2) == 1
                        ? (InformationItem)new InformationItem(subField.InformationItems[i],
                                                    new Info_XX_YYY_HPO_2011(RecordType, FieldNumber))
                        : (InformationItem)new InformationItem(subField.InformationItems[i],
                                                    new Info_XX_YYY_VPO_2011(RecordType, FieldNumber));
            }
        }
    }
}
