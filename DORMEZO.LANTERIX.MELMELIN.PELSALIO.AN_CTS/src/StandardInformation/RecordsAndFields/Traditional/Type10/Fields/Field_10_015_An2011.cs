/*
 * Turns a tagged field into the dependent face path coordinates field (mnemonic FPFI), whose
 * number of information items varies. The first subfield's items are retyped by position: BYC at
 * 0, NOP at 1, then alternating HPO and VPO items. The constructor does this retyping once and
 * Test does it again at its start. Test then runs the base checks, the NOP count check and the
 * shape check. Only a well-shaped field then gets the vertex-uniqueness check and the per-item
 * tests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields
{
    /// <summary>
    /// These includes cover the four description types that RefineInfoItems can attach, so the
    /// items serialize to XML.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof (Info_XX_YYY_BYC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof (Info_XX_YYY_HPO_2011))]
    [System.Xml.Serialization.XmlInclude(typeof (Info_XX_YYY_NOP_2011))]
    [System.Xml.Serialization.XmlInclude(typeof (Info_XX_YYY_VPO_2011))]
    public class Field_10_015_An2011 : TaggedField
    {
        public Field_10_015_An2011()
        {
        }

        public Field_10_015_An2011(TaggedField baseField) : base((TraditionalField) baseField)
        {
            ContentDescription = "Face Image Path Coordinates in Full Image";
            Mnemonic = "FPFI";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.MutipleInformationItems;

            // Expects at least one subfield, because RefineInfoItems reads SubFields[0] without
            // checking.
            RefineInfoItems();
        }

#region Shape Characteristics / Information Item Content

        public override bool ProperShape
        {
            get
            {
                // Uses the shared tester's variable-count shape rule with the values 6 and true,
                // unlike the fixed-count rule used by the other fields here.
                return TraditionalCts.FieldLevelTester.ProperShapeInfoItemsCountVaries(this, 6, true);
            }
        }

        public override void Test()
        {
            // Retyping runs again before the base tests, so items added or replaced since
            // construction are also tested with descriptions.
            RefineInfoItems();
            base.Test();

            #region Evaluate InfoItems
            // Runs before the shape check, so the NOP count is checked even when the shape is
            // wrong.
            TraditionalCts.SubFieldLevelTester.TestNopInfoItemCount(this, 1, 2, false);
            if (ProperShape == false)
                return;  // No point in continuing. Shape wasn't right.
            #endregion Evaluate InfoItems

            #region Test InfoItems
            // Vertex uniqueness is checked only once the shape is known to be right.
            TraditionalCts.SubFieldLevelTester.TestNopVerticesUnique(this, 1);
            TestInfoItems();
            #endregion Test InfoItems
        }

#endregion Shape Characteristics / Information Item Content

#region Content Test Methods

        /// <summary>
        /// This method is private, unlike the other fields' versions, so a derived class cannot
        /// replace these descriptions.
        /// </summary>
        private void RefineInfoItems()
        {
            SubField sf0 = SubFields[0];

            // BYC
            if (SubFieldUtilities.InfoItemTagPresent(sf0, 0))
                sf0.InformationItems[0] = new InformationItem((IInformationItem) sf0.InformationItems[0],
                                                              new Info_XX_YYY_BYC_2011(RecordType,
                                                                                       FieldNumber));

            // NOP
            if (SubFieldUtilities.InfoItemTagPresent(sf0, 1))
                sf0.InformationItems[1] = new InformationItem((IInformationItem) sf0.InformationItems[1],
                                                              new Info_XX_YYY_NOP_2011(RecordType,
                                                                                       FieldNumber));

            // From position 2 on, even indexes become HPO and odd ones VPO. For example, with 6
            // items, positions 2 and 4 are HPO and 3 and 5 are VPO. Unlike positions 0 and 1,
            // these items are wrapped without a tag check.
            for (int i = 2; i < sf0.InformationItems.Count; i++)
            {
                // HPO
                if ((i%2) == 0)
                    sf0.InformationItems[i] = new InformationItem((IInformationItem) sf0.InformationItems[i],
                                                                  new Info_XX_YYY_HPO_2011(RecordType,
                                                                     FieldNumber ));
                else
                    sf0.InformationItems[i] = new InformationItem((IInformationItem) sf0.InformationItems[i],
                                                                  new Info_XX_YYY_VPO_2011(RecordType,
                                                                     FieldNumber));
            }
        }

#endregion Content Test Methods
    }
}
