/*
 * Describes the mandatory redaction diary field of a Type-11 record under the 2013 tag layout.
 * Each subfield is one repeating set of five items: SID, TRK, RST, RET, COM. The seeding
 * constructor labels the field and wraps the items of every subfield. Test records the subfield
 * count range and the per-subfield item counts, then stops if the shape is wrong. Otherwise it
 * compares each RET with its RST before running the per-item tests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation;

using TraditionalCts = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

using System.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.Fields
{
    [XmlInclude(typeof(Info_11_022_SID_2013))]
    [XmlInclude(typeof(Info_11_022_TRK_2013))]
    [XmlInclude(typeof(Info_11_022_RST_2013))]
    [XmlInclude(typeof(Info_11_022_RET_2013))]
    [XmlInclude(typeof(Info_11_022_COM_2013))]
    public class Field_11_022_An2013 : TaggedField
    {

        //Default Constructor
        public Field_11_022_An2013() : base() { }

        //Constructor - seed TaggedField
        public Field_11_022_An2013(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "Redaction Diary";
            this.Mnemonic = "RDD";

            this.CondCode = eCondition.Mandatory;
            this.Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        /// <summary>
        /// Shape of the entire Field - All IIS counts
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                // The shape holds only for 1 to 600000 subfields that each have exactly five
                // items; for example, subfields of 5, 5 and 4 items fail, and so does a field with
                // no subfields.
                if ((SubFields.Count >= 1) && (SubFields.Count <= 600000))
                    return SubFields.ToList().All(sf => sf.InformationItems.Count == 5);
                else
                    return false;
            }
        }

        /// <summary>
        /// Run the tests
        /// </summary>
        public override void Test()
        {
            // if the Base has any tests, run them - this is where the Tag and Separators will be checked.
            base.Test();

            // items that can only be counted outside the owner's test fxn
            base.Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(
                this, 1u, 600000u,
                null, null));

            // Items 2 (TRK) and 5 (COM) are counted as optional and items 1, 3 and 4 as mandatory,
            // and the check is applied to every subfield.
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this,
                5u, new List<uint>() { 2u, 5u }, 0u);

            if (!this.ProperShape) return;

            // The RET-to-RST comparison runs before TestInfoItems, so its result is already on
            // each RET item when the item tests run.
            AddTestDependent_RET_Value();

            TestInfoItems();
        }

        protected virtual void AddTestDependent_RET_Value()
        {
            foreach (SubField sf in SubFields.ToList())
            {
                // Positions are zero-based: slot 2 is RST and slot 3 is RET within the same
                // subfield, so each comparison stays inside one diary entry.
                InformationItem rstItem = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 2);

                InformationItem retItem = SubFieldUtilities.GetInformationItemAt<InformationItem>(sf, 3);

                // A subfield without a RET item has nothing to compare and is skipped.
                if (retItem == null)
                    continue;

                // The test name is built from the RET item with the label Value-Dependent, so the
                // result reads as belonging to that item.
                string fieldName = retItem.TestNameFormat("Value-Dependent", null);

                // Builds a value comparison of this subfield's RET item against its RST item.
                CondVcValueCompare cond = new CondVcValueCompare(
                    retItem,
                    rstItem,
                    1,
                    false, false, false);
                var condResult = ConditionalTests.TestConditional(fieldName, cond);
                // The result is stored on the RET item's own Results, not on the field's.
                retItem.Results.Add(condResult);
            }
        }

        protected virtual void RefineInfoItems()
        {
            // Every subfield is refined, unlike the single-subfield fields, because each subfield
            // holds its own set of five items.
            foreach (SubField sf in SubFields.ToList())
            {
                // Slots are wrapped only when their tag is present, so a subfield with four items
                // gets no COM description.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_11_022_SID_2013());

                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_11_022_TRK_2013());

                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_11_022_RST_2013());

                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3], new Info_11_022_RET_2013());

                if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
                    sf.InformationItems[4] = new InformationItem(sf.InformationItems[4], new Info_11_022_COM_2013());
            }
        }
    }
}
