/*
 * Re-types a generic tagged field as field 21.019 by wrapping each subfield's first two items with
 * TIS and TIE descriptions, and then validates it. The copy constructor and Test both call
 * RefineInfoItems, so the items carry their specific descriptions before Test checks the subfield
 * count, the per-subfield item count, each single item and finally the TIE/TIS relation.
 */
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type21;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

#nullable enable
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type21.Fields
{
    /// <summary>
    /// The XmlInclude list names both info-item classes that RefineInfoItems installs, so XML
    /// serialization can handle the refined items.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_21_019_TIE_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_21_019_TIS_2011))]
    public class Field_21_019_An2011 : TaggedField
    {
        /// <summary>
        /// This class sets no metadata here. Only the copy constructor fills in description,
        /// mnemonic, condition and structure.
        /// </summary>
        public Field_21_019_An2011()
        {
        }

        /// <summary>
        /// Field 21.019 (time index) is optional, with 1 to 99 subfields of two items each.
        /// </summary>
        public Field_21_019_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Time Index";
            Mnemonic = "TIX";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }

        /// <summary>
        /// Each subfield needs exactly two items: TIS at position 0 and TIE at position 1.
        /// </summary>
        public override bool ProperShape => SubFields.Count is >= 1 and <= 99 && SubFields.ToList().All(sf => (sf.InformationItems.Count) == 2);

        public override void Test()
        {
            // Wrapping again here covers items added or replaced since construction.
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 99));
            // Both items are mandatory in every subfield.
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);
            TestInfoItems();
            // The TIE-after-TIS check runs last, after the single items have been tested
            // individually.
            FieldLevelTester.AddTestTieGreaterThanTis(this);
        }

        private void RefineInfoItems()
        {
            foreach (var subField in SubFields.ToList())
            {
                // Wrapping is by position, and each position is checked on its own. An item whose
                // tag is absent keeps its generic form, while the other position can still be
                // wrapped.
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0)) subField.InformationItems[0] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[0], new Info_21_019_TIS_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1)) subField.InformationItems[1] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[1], new Info_21_019_TIE_2011());
            }
        }
    }
}
