/*
 * Describes field 11.007 as a tagged field of up to four information items, none of which is
 * required by the count test. The copying constructor sets the field's metadata and attaches a
 * typed description to each item present in the first subfield. Test adds the count result, then
 * checks the items individually only if the four-item shape check passes.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.Fields
{
    /// <summary>
    /// These attributes register the four item description types with XmlSerializer so the refined
    /// items can be serialized.
    /// </summary>
    [XmlInclude(typeof(Info_11_007_MOD_2013))]
    [XmlInclude(typeof(Info_11_007_MAK_2013))]
    [XmlInclude(typeof(Info_11_007_SER_2013))]
    [XmlInclude(typeof(Info_11_007_RDD_2013))]
    public class Field_11_007_An2013 : TaggedField // 11.007
    {
        public Field_11_007_An2013()
        {
        }

        public Field_11_007_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Audio Recording Device";
            Mnemonic = "AREC";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.MutipleInformationItems;

            RefineInfoItems();
        }

        public override bool ProperShape => FieldLevelTester.ProperShapeInfoItems(this, 4);

        public override void Test()
        {
            base.Test();

            // The count test treats all four items as optional, so unlike 11.005 and 11.006 no
            // item number is singled out.
            Results.Add(FieldLevelTester.InfoItemCountAllOptional(this, 4));

            // The per-item tests run only on a field that passed the shape check.
            if (!ProperShape) return;

            TestInfoItems();
        } // Test

        protected virtual void RefineInfoItems()
        {
            // Position 0 gets RDD, 1 MAK, 2 MOD and 3 SER. A missing tag leaves that position as
            // it was.
            var subField = SubFields[0];

            if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                subField.InformationItems[0] = new InformationItem(subField.InformationItems[0],
                    new Info_11_007_RDD_2013());

            if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                subField.InformationItems[1] = new InformationItem(subField.InformationItems[1],
                    new Info_11_007_MAK_2013());

            if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                subField.InformationItems[2] = new InformationItem(subField.InformationItems[2],
                    new Info_11_007_MOD_2013());

            if (SubFieldUtilities.InfoItemTagPresent(subField, 3))
                subField.InformationItems[3] = new InformationItem(subField.InformationItems[3],
                    new Info_11_007_SER_2013());
        } // RefineInfoItems
    } // Field_11_007_An2013
} // namespace
