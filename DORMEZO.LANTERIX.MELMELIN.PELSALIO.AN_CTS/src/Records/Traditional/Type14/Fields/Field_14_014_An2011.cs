/*
 * Defines the PPD field, whose subfields hold two information items each, for the 2011 and 2013
 * editions. RefineInfoItems attaches a description to each item whose tag is present. Item 0 gets
 * the 2011 DFP description in both editions, and item 1 gets whatever RefineFic returns, which is
 * the only thing the 2013 class changes. Refinement runs in the copying constructor and again at
 * the start of Test, so descriptions are in place before the base and item-count checks. Item
 * values are tested only when ProperShape holds.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type14;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields
{
    [XmlInclude(typeof(Info_14_014_FIC_2011))]
    [XmlInclude(typeof(Info_14_014_DFP_2011))]
    public class Field_14_014_An2011 : TaggedField
    {
        #region Public Constructors - (0, 1, 3)

        public Field_14_014_An2011()
        {
        }

        public Field_14_014_An2011(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "Print Position Descriptors";
            this.Mnemonic = "PPD";
            this.CondCode = eCondition.Dependent;
            this.Structure = eFieldStructure.MutipleInformationItems;

            // RefineFic is virtual, so when a Field_14_014_An2013 is built, this call already
            // yields the 2013 FIC description.
            this.RefineInfoItems();
        }

        #endregion Public Constructors - (0, 1, 3)

        #region Public Properties

        public override bool ProperShape
        {
            get
            {
                return FieldLevelTester.ProperShapeInfoItems(this, 2);
            }
        }

        #endregion Public Properties

        #region Protected Instance Methods - (2, 1, 2)

        protected void RefineInfoItems()
        {
            foreach (SubField sf in this.SubFields)
            {
                // Each position is wrapped only when its tag is present, so a subfield that lacks
                // an item is left as it is here, and the count problem is reported by Test.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0],
                        new Info_14_014_DFP_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                {
                    sf.InformationItems[1] = this.RefineFic(sf.InformationItems[1]);
                }
            }
        }

        /// <summary>
        /// This hook supplies the edition-specific description of the second item, so overriding it
        /// changes the edition without repeating the loop.
        /// </summary>
        protected virtual InformationItem RefineFic(InformationItem ii)
        {
            return new InformationItem(ii, new Info_14_014_FIC_2011());
        }

        #endregion Protected Instance Methods - (2, 1, 2)

        #region Public Instance Methods - (4, 0, 11)

        public override void Test()
        {
            // Refining again covers instances built through the parameterless constructor, which
            // skips constructor-time refinement.
            this.RefineInfoItems();

            base.Test();

            // Recorded before the shape gate, so a missing item is reported even when the item
            // tests are skipped.
            Results.Add(FieldLevelTester.InfoItemCountAllMandatory(this, 2));

            if (!this.ProperShape) return;

            this.TestInfoItems();
        }

        #endregion Public Instance Methods - (4, 0, 11)
    }

    [XmlInclude(typeof(Info_14_014_FIC_2013))]
    [XmlInclude(typeof(Info_14_014_DFP_2011))]
    public class Field_14_014_An2013 : Field_14_014_An2011
    {
        #region Public Constructors - (0, 1, 0)

        public Field_14_014_An2013()
        {
        }

        public Field_14_014_An2013(TaggedField baseField)
            : base(baseField)
        {
        }

        #endregion Public Constructors - (0, 1, 0)

        #region Protected Instance Methods - (0, 1, 1)

        /// <summary>
        /// Only the second item changes edition. The first keeps the 2011 DFP description, which is
        /// why that type is still included for XML serialization.
        /// </summary>
        protected override InformationItem RefineFic(InformationItem ii)
        {
            return new InformationItem(ii, new Info_14_014_FIC_2013());
        }

        #endregion Protected Instance Methods - (0, 1, 1)
    }
}
