/*
 * Checks the repeating Type-11 DCD field, in which each subfield is one set of five information
 * items, and provides a 2015 subclass that inherits every rule. Building it from a parsed field
 * sets its descriptive properties and, in every subfield, wraps by position each item whose tag is
 * present with the SID, TRK, RST, RET or COM description. Test records a subfield-count check and
 * stops if ProperShape fails. Otherwise it adds, per subfield, a comparison of the RET item
 * against the RST item and then tests each item.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.Fields
{
    using System.Linq;
    using AN_CTS = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS;
    using LIBRARY_AN = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
    using LIBRARY = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

    [System.Xml.Serialization.XmlInclude(typeof(AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_024_SID_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_024_RET_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_024_COM_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_024_TRK_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_024_RST_2013))]
    public class Field_11_024_An2013 : LIBRARY_AN.Fields.TaggedField
    {
        public Field_11_024_An2013() : base()
        {
        }
            
        public Field_11_024_An2013(LIBRARY_AN.Fields.TaggedField baseField) :base(baseField)
        {
            this.ContentDescription = "Discontinuities Diary";
            this.Mnemonic = "DCD";
            this.CondCode = LIBRARY_AN.Enumerations.eCondition.Optional;
            this.Structure = LIBRARY_AN.Enumerations.eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            // Refinement runs here, before any Test call, because AddTestDependent_RET_Value looks
            // items up as the wrapped InformationItem type.
            this.RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // True only when there are 1 to 600000 subfields and each one has exactly five
                // items; for example, two subfields with 5 and 4 items give false, and a field
                // with no subfields fails on the count alone.
                return ((this.SubFields.Count >= 1 && this.SubFields.Count <= 600000) &&
                    this.SubFields.ToList().All(sf => sf.InformationItems.Count == 5));
            }
        }

        public override void Test()
        {
            base.Test();
            // The range 1 to 600000 matches the bound in ProperShape, and this result is added
            // before the shape gate, so it is recorded even for a malformed field.
            Results.Add(AN_CTS.Classes.Traditional.TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 600000));
            AN_CTS.Classes.Traditional.TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(
                this, 5, new System.Collections.Generic.List<uint> { 2, 5 }, 0);
            // The positional look-ups below assume five items per subfield, so they run only on a
            // proper shape.
            if(!ProperShape)
            {
                return;
            }
            // The RET comparison results are added before the per-item tests run.
            this.AddTestDependent_RET_Value();
            this.TestInfoItems();
        }

        protected virtual void AddTestDependent_RET_Value()
        {
            // Each subfield is handled on its own, so every repeated set gets its own comparison
            // result.
            foreach(var subField in this.SubFields.ToList())
            {
                // Position 2 holds the RST item and position 3 the RET item, as assigned in
                // RefineInfoItems.
                var nfiqReference = LIBRARY_AN.Fields.SubFieldUtilities.GetInformationItemAt<AN_CTS.Classes.Traditional.Tagged.InformationItem>(subField, 2);
                var nfiqDependency = LIBRARY_AN.Fields.SubFieldUtilities.GetInformationItemAt<AN_CTS.Classes.Traditional.Tagged.InformationItem>(subField, 3);
                // A subfield with no item at position 3 gets no comparison test.
                if(nfiqDependency == null)
                {
                    continue;
                }
                var testName = nfiqDependency.TestNameFormat("Value-Dependent");
                var test = new LIBRARY_AN.Conditionals.CondVcValueCompare(nfiqDependency, nfiqReference, 1, true);
                // The result is stored on the dependent item rather than on the field, so it is
                // reported with that item.
                nfiqDependency.Results.Add(LIBRARY.ConditionalTests.TestConditional(testName, test));
            }
        }

        protected virtual void RefineInfoItems()
        {
            // In every subfield, positions 0 to 4 become SID, TRK, RST, RET and COM, each only
            // when its tag is present; a position without a tag keeps its original item.
            foreach(var subField in this.SubFields.ToList())
            {
                if(LIBRARY_AN.Fields.SubFieldUtilities.InfoItemTagPresent(subField, 0))
                {
                    subField.InformationItems[0] = new AN_CTS.Classes.Traditional.Tagged.InformationItem(subField.InformationItems[0], new AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_024_SID_2013());
                }
                if(LIBRARY_AN.Fields.SubFieldUtilities.InfoItemTagPresent(subField, 1))
                {
                    subField.InformationItems[1] = new AN_CTS.Classes.Traditional.Tagged.InformationItem(subField.InformationItems[1], new AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_024_TRK_2013());
                }
                if(LIBRARY_AN.Fields.SubFieldUtilities.InfoItemTagPresent(subField, 2))
                {
                    subField.InformationItems[2] = new AN_CTS.Classes.Traditional.Tagged.InformationItem(subField.InformationItems[2], new AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_024_RST_2013());
                }
                if(LIBRARY_AN.Fields.SubFieldUtilities.InfoItemTagPresent(subField, 3))
                {
                    subField.InformationItems[3] = new AN_CTS.Classes.Traditional.Tagged.InformationItem(subField.InformationItems[3], new AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_024_RET_2013());
                }
                if(LIBRARY_AN.Fields.SubFieldUtilities.InfoItemTagPresent(subField, 4))
                {
                    subField.InformationItems[4] = new AN_CTS.Classes.Traditional.Tagged.InformationItem(subField.InformationItems[4], new AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_024_COM_2013());
                }
            }
        }
    }
}

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.Fields
{
    using AN_CTS = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS;
    using LIBRARY_AN = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;

    /// <summary>
    /// Lists the same XmlInclude types as the 2013 class; the shape, test and refinement rules are
    /// inherited unchanged.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_024_RET_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_024_COM_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_024_TRK_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_024_RST_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(AN_CTS.StandardInformation.FieldDescriptions.Type11.Info_11_024_SID_2013))]
    public class Field_11_024_An2015 : Field_11_024_An2013
    {
        public Field_11_024_An2015() : base()
        {
        }

        public Field_11_024_An2015(LIBRARY_AN.Fields.TaggedField baseField) : base(baseField)
        {
            // Sets the same mnemonic that the base constructor already assigned, after the base
            // has wrapped the items.
            this.Mnemonic = "DCD";
        }
    }
} 
