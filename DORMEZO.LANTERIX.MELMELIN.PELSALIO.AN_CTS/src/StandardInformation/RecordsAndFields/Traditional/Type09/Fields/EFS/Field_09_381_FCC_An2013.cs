/*
 * Adapts a generic tagged field into the FCC field, whose subfields hold four information items
 * mapped to the FTF, FTO, FTC and COM value descriptions. Construction copies the base field, sets
 * the descriptive properties and wraps the present items. Test runs the count checks. Then, only
 * when ProperShape holds, it runs the per-item tests and one conditional test per subfield about
 * the FTC and COM items. ProperShape demands 1 to 999 subfields and exactly four items in each
 * subfield.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using lib = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    //----------------------------------------------------------------------------
    //              Information Item  INFORMATION CLASS  NBITestObjectModel
    //----------------------------------------------------------------------------
    [XmlInclude(typeof(Info_09_381_FTC_2013))]
    [XmlInclude(typeof(Info_09_381_FTO_2013))]
    [XmlInclude(typeof(Info_09_381_FTF_2013))]
    [XmlInclude(typeof(Info_09_381_COM_2013))]
    public class Field_09_381_FCC_An2013 :
        DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.TaggedField
    {
        #region Construction

        /// <summary>
        /// Parameterless constructor for XmlSerializer. It sets nothing.
        /// </summary>
        public Field_09_381_FCC_An2013()
        {
        }

        public Field_09_381_FCC_An2013(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "EFS Feature Color";
            this.Mnemonic = "FCC";
            this.Structure = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            this.CondCode = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eCondition.Reserved;

            // Runs after the base copy, so the items to wrap are already in place.
            this.RefineInfoItems();
        }

        #endregion

        #region ProperShape Property

        public override bool ProperShape
        {
            get
            {
                // All() returns true on an empty list, so a field with no subfields is rejected
                // here first.
                if (this.SubFields.Count < 1) return false;
                if (this.SubFields.Count > 999) return false;

                // Stricter than a range: a subfield with 3 items makes the field fail, which skips
                // both the item tests and the FTC/COM test below.
                return this.SubFields.ToList().All(sf => sf.InformationItems.Count == 4);
            }
        }

        #endregion

        #region Tests

        public override void Test()
        {
            base.Test();
            base.Results.Add(Classes.Traditional.TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 999));
            // Unlike the single-count checks in the other fields, this one receives the total 4, a
            // list holding 3 and 4, and 0.
            Classes.Traditional.TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 4, new List<uint>() { 3, 4 }, 0);

            if (!this.ProperShape) return;

            this.TestInfoItems();
            // Runs after TestInfoItems and, like it, only on a properly shaped field, because it
            // addresses item indexes 2 and 3.
            this.AddTest_DependentFtcAndOrCom();
        }

        /// <summary>
        /// Adds one conditional result to each subfield rather than to the field. For subfield idx
        /// it builds presence conditions on item index 2 (FTC) and item index 3 (COM), and then
        /// evaluates them as a group.
        /// </summary>
        protected void AddTest_DependentFtcAndOrCom()
        {
            // Every subfield's result carries this same test name.
            string testName = this.TestNameFormat("Conditional-FTC-COM");
            // idx is the subfield's position and is given, together with this field, to each
            // condition. It is advanced at the end of each pass so it stays in step with the loop.
            int idx = 0;

            foreach (Library_AN.Fields.SubField subField in this.SubFields.ToList())
            {
                Conditionals.Traditional.CondInfoItemPresentByIdx cond1 = new Conditionals.Traditional.CondInfoItemPresentByIdx(this, idx, 2, "FTC", false);
                Conditionals.Traditional.CondInfoItemPresentByIdx cond2 = new Conditionals.Traditional.CondInfoItemPresentByIdx(this, idx, 3, "COM", false);

                // Groups cond1 and cond2 so that one result per subfield covers both items.
                lib.Classes.ConditionGroup condGroup = new lib.Classes.ConditionGroup(new List<lib.Interfaces.IConditional>() { cond1, cond2 }, false, false, false);
                subField.Results.Add(ConditionalTests.TestConditional(testName, condGroup));

                ++idx;
            }
        }

        #endregion

        #region RefineInfoItems

        private void RefineInfoItems()
        {
            // Replaces items inside each subfield. The SubFields collection itself is not changed,
            // so iterating over a ToList snapshot is enough.
            foreach (SubField subField in this.SubFields.ToList())
            {
                // Slots 0 to 3 get FTF, FTO, FTC and COM. FTC at index 2 and COM at index 3 are
                // the same positions that AddTest_DependentFtcAndOrCom checks.
                if (subField.InfoItemTagPresent(0))
                    subField.InformationItems[0] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[0], new Info_09_381_FTF_2013());

                if (subField.InfoItemTagPresent(1))
                    subField.InformationItems[1] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[1], new Info_09_381_FTO_2013());

                if (subField.InfoItemTagPresent(2))
                    subField.InformationItems[2] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[2], new Info_09_381_FTC_2013());

                if (subField.InfoItemTagPresent(3))
                    subField.InformationItems[3] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[3], new Info_09_381_COM_2013());
            }
        }

        #endregion
    }
}
