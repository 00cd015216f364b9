/*
 * Checks the lower eyelid boundary with the same rules as the upper eyelid field. Item 0 gets the
 * Type 17 BYC description, item 1 gets the Min3 NOP description, and later items alternate between
 * HPO and VPO. The copy constructor sets the description, mnemonic, optional condition and
 * structure, then wraps the items. Test re-wraps, runs the base checks and a NOP count check with
 * 3, and then, only when ProperShape holds, checks vertex uniqueness and each item.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type17;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type17.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    [XmlInclude(typeof(Info_17_XXX_BYC_2011))]
    [XmlInclude(typeof(Info_XX_YYY_HPO_2011))]
    [XmlInclude(typeof(Info_XX_YYY_NOP_2011_Min3))]
    [XmlInclude(typeof(Info_XX_YYY_VPO_2011))]
    public class Field_17_036_An2011: TaggedField
    {
        /// <summary>
        /// This parameterless form exists for XmlSerializer. No properties are set and no items are
        /// wrapped until Test.
        /// </summary>
        public Field_17_036_An2011()
            : base()
        {
        }
        public Field_17_036_An2011(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "Lower Eyelid Boundary";
            this.Mnemonic = "LEB";
            this.CondCode = eCondition.Optional;
            this.Structure = eFieldStructure.MutipleInformationItems;
            this.RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                return FieldLevelTester.ProperShapeInfoItemsCountVaries(this, 6, true);
            }
        }

        /// <summary>
        /// Tag presence guards only items 0 and 1, which get BYC and NOP_Min3. Every item from
        /// index 2 is wrapped by parity: even positions get HPO and odd positions VPO. Five items,
        /// for instance, give HPO at 2 and 4 and VPO at 3.
        /// </summary>
        private void RefineInfoItems()
        {
            SubField subfield = SubFields[0];
            if (SubFieldUtilities.InfoItemTagPresent(subfield, 0))
            {
                subfield.InformationItems[0] = new InformationItem(subfield.InformationItems[0], new Info_17_XXX_BYC_2011(this.FieldNumber));
            }

            if (SubFieldUtilities.InfoItemTagPresent(subfield, 1))
            {
                subfield.InformationItems[1] = new InformationItem(subfield.InformationItems[1], new Info_XX_YYY_NOP_2011_Min3(this.RecordType, this.FieldNumber));
            }

            for (int i = 2; i < subfield.InformationItems.Count; i++)
            {
                subfield.InformationItems[i] = (i%2 == 0) ? new InformationItem(subfield.InformationItems[i], new Info_XX_YYY_HPO_2011(this.RecordType, this.FieldNumber)) : new InformationItem(subfield.InformationItems[i], new Info_XX_YYY_VPO_2011(this.RecordType, this.FieldNumber));
            }
        }

        public override void Test()
        {
            RefineInfoItems();
            base.Test();

            // The count check is passed 3, in line with the Min3 NOP description. It runs before
            // the shape gate, so its result survives a failed shape.
            SubFieldLevelTester.TestNopInfoItemCount(this, 1, 3, false);

            if (!this.ProperShape)
            {
                return;
            }

            // Vertex uniqueness and per-item tests run only once the shape is confirmed.
            SubFieldLevelTester.TestNopVerticesUnique(this, 1, false, false);

            this.TestInfoItems();
        }


    }
}
