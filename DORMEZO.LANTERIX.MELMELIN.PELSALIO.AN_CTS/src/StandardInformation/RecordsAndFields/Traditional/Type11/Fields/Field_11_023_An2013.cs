/*
 * Checks the Type-11 DIS field, a single subfield with up to three information items. Building it
 * from a parsed field sets its descriptive properties and replaces items 0, 1 and 2 with wrappers
 * carrying the DCI, CTA and COM descriptions. Test then records a count check and stops if
 * ProperShape fails. Otherwise it tests each item and adds a conditional check that links CTA to
 * DCI.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.Fields
{
    using LIBRARY_AN = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
    using AN_CTS = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS;

    [System.Xml.Serialization.XmlInclude(typeof(AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_023_COM_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_023_DCI_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_023_CTA_2013))]
    public class Field_11_023_An2013 : LIBRARY_AN.Fields.TaggedField
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the object; this one
        /// sets no property and wraps no item.
        /// </summary>
        public Field_11_023_An2013() : base()
        {
        }
            
        public Field_11_023_An2013(LIBRARY_AN.Fields.TaggedField baseField) :base(baseField)
        {
            this.ContentDescription = "Discontinuities";
            this.Mnemonic = "DIS";
            this.CondCode = LIBRARY_AN.Enumerations.eCondition.Optional;
            this.Structure = LIBRARY_AN.Enumerations.eFieldStructure.MutipleInformationItems;
            // Runs after base(baseField), so the subfields are already present when their items
            // are wrapped.
            this.RefineInfoItems();
        }

        public override bool ProperShape
        {
            get { return AN_CTS.Classes.Traditional.TraditionalCts.FieldLevelTester.ProperShapeInfoItems(this, 3); }
        }

        public override void Test()
        {
            base.Test();
            // The count result is added before the shape gate, so it is recorded even when the
            // later checks are skipped.
            Results.Add(AN_CTS.Classes.Traditional.TraditionalCts.FieldLevelTester.InfoItemCountMandatoryAndOptional(this, 3, new System.Collections.Generic.List<uint> { 2, 3 }));
            // The item-level and conditional checks address items by position, so they run only
            // when the shape is proper.
            if(!ProperShape)
            {
                return;
            }
            this.TestInfoItems();
            this.AddTest_CTA_Conditional();
        }

        protected virtual void AddTest_CTA_Conditional()
        {
            var conditionInfoItem = new AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_023_DCI_2013();
            var dependentInfoItem = new AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_023_CTA_2013();
            var eq = new LIBRARY_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.Equals("1");
            // CTA is the dependent item and DCI the condition, each matched through a fresh
            // description instance; the constraint value is the string "1".
            AN_CTS.Classes.Traditional.TraditionalCts.FieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(this, dependentInfoItem, conditionInfoItem, eq);
        }

        protected virtual void RefineInfoItems()
        {
            // Only the first subfield is refined, which matches the single-set structure assigned
            // in the constructor.
            var subField = this.SubFields[0];
            // A position is replaced only when its tag is present, so a missing item keeps its
            // original object; positions map 0 to DCI, 1 to CTA and 2 to COM.
            if (LIBRARY_AN.Fields.SubFieldUtilities.InfoItemTagPresent(subField, 0))
            {
                subField.InformationItems[0] = new AN_CTS.Classes.Traditional.Tagged.InformationItem(subField.InformationItems[0], new AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_023_DCI_2013());
            }
            if (LIBRARY_AN.Fields.SubFieldUtilities.InfoItemTagPresent(subField, 1))
            {
                subField.InformationItems[1] = new AN_CTS.Classes.Traditional.Tagged.InformationItem(subField.InformationItems[1], new AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_023_CTA_2013());
            }
            if (LIBRARY_AN.Fields.SubFieldUtilities.InfoItemTagPresent(subField, 2))
            {
                subField.InformationItems[2] = new AN_CTS.Classes.Traditional.Tagged.InformationItem(subField.InformationItems[2], new AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_023_COM_2013());
            }
        }
    }
}
