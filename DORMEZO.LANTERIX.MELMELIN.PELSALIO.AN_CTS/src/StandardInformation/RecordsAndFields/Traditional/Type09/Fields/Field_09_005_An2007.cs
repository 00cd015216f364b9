/*
 * Builds the field for the originating fingerprint reading system, marked optional and made of
 * several information items, and checks it. Test first rewraps the items at positions 0, 1 and 2
 * of the first subfield with their own descriptions. It then runs the base checks and the
 * item-count check. Per-item tests run only when the field has the expected three-item shape.
 */
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
    using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

    /// <summary>
    /// Information Items that are based on a defined field from the {0} version of the traditional standard.
    /// </summary>
    [XmlInclude(typeof(Info_09_005_OFR1_2007))]
    [XmlInclude(typeof(Info_09_005_OFR2_2007))]
    [XmlInclude(typeof(Info_09_005_OFR3_2007))]
    public class Field_09_005_An2007 : LegacyField
    {
        public Field_09_005_An2007()
        {
        }

        /// <summary>
        /// The constructor only sets the description, condition and structure, because the item
        /// refinement is left to Test.
        /// </summary>
        public Field_09_005_An2007(TaggedField baseField)
            : base(baseField, "OFR")
        {
            this.ContentDescription = "Originating fingerprint reading system";
            this.CondCode = eCondition.Optional;
            this.Structure = eFieldStructure.MutipleInformationItems;
        }

        public override bool ProperShape
        {
            // The shape check is handed to the shared tester with an expected count of three
            // information items.
            get { return FieldLevelTester.ProperShapeInfoItems(this, 3); }
        }

        /// <summary>
        /// Specification Dependent Testing
        /// </summary>
        public override void Test()
        {
            // Refining runs before base.Test so that the later checks work on the rewrapped items,
            // not the generic ones.
            this.RefineInfoItems();
            base.Test();
            this.Results.Add(FieldLevelTester.InfoItemCountMandatoryAndOptional(this, 3, new List<uint> { 3 }));
            // The count result is kept even when the shape is wrong, but item-level tests are
            // skipped then.
            if (ProperShape == false) { return; }
            this.TestInfoItems();
        }

        private void RefineInfoItems()
        {
            SubField sf = this.GetSubFieldAt(0);
            // With no first subfield nothing is rewrapped, and only subfield 0 is ever refined.
            if (sf == null) { return; }
            int idx = 0;
            // Each position is replaced only when its tag is present, so a missing item at
            // position 1 still leaves positions 0 and 2 refined.
            if (this.InfoItemTagPresent(0, idx))
            {
                sf.InformationItems[idx] = new InformationItem(sf.InformationItems[idx], new Info_09_005_OFR1_2007());
            }
            idx = 1;
            if (this.InfoItemTagPresent(0, idx))
            {
                sf.InformationItems[idx] = new InformationItem(sf.InformationItems[idx], new Info_09_005_OFR2_2007());
            }
            idx = 2;
            if (this.InfoItemTagPresent(0, idx))
            {
                sf.InformationItems[idx] = new InformationItem(sf.InformationItems[idx], new Info_09_005_OFR3_2007());
            }
        }
    }
}
