/*
 * Describes field 11.011, a mandatory tagged field of up to three information items, none of which
 * is required by its count test. The copying constructor fills in the metadata and wraps each
 * present item of the first subfield in its typed description. Test records the count result and
 * runs the item tests only if the three-item shape check passes.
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
    /// These attributes register the three description types so XmlSerializer can handle the
    /// refined items.
    /// </summary>
    [XmlInclude(typeof(Info_11_011_TIM_2013))]
    [XmlInclude(typeof(Info_11_011_CBY_2013))]
    [XmlInclude(typeof(Info_11_011_TSM_2013))]
    public class Field_11_011_An2013 : TaggedField // 11.011
    {
        public Field_11_011_An2013()
        {
        }

        public Field_11_011_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Total Recording Duration";
            Mnemonic = "TRD";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.MutipleInformationItems;

            RefineInfoItems();
        }

        public override bool ProperShape => FieldLevelTester.ProperShapeInfoItems(this, 3);

        public override void Test()
        {
            base.Test();

            // All three items are counted as optional, even though the field's condition code is
            // Mandatory.
            Results.Add(FieldLevelTester.InfoItemCountAllOptional(this, 3));

            // If the shape is wrong, the method returns early and no per-item results are added.
            if (!ProperShape) return;

            TestInfoItems();
        } // Test

        protected virtual void RefineInfoItems()
        {
            // Position 0 gets TIM, 1 CBY and 2 TSM. Only the first subfield is examined.
            var subField = SubFields[0];

            if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                subField.InformationItems[0] = new InformationItem(subField.InformationItems[0],
                    new Info_11_011_TIM_2013());

            if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                subField.InformationItems[1] = new InformationItem(subField.InformationItems[1],
                    new Info_11_011_CBY_2013());

            if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                subField.InformationItems[2] = new InformationItem(subField.InformationItems[2],
                    new Info_11_011_TSM_2013());
        } // RefineInfoItems
    } // Field_11_011_An2013
} // namespace
