/*
 * Checks a dependent field of 1 to 9 subfields, each holding two information items. Items at
 * positions 0 and 1 of every subfield are wrapped with the PDF and FIC descriptors. This wrapping
 * happens in the constructor and again at the start of Test, so items set after construction also
 * get descriptors. Test adds the base results and a count result, then tests the information items
 * only when ProperShape holds.
 */
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type13;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using System.Linq;
using System.Xml.Serialization;
using value = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type13.Fields
{
    /// <summary>
    /// Search Position Descriptors
    /// NOTE: Field is not defined in ANSI/PELSALIO-MELMELIN-1.000-2011 (v4.0) or FBI EBTS v9.3
    /// </summary>    
    [XmlInclude(typeof(Info_13_014_PDF_2011))]
    [XmlInclude(typeof(Info_13_014_FIC_2011))]
    public class Field_13_014_An2011 : TaggedField
    {
        public Field_13_014_An2011() { }

        public Field_13_014_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Search Position Descriptors";
            Mnemonic = "SPD";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }

        #region TraditionalField Members
        public override bool ProperShape
        {
            get
            {
                // Zero or ten subfields fail here before any item count is checked.
                if (SubFields.Count < 1 || SubFields.Count > 9)
                    return false;
                // Every subfield needs exactly two items; subfields holding 2, 2 and 1 items make
                // the shape false.
                return SubFields.ToList().All(s => s.InformationItems.Count == 2);
            }
        }
        #endregion

        public override void Test()
        {
            // Items are wrapped again before any test runs, so the tests see the current items
            // with their descriptors.
            RefineInfoItems();
            base.Test();

            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 9));
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);

            //if the field shape is wrong do not test the info items
            if (!ProperShape)
                return;

            TestInfoItems();
        }

        private void RefineInfoItems()
        {
            foreach (SubField subField in SubFields.ToList())
            {
                // Each position is wrapped only when InfoItemTagPresent reports it. Positions 0
                // and 1 are checked separately, so one can be wrapped without the other.
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_13_014_PDF_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1], new Info_13_014_FIC_2011());
            }
        }
    }    
}
