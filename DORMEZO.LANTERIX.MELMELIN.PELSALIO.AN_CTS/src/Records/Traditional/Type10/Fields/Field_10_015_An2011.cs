/*
 * Wraps a tagged field whose first subfield holds face path data: an item at index 0, a point
 * count at index 1, then alternating horizontal and vertical offsets. The base-field constructor
 * and Test both run RefineInfoItems. That method replaces each raw InformationItem with one that
 * carries a value description, so later tests see typed items. Test first runs the base test and
 * checks the point count against the item count. It stops if ProperShape fails, and only a
 * well-shaped field goes on to the vertex uniqueness check and the per-item tests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    /// <summary>
    /// XmlInclude makes these value description types known to XmlSerializer, because
    /// RefineInfoItems attaches them to the items at run time.
    /// </summary>
    [XmlInclude(typeof(Info_XX_YYY_BYC_2011)),
    XmlInclude(typeof(Info_XX_YYY_HPO_2011)),
    XmlInclude(typeof(Info_XX_YYY_NOP_2011)),
    XmlInclude(typeof(Info_XX_YYY_VPO_2011))]
    public class Field_10_015_An2011 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// XmlSerializer needs this parameterless constructor; it sets no metadata and does no
        /// refinement.
        /// </summary>
        public Field_10_015_An2011()
        {
        }

        /// <summary>
        /// The base constructor copies the parsed field; the field's metadata is then fixed before
        /// the items are typed.
        /// </summary>
        public Field_10_015_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Face Image Path Coordinates in Full Image";
            Mnemonic = "FPFI";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;

            RefineInfoItems();
        }

        #endregion

        #region Properties

        public override bool ProperShape
        {
            get
            {
                return FieldLevelTester.ProperShapeInfoItemsCountVaries(
                        this,
                        6,
                        true);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reads only SubFields[0], so at least one subfield must exist. Items 0 and 1 are replaced
        /// only when their tags are present, but every item from index 2 on is replaced with no
        /// presence check.
        /// </summary>
        private void RefineInfoItems()
        {
            SubField theSubField = SubFields[0];

            // T10.015.001 – BYC
            if (theSubField.InfoItemTagPresent(0))
            {
                theSubField.InformationItems[0]
                    = new InformationItem(
                        baseInfoItem: theSubField.InformationItems[0],
                        valueDescription: new Info_XX_YYY_BYC_2011(RecordType, FieldNumber));
            }

            // T10.015.002 – NOP (Number of Points)
            if (theSubField.InfoItemTagPresent(1))
            {
                theSubField.InformationItems[1] = new InformationItem(
                        baseInfoItem: theSubField.InformationItems[1],
                        valueDescription: new Info_XX_YYY_NOP_2011(RecordType, FieldNumber));
            }

            // T10.015.003 – HPO; T10.015.004 – VPO
            for (int icStart = 2; icStart < theSubField.InformationItems.Count; icStart++)
            {
                // Parity picks the description. With 8 items, indices 2, 4 and 6 get HPO and 3, 5
                // and 7 get VPO, so each vertex is an HPO then VPO pair.
                if (icStart % 2 == 0)
                {
                    // T10.015.003 – HPO (Horizontal Pixel Offset)
                    theSubField.InformationItems[icStart]
                        = new InformationItem(
                            baseInfoItem: theSubField.InformationItems[icStart],
                            valueDescription: new Info_XX_YYY_HPO_2011(RecordType, FieldNumber));
                }
                else
                {
                    // T10.015.004 – VPO (Vertical Pixel Offset)
                    theSubField.InformationItems[icStart]
                        = new InformationItem(
                            baseInfoItem: theSubField.InformationItems[icStart],
                            valueDescription: new Info_XX_YYY_VPO_2011(RecordType, FieldNumber));
                }
            }
        }

        #endregion

        #region Testing

        public override void Test()
        {
            // Refining here also types the items of a field built by the parameterless
            // constructor, which skips refinement.
            RefineInfoItems();

            base.Test();

            #region Check Shape

            // Index 1 is where RefineInfoItems placed NOP.
            SubFieldLevelTester.TestNopInfoItemCount(
                this,
                1,
                2,
                false);

            #endregion

            #region Shape: Proper

            // Later checks assume the expected item layout, so a malformed field stops here once
            // the count checks above have run.
            if (!ProperShape)
            {
                return;
            }

            #endregion

            #region Check NOP Vertices

            // Reads vertex pairs that follow the NOP item at index 1.
            SubFieldLevelTester.TestNopVerticesUnique(
                    this,
                    1,
                false,
                false);

            #endregion

            TestInfoItems();
        }

        #endregion
    }
}
