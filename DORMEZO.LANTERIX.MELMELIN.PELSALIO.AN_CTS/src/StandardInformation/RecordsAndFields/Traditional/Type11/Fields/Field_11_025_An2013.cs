/*
 * Checks the Type-11 VOC field, a single subfield with up to three information items. Building it
 * from a parsed field sets its descriptive properties and wraps items 0, 1 and 2 with the DII, DAU
 * and COM descriptions when their tags are present. Test records a count check and stops if
 * ProperShape fails. Otherwise it tests each item and then adds a conditional check that ties DAU
 * to DII.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.Fields
{
    using LIBRARY_AN = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
    using AN_CTS = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS;
    using LIBRARY = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

    [System.Xml.Serialization.XmlInclude(typeof(AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_025_COM_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_025_DAU_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_025_DII_2013))]
    public class Field_11_025_An2013 : LIBRARY_AN.Fields.TaggedField
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor; it sets no property and wraps
        /// no item.
        /// </summary>
        public Field_11_025_An2013() : base()
        {
        }
            
        public Field_11_025_An2013(LIBRARY_AN.Fields.TaggedField baseField) :base(baseField)
        {
            this.ContentDescription = "Vocal Content";
            this.Mnemonic = "VOC";
            this.CondCode = LIBRARY_AN.Enumerations.eCondition.Optional;
            this.Structure = LIBRARY_AN.Enumerations.eFieldStructure.MutipleInformationItems;
            // Runs after base(baseField), so the subfield is already present when its items are
            // wrapped.
            this.RefineInfoItems();
        }

        public override bool ProperShape
        {
            get { return AN_CTS.Classes.Traditional.TraditionalCts.FieldLevelTester.ProperShapeInfoItems(this, 3); }
        }

        public override void Test()
        {
            base.Test();
            // Recorded before the shape gate, so the count result appears even when the later
            // checks are skipped.
            Results.Add(AN_CTS.Classes.Traditional.TraditionalCts.FieldLevelTester.InfoItemCountMandatoryAndOptional(this, 3, new System.Collections.Generic.List<uint> { 2, 3 }));
            // The later checks address items by position, so they run only on a proper shape.
            if(!ProperShape)
            {
                return;
            }
            this.TestInfoItems();
            this.AddTestConditionalDauDii();
        }

        protected virtual void AddTestConditionalDauDii()
        {
            var conditionInfoItem = new AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_025_DII_2013();
            var dependentInfoItem = new AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_025_DAU_2013();
            // DAU is the dependent item and DII the condition, each matched through a fresh
            // description instance and compared with the string "1"; this is the same pattern as
            // the DIS field's CTA check.
            AN_CTS.Classes.Traditional.TraditionalCts.FieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(this, dependentInfoItem, conditionInfoItem, new LIBRARY_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.Equals("1"));
        }

        protected virtual void RefineInfoItems()
        {
            // Only the first subfield is refined, which matches the single-set structure assigned
            // in the constructor.
            var subField = this.SubFields[0];
            // A position is replaced only when its tag is present, so a missing item keeps its
            // original object; positions map 0 to DII, 1 to DAU and 2 to COM.
            if (LIBRARY_AN.Fields.SubFieldUtilities.InfoItemTagPresent(subField, 0))
            {
                subField.InformationItems[0] = new AN_CTS.Classes.Traditional.Tagged.InformationItem(subField.InformationItems[0], new AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_025_DII_2013());
            }
            if (LIBRARY_AN.Fields.SubFieldUtilities.InfoItemTagPresent(subField, 1))
            {
                subField.InformationItems[1] = new AN_CTS.Classes.Traditional.Tagged.InformationItem(subField.InformationItems[1], new AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_025_DAU_2013());
            }
            if (LIBRARY_AN.Fields.SubFieldUtilities.InfoItemTagPresent(subField, 2))
            {
                subField.InformationItems[2] = new AN_CTS.Classes.Traditional.Tagged.InformationItem(subField.InformationItems[2], new AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_025_COM_2013());
            }
        }
    }
}
