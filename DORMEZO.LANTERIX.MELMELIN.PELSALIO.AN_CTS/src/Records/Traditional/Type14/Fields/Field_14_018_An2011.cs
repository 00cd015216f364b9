/*
 * Turns a generic tagged field into the "Amputated or Bandaged" field and validates it. The
 * constructor sets the field's metadata and then calls RefineInfoItems, which replaces the first
 * and second information item of each subfield with items carrying descriptors. Test runs that
 * refinement again before the base tests, then checks for 1 to 5 subfields with exactly two items
 * each. Per-item tests run only when the shape is right. GetAbc is the hook that derived versions
 * override to change the descriptor for the second item.
 */
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type14;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Results;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields
{
    [XmlInclude(typeof(Info_XX_018_ABC_2011))]
    [XmlInclude(typeof(Info_14_018_FRAP_2011))]
    public class Field_14_018_An2011 : TaggedField
    {

        public Field_14_018_An2011()
        {
            //Parameterless constructor required for serialization.
        }

        public Field_14_018_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Amputated or Bandaged";
            Mnemonic = "AMP";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // Three subfields of two items each gives true; six subfields, or any subfield
                // with one or three items, gives false.
                return SubFields.Count >= 1 && SubFields.Count <= 5 &&
                       SubFields.All(s => s.InformationItems.Count == 2);
            }
        }

        private void RefineInfoItems()
        {
            foreach (SubField sf in SubFields)
            {
                // An item is replaced only when the utility reports that index present, so short
                // subfields are left as they are rather than indexed past their end.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0],
                        new Info_14_018_FRAP_2011());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                {
                    sf.InformationItems[1] = GetAbc(sf.InformationItems[1]);
                }
            }
        }

        /// <summary>
        /// RefineInfoItems calls this from the base constructor, and C# dispatches that call to a
        /// derived override even during base construction.
        /// </summary>
        protected virtual InformationItem GetAbc(InformationItem ii)
        {
            return new InformationItem(ii, new Info_XX_018_ABC_2011(RecordType));
        }

        public override void Test()
        {
            //Refining pieces that the base didn't know how to evolve at time of object creation.
            RefineInfoItems();

            base.Test();

            Results.Add(Classes.Traditional.TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 5));
            Classes.Traditional.TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);

            // The count failures are already recorded above, so returning here keeps TestInfoItems
            // off missing items.
            if (!ProperShape)
                return;

            TestInfoItems();
        }

    }
}
