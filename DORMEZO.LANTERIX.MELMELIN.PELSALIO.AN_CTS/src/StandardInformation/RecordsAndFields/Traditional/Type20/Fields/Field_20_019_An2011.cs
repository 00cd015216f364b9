/*
 * Describes and checks a time index field of 1 to 99 subfields, each a pair of items wrapped as
 * Info_20_019_TIS_2011 at index 0 and Info_20_019_TIE_2011 at index 1. Wrapping happens in the
 * constructor and again at the start of Test, so the count, per-item and cross-item checks all see
 * the typed items.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type20;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type20.Fields
{
    [XmlInclude(typeof(Info_20_019_TIE_2011))]
    [XmlInclude(typeof(Info_20_019_TIS_2011))]

    public class Field_20_019_An2011 : TaggedField 
    {
        public Field_20_019_An2011() { }

        public Field_20_019_An2011(TaggedField baseField)
            : base((TraditionalField)baseField)
        {
            ContentDescription = "Time Index";
            Mnemonic = "TIX";

            CondCode = Library_AN.Enumerations.eCondition.Optional;
            Structure = Library_AN.Enumerations.eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // The shape holds only for 1 to 99 subfields that each hold exactly two items; a
                // single subfield with one item makes the whole field fail.
                return
                    // 1..99 subfields
                    1 <= SubFields.Count && SubFields.Count <= 99
                    &&
                    // each subfield has two info items
                    SubFields.ToList().All(sf => sf.InformationItems.Count == 2)
                    ;
            }
        }
        public override void Test()
        {
            RefineInfoItems();   
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 99));

            // Both items are mandatory in every subfield; no list of optional items is passed
            // here.
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);

            TestInfoItems();

            // The TIE-versus-TIS comparison runs last, after the count and per-item results are
            // recorded. No shape guard precedes it, so it runs whether or not ProperShape holds.
            FieldLevelTester.AddTestTieGreaterThanTis(this);
        }

        private void RefineInfoItems()
        {
            foreach (SubField subField in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0],
                        new Info_20_019_TIS_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1],
                        new Info_20_019_TIE_2011());
            }
        }
    }
}
