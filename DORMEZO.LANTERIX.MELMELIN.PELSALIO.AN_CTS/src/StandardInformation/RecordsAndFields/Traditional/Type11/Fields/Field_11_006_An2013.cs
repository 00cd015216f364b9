/*
 * Describes field 11.006 as a tagged field of up to three information items. Construction from a
 * parsed field sets its metadata and wraps each present item in a typed description. Test adds an
 * item-count result, then runs the item tests only when the three-item shape check passes.
 */
using System.Collections.Generic;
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
    /// Lets XmlSerializer handle the three description types that RefineInfoItems attaches to the
    /// items.
    /// </summary>
    [XmlInclude(typeof(Info_11_006_SPC_2013))]
    [XmlInclude(typeof(Info_11_006_AVI_2013))]
    [XmlInclude(typeof(Info_11_006_COM_2013))]
    public class Field_11_006_An2013 : TaggedField // 11.006
    {
        public Field_11_006_An2013()
        {
        }

        public Field_11_006_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Voice Recording Content Descriptor";
            Mnemonic = "VRC";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.MutipleInformationItems;

            RefineInfoItems();
        }

        public override bool ProperShape => FieldLevelTester.ProperShapeInfoItems(this, 3);

        public override void Test()
        {
            base.Test();

            var optional = new List<uint> {2, 3};
            // Three items are expected, with numbers 2 and 3 passed as optional, so number 1 is
            // the one not listed.
            Results.Add(FieldLevelTester.InfoItemCountMandatoryAndOptional(this, 3, optional));

            // A failed shape check still leaves the count result in Results; it only stops the
            // per-item tests.
            if (!ProperShape) return;

            TestInfoItems();
        } // Test

        protected virtual void RefineInfoItems()
        {
            // Position 0 gets AVI, 1 SPC and 2 COM. An item whose tag is absent keeps the form it
            // was copied with.
            var subField = SubFields[0];

            if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                subField.InformationItems[0] = new InformationItem(subField.InformationItems[0],
                    new Info_11_006_AVI_2013());

            if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                subField.InformationItems[1] = new InformationItem(subField.InformationItems[1],
                    new Info_11_006_SPC_2013());

            if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                subField.InformationItems[2] = new InformationItem(subField.InformationItems[2],
                    new Info_11_006_COM_2013());
        } // RefineInfoItems
    } // Field_11_006_An2013
} // namespace
