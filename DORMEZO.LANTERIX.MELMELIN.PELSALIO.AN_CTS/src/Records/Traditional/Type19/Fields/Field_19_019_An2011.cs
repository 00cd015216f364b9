/*
 * Describes and validates the optional plantar segment position field of a Type 19 record. Each of
 * one to five sub-fields holds an FRSP item, a NOP item and then alternating HPO and VPO items.
 * RefineInfoItems attaches a value description to every item by its position. Test repeats that
 * step, then checks the sub-field count, the NOP item, vertex uniqueness and finally each item.
 * TestVertices is virtual, so a derived version can change the uniqueness rule while keeping this
 * order.
 */
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type19;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19.Fields
{
    ///<summary>
    /// Class Field_19_019_An2011 extends TaggedField
    /// Friction Ridge - Plantar Segment Position.  Version 2011.
    ///</summary>
    [XmlInclude(typeof(Info_XX_YYY_HPO_2011))]
    [XmlInclude(typeof(Info_XX_YYY_VPO_2011))]
    [XmlInclude(typeof(Info_19_019_FRSP_2011))]
    [XmlInclude(typeof(Info_XX_YYY_NOP_2011_Min3))]
    public class Field_19_019_An2011 : TaggedField
    {
        public Field_19_019_An2011()
        {
        }

        public Field_19_019_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Friction Ridge - Plantar Segment Position";
            Mnemonic = "FSP";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // Each sub-field needs at least eight items and an even count. Eight means two
                // leading items plus three HPO/VPO pairs, while nine fails the even test.
                return SubFields.Count >= 1 &&
                       SubFields.Count <= 5 &&
                       SubFields.Select(sf => sf.InformationItems.Count).All(iiCount => iiCount >= 8 && iiCount%2 == 0);
            }
        }

        protected void RefineInfoItems()
        {
            foreach (SubField sf in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    //Numeric/Mandatory/Repeating/Max 5/Max 2
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_19_019_FRSP_2011());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                {
                    //Numeric/Mandatory/Non-repeating/Max 3/Max 1
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1],
                                                                 new Info_XX_YYY_NOP_2011_Min3(RecordType, FieldNumber));
                }

                // From index 2 on, even indexes get the HPO description and odd ones the VPO
                // description, so items 2 and 3 form the first pair and items 4 and 5 the second.
                for (int i = 2; i < sf.InformationItems.Count; i++)
                {
                    //Numeric/Mandatory/Repeating/Max4 (H3 even, V3 odd)
                    sf.InformationItems[i] = (i % 2 == 0)
                                                 ? new InformationItem(sf.InformationItems[i],
                                                                       new Info_XX_YYY_HPO_2011(RecordType, FieldNumber))
                                                 : new InformationItem(sf.InformationItems[i],
                                                                       new Info_XX_YYY_VPO_2011(RecordType, FieldNumber));
                }
            }
        }

        public override void Test()
        {
            // Runs first so that instances from the parameterless constructor, which skips
            // RefineInfoItems, and items changed since construction are described before any
            // check.
            RefineInfoItems();
            base.Test();

            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 5));
            SubFieldLevelTester.TestNopInfoItemCount(this, 1, 3, false);

            // Vertex and item checks rely on the even, paired layout, so they are skipped when the
            // shape is wrong; the count testers above have already run by then.
            if (!ProperShape)
                return;

            TestVertices();
            TestInfoItems();
        }

        /// <summary>
        /// Passes item index 1 and the flags false, false to TestNopVerticesUnique; overrides can
        /// change these arguments without touching the order in Test.
        /// </summary>
        protected virtual void TestVertices()
        {
            //Each value pair should be unique. Indicator = descriptive (no LIH or RIH).
            SubFieldLevelTester.TestNopVerticesUnique(this, 1, false, false);
        }
    }
}
