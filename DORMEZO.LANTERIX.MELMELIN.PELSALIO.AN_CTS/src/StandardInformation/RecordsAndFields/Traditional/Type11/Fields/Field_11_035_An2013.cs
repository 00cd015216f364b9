/*
 * Models and checks a Type-11 field whose subfields each hold two information items. The
 * converting constructor sets its description and dependent condition, then binds item 0 to the
 * SIL description and item 1 to the PTY description wherever those tags are present. Test runs
 * field-level count checks, then item tests only when every subfield has exactly two items.
 */
using System.Linq;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;
using TraditionalCts = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.Fields
{
    [XmlInclude(typeof(Info_11_035_SIL_2013))]
    [XmlInclude(typeof(Info_11_035_PTY_2013))]
    public class Field_11_035_An2013 : TaggedField
    {
        public Field_11_035_An2013()
        {
        }

        public Field_11_035_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Vocal Segment Processing Priority";
            Mnemonic = "PPY";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // Shape rule: 1 to 9 subfields, each with exactly two items; ten subfields, or one
                // subfield with a single item, fails.
                return (SubFields.Count >= 1 && SubFields.Count <= 9
                    && SubFields.ToList().All(sf => sf.InformationItems.Count == 2));
            }
        }

        public override void Test()
        {
            base.Test();

            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 9));
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);
            // Item tests run only on a proper shape, because they read items at the fixed
            // positions 0 and 1.
            if (!ProperShape) return;

            TestInfoItems();
        }

        protected virtual void RefineInfoItems()
        {
            foreach (SubField sf in SubFields.ToList())
            {
                // An item whose tag is absent stays unwrapped and carries no description for the
                // item tests.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0],
                    new Info_11_035_SIL_2013());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                {
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1],
                        new Info_11_035_PTY_2013());
                }
            }
        }
    }
}
