/*
 * Checks one Type 17 field that holds a polygon as tagged information items in its first subfield.
 * The tagged-field constructor sets the field's description, mnemonic, optional condition and
 * structure, then calls RefineInfoItems. RefineInfoItems replaces each raw item with a CTS item
 * paired with a value description: BYC at index 0, NOP at index 1, then HPO and VPO alternating.
 * Test refines again, runs the base checks and the NOP count check, and goes on to the vertex and
 * per-item tests only when the shape is proper.
 */
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type17.Fields
{
    /// <summary>
    /// This field defines contains polygon vertices of the outer iris border
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_YYY_NOP_2011))]

    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_YYY_BYC_2011))]

    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_YYY_HPO_2011))]

    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_YYY_VPO_2011))]

    public class Field_17_034_An2011 : Library_AN.Fields.TaggedField
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Field_17_034_An2011()
            : base()
        {
        }

        /// <summary>
        /// Constructor from a tagged field
        /// </summary>
        /// <param name="baseField">The tagged field</param>
        public Field_17_034_An2011(Library_AN.Fields.TaggedField baseField)
            : base(baseField)
        {
            base.ContentDescription = "Iris Sclera Boundary";
            base.Mnemonic = "ISB";
            base.CondCode = Library_AN.Enumerations.eCondition.Optional;
            base.Structure = Library_AN.Enumerations.eFieldStructure.MutipleInformationItems;
            // This runs after the metadata is set. The parameterless constructor never refines,
            // which is why Test refines again.
            RefineInfoItems();
        }

        /// <summary>
        /// ProperShape indicates whether or not this object has a proper shape for it to be valid
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                return TraditionalCts.FieldLevelTester.ProperShapeInfoItemsCountVaries(this, 6, true);
            }
        }

        /// <summary>
        /// Test tests this object for conformance with the standard
        /// </summary>
        public override void Test()
        {
            RefineInfoItems();
            base.Test();
            TraditionalCts.SubFieldLevelTester.TestNopInfoItemCount(this, 1, 2);
            // A mis-shaped field stops here, so the uniqueness and per-item tests never run on it,
            // while the NOP count check above still reports its result.
            if (!ProperShape)
                return;
            TraditionalCts.SubFieldLevelTester.TestNopVerticesUnique(this, 1,false);
            TestInfoItems();
        }

        /// <summary>
        /// Change the base info items into CTS info items
        /// </summary>
        private void RefineInfoItems()
        {
            var sf = this.SubFields[0];
            // An index is wrapped only when its tag is present, and an absent tag leaves the raw
            // item in place.
            if (sf.InfoItemTagPresent(0))
            {
                sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_XX_YYY_BYC_2011(RecordType, FieldNumber));
            }
            if (sf.InfoItemTagPresent(1))
            {
                sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_XX_YYY_NOP_2011(RecordType, FieldNumber));
            }
            // Even indices get HPO and odd indices get VPO, so with 8 items, indices 2, 4 and 6
            // are HPO and 3, 5 and 7 are VPO, giving three pairs. With two or fewer items the loop
            // does nothing.
            for (int i = 2; i < sf.InformationItems.Count; i++)
            {
                sf.InformationItems[i] =
                    (i % 2 == 0)
                    ? new InformationItem(sf.InformationItems[i], new Info_XX_YYY_HPO_2011(RecordType, FieldNumber))
                    : new InformationItem(sf.InformationItems[i], new Info_XX_YYY_VPO_2011(RecordType, FieldNumber));
            }
        }
    }
}
