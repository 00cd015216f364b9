/*
 * Describes and checks one field made of a single set of two information items. The constructor
 * that takes a base field sets the description, mnemonic, mandatory condition and structure, then
 * attaches value descriptors to the items present at positions 0 and 1. Test attaches those
 * descriptors again, runs the base checks and records an item-count result. It goes on to per-item
 * tests only when ProperShape holds. The descriptor for position 1 comes from the virtual
 * RefineFic, so a subclass can swap it and keep everything else.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type14;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using System.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type14.Fields
{
    [XmlInclude(typeof(Info_14_014_FIC_2011))]
    [XmlInclude(typeof(Info_14_014_DFP_2011))]
    public class Field_14_014_An2011 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// Leaves every property unset and attaches no descriptors; XmlSerializer needs a
        /// parameterless constructor, and Test refines the items before checking anyway.
        /// </summary>
        public Field_14_014_An2011() { }

        public Field_14_014_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Print Position Descriptors";
            Mnemonic = "PPD";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.MutipleInformationItems;
            RefineInfoItems();
        }

        #endregion Constructors

        #region Properties

        public override bool ProperShape
        {
            get
            {
                // Delegates the shape rule to FieldLevelTester with an expected item count of 2.
                return FieldLevelTester.ProperShapeInfoItems(this, 2);
            }
        }

        #endregion Properties

        #region Methods

        public override void Test()
        {
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTester.InfoItemCountAllMandatory(this, 2));
            // Per-item tests are skipped when the shape is off, so they only see the expected two
            // items.
            if (!ProperShape) { return; }
            TestInfoItems();
        }

        #region Helper Methods

        #region Common

        protected virtual Classes.Traditional.Tagged.InformationItem RefineFic(IInformationItem ii)
        {
            return new Classes.Traditional.Tagged.InformationItem(ii, new Info_14_014_FIC_2011());
        }

        #endregion Common

        protected void RefineInfoItems()
        {
            foreach (SubField subField in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0)) { subField.InformationItems[0] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[0], new Info_14_014_DFP_2011()); }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1)) { subField.InformationItems[1] = RefineFic(subField.InformationItems[1]); }
            }
        }

        #endregion Helper Methods

        #endregion Methods
    }
}
