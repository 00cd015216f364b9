/*
 * Models a segments field made of 1 to 99 subfields, each holding a three-item header followed by
 * alternating coordinate items. RefineInfoItems binds descriptions by position: fixed ones for the
 * header, then alternating descriptions from index 3 onward, built with this field's RecordType
 * and FieldNumber. Test re-binds the descriptions, runs the inherited and range checks, and then
 * the count check. If the shape fails, it stops before the vertex-uniqueness check and the
 * per-item tests.
 */
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type21;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

#nullable enable
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type21.Fields
{
    [System.Xml.Serialization.XmlInclude(typeof(Info_21_016_IPT_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_21_016_RSP_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_YYY_HPO_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_YYY_VPO_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_21_016_NOP_2011))]
    public class Field_21_016_An2011 : TaggedField
    {
        public Field_21_016_An2011()
        {
        }

        public Field_21_016_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Segments";
            Mnemonic = "SEG";
            CondCode = eCondition.Reserved;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                if (!(SubFields.Count is >= 1 and <= 99))
                {
                    return false;
                }
                // Each subfield needs either exactly 3 items or an odd count of at least 9. For
                // example, 3 and 9 pass (9 is the header plus three pairs), while 5, 7 and 8 fail.
                return SubFields.Select(sf => sf.InformationItems.Count).All(iiCount => iiCount == 3 || (iiCount >= 9 && iiCount % 2 == 1));
            }
        }

        public override void Test()
        {
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 99));
            SubFieldLevelTester.TestNopInfoItemCount(this, 2, 3, true);
            // The vertex checks and item tests index into pairs, so they run only on well-formed
            // data; a single malformed subfield skips them for the whole field.
            if (!ProperShape) return;
            SubFieldLevelTester.TestNopVerticesUnique(this, 2, true);
            TestInfoItems();
        }

        private void RefineInfoItems()
        {
            foreach (var subField in SubFields.ToList())
            {
                // The header order is RSP at 0, IPT at 1 and NOP at 2, each applied only when
                // InfoItemTagPresent returns true for that index.
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0)) subField.InformationItems[0] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[0], new Info_21_016_RSP_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1)) subField.InformationItems[1] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[1], new Info_21_016_IPT_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 2)) subField.InformationItems[2] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[2], new Info_21_016_NOP_2011());
                // Unlike the header, these items are wrapped without a tag-presence check. Odd
                // indices get HPO and even ones get VPO, so index 3 is HPO, 4 is VPO, 5 is HPO,
                // and so on.
                for (var i = 3; i < subField.InformationItems.Count; i++) subField.InformationItems[i] = i % 2 == 1 ? new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[i], new Info_XX_YYY_HPO_2011(RecordType, FieldNumber)) : new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[i], new Info_XX_YYY_VPO_2011(RecordType, FieldNumber));
            }
        }
    }
}
