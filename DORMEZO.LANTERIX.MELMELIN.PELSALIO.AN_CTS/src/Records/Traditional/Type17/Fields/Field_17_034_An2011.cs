/*
 * Checks a boundary field whose first subfield holds a varying number of items. Item 0 gets a BYC
 * description, item 1 gets NOP, and every later item alternates between HPO and VPO. The copy
 * constructor sets the description, mnemonic, optional condition and structure before wrapping.
 * Test re-wraps, runs the base checks and a NOP count check, and only when ProperShape holds goes
 * on to vertex uniqueness and per-item tests.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    [XmlInclude(typeof(Info_XX_YYY_VPO_2011))]
    [XmlInclude(typeof(Info_XX_YYY_BYC_2011))]
    [XmlInclude(typeof(Info_XX_YYY_NOP_2011))]
    [XmlInclude(typeof(Info_XX_YYY_HPO_2011))]
    public class Field_17_034_An2011: TaggedField
    {
        /// <summary>
        /// This parameterless form exists for XmlSerializer. It sets nothing and wraps nothing
        /// until Test runs.
        /// </summary>
        public Field_17_034_An2011()
            : base()
        {
        }
        public Field_17_034_An2011(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "Iris Sclera Boundary";
            this.Mnemonic = "ISB";
            this.CondCode = eCondition.Optional;
            this.Structure = eFieldStructure.MutipleInformationItems;
            this.RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // Uses the same shared varying-count shape check, with 6 and true, as the pupil
                // boundary field.
                return FieldLevelTester.ProperShapeInfoItemsCountVaries(this, 6, true);
            }
        }

        /// <summary>
        /// Items 0 and 1 are wrapped only when their tag is present. Each item from index 2 on is
        /// wrapped regardless: even positions get HPO and odd ones VPO. With 6 items, for example,
        /// 2 and 4 become HPO and 3 and 5 become VPO.
        /// </summary>
        private void RefineInfoItems()
        {
            SubField subfield = SubFields[0];
            if (SubFieldUtilities.InfoItemTagPresent(subfield, 0))
            {
                subfield.InformationItems[0] = new InformationItem(subfield.InformationItems[0], new Info_XX_YYY_BYC_2011(this.RecordType, this.FieldNumber));
            }

            if (SubFieldUtilities.InfoItemTagPresent(subfield, 1))
            {
                subfield.InformationItems[1] = new InformationItem(subfield.InformationItems[1], new Info_XX_YYY_NOP_2011(this.RecordType, this.FieldNumber));
            }

            for (int i = 2; i < subfield.InformationItems.Count; i++)
            {
                subfield.InformationItems[i] = (i % 2 == 0) ? new InformationItem(subfield.InformationItems[i], new Info_XX_YYY_HPO_2011(this.RecordType, this.FieldNumber)) : new InformationItem(subfield.InformationItems[i], new Info_XX_YYY_VPO_2011(this.RecordType, this.FieldNumber));
            }
        }

        public override void Test()
        {
            RefineInfoItems();
            base.Test();

            // Runs ahead of the shape gate, so a count finding is recorded even when the shape
            // check fails.
            SubFieldLevelTester.TestNopInfoItemCount(this, 1, 2, false);

            if (!this.ProperShape)
            {
                return;
            }

            // Uniqueness and per-item tests need the expected layout, so they come only after the
            // shape passes.
            SubFieldLevelTester.TestNopVerticesUnique(this, 1, false, false);

            this.TestInfoItems();
        }
    }
}
