/*
 * Defines and tests the optional domain name field, which holds information items in its first
 * subfield. The constructor sets the metadata and gives item 0 the DNM description and item 1 the
 * DVN description, each only when its tag is present. Test runs the base checks and an item count
 * check. It then tests the individual items only when the field has a proper shape.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using ISubField = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.ISubField;
using TaggedField = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.TaggedField;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type01.Fields
{
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01.Info_01_013_DVN_2011))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01.Info_01_013_DNM_2011))]
    public class Field_01_013_An2011 : TaggedField
    {
        public Field_01_013_An2011() { }
        public Field_01_013_An2011(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "Domain Name";
            this.Mnemonic = "DOM";
            this.CondCode = eCondition.Optional;
            this.Structure = eFieldStructure.MutipleInformationItems;
            this.RefineInfoItems();
        }
        /// <summary>
        /// Shape is judged by ProperShapeInfoItems against two items; per-item tests depend on it.
        /// </summary>
        public override bool ProperShape
        {
            get { return FieldLevelTester.ProperShapeInfoItems(this, 2); }
        }
        public override void Test()
        {
            base.Test();
            // The count list holds only 2, matching the two items that the shape check expects.
            List<uint> counts = new List<uint> { 2 };
            this.Results.Add(FieldLevelTester
                .InfoItemCountMandatoryAndOptional(this, 2, counts));
            // A malformed field keeps the count result but skips the per-item tests.
            if (!this.ProperShape)
                return;
            this.TestInfoItems();
        }

        /// <summary>
        /// Unlike the transaction content field, Test does not call this again, so items get their
        /// descriptions only at construction. Both slots are tag-checked, so a missing DVN tag
        /// leaves item 1 unrefined.
        /// </summary>
        private void RefineInfoItems()
        {
            ISubField sb = this.SubFields[0];
            if (sb.InfoItemTagPresent(0))// DNM 0
                sb.InformationItems[0] = new InformationItem(sb.InformationItems[0],
                    new Info_01_013_DNM_2011());
            if (sb.InfoItemTagPresent(1))// DVN 1
                sb.InformationItems[1] = new InformationItem(sb.InformationItems[1],
                    new Info_01_013_DVN_2011());
        }
    }
}
