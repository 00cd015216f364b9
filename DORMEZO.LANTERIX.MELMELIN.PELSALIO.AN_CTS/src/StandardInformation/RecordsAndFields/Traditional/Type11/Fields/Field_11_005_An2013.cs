/*
 * Describes field 11.005 as a tagged field of up to four information items and checks its layout.
 * The copying constructor sets the field's description, mnemonic, condition and structure, then
 * gives each present item of the first subfield its own typed description. Test runs the inherited
 * checks, records an item-count result, and runs the per-item tests only when the field has the
 * four-item shape.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.Fields
{
    /// <summary>
    /// XmlInclude registers these item description types with XmlSerializer so their instances can
    /// be written and read where a base type is declared.
    /// </summary>
    [XmlInclude(typeof(Info_11_005_SON_2013))]
    [XmlInclude(typeof(Info_11_005_POC_2013))]
    [XmlInclude(typeof(Info_11_005_CSC_2013))]
    [XmlInclude(typeof(Info_11_005_STC_2013))]
    public class Field_11_005_An2013 : TaggedField // 11.005
    {
        /// <summary>
        /// XmlSerializer needs a parameterless constructor; this one sets none of the metadata that
        /// the copying constructor sets.
        /// </summary>
        public Field_11_005_An2013()
        {
        }

        public Field_11_005_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Voice Recording Source Organization";
            Mnemonic = "VRSO";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.MutipleInformationItems;

            // This runs after the metadata is set, and because it is virtual, a subclass override
            // executes here before that subclass's own constructor body.
            RefineInfoItems();
        }

        public override bool ProperShape => FieldLevelTester.ProperShapeInfoItems(this, 4);

        public override void Test()
        {
            base.Test();

            var optional = new List<uint> {2, 3, 4};
            // Of the 4 items, numbers 2, 3 and 4 are passed as optional, so number 1 is the one
            // left out of the list.
            Results.Add(FieldLevelTester.InfoItemCountMandatoryAndOptional(this, 4, optional));

            if (!ProperShape) return;

            TestInfoItems();
        } // Test

        protected virtual void RefineInfoItems()
        {
            // Only the first subfield is refined, and a position is replaced only when its tag is
            // present. Position 0 gets STC, 1 SON, 2 POC and 3 CSC.
            var subField = SubFields[0];

            if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                subField.InformationItems[0] = new InformationItem(subField.InformationItems[0],
                    new Info_11_005_STC_2013());

            if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                subField.InformationItems[1] = new InformationItem(subField.InformationItems[1],
                    new Info_11_005_SON_2013());

            if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                subField.InformationItems[2] = new InformationItem(subField.InformationItems[2],
                    new Info_11_005_POC_2013());

            if (SubFieldUtilities.InfoItemTagPresent(subField, 3))
                subField.InformationItems[3] = new InformationItem(subField.InformationItems[3],
                    new Info_11_005_CSC_2013());
        } // RefineInfoItems
    } // Field_11_005_An2013
} // namespace
