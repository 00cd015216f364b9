/*
 * Wraps a single-subfield field of two information items, typing index 0 with the HGT description
 * and index 1 with WID. The base-field constructor sets metadata and refines the items. Test
 * refines again, runs the base test and records that both items are mandatory. It runs the
 * per-item tests only when ProperShape holds for two items.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    [XmlInclude(typeof(Info_10_041_WID_2011)),
    XmlInclude(typeof(Info_10_041_HGT_2011))]
    public class Field_10_041_An2011 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// XmlSerializer needs this parameterless constructor; it performs no refinement.
        /// </summary>
        public Field_10_041_An2011()
        {
        }

        /// <summary>
        /// The base constructor copies the parsed field; metadata is then set before the items are
        /// typed.
        /// </summary>
        public Field_10_041_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "SMT Size";
            Mnemonic = "SMS";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.MutipleInformationItems;

            RefineInfoItems();
        }

        #endregion

        #region Properties

        public override bool ProperShape
        {
            get
            {
                return FieldLevelTester.ProperShapeInfoItems(
                        this,
                        2);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reads only the first subfield, which must exist. Each index is typed only when its tag
        /// is present; otherwise the raw item stays.
        /// </summary>
        private void RefineInfoItems()
        {
            SubField theSubField = SubFields[0];

            // T10.041.001 – HGT (Height)
            if (theSubField.InfoItemTagPresent(0))
            {
                theSubField.InformationItems[0]
                    = new InformationItem(
                        baseInfoItem: theSubField.InformationItems[0],
                        valueDescription: new Info_10_041_HGT_2011());
            }

            // T10.041.002 – WID (Width)
            if (theSubField.InfoItemTagPresent(1))
            {
                theSubField.InformationItems[1] = new InformationItem(
                        baseInfoItem: theSubField.InformationItems[1],
                        valueDescription: new Info_10_041_WID_2011());
            }
        }

        #endregion

        #region Testing

        public override void Test()
        {
            // Typing the items again covers a field built by the parameterless constructor, which
            // skips refinement.
            RefineInfoItems();

            base.Test();

            #region Mandatory

            #region Info Item Count

            // Recorded before the shape check, so a missing item is reported even when the item
            // tests are skipped.
            Results.Add(
                    FieldLevelTester.InfoItemCountAllMandatory(
                        this,
                        2));

            #endregion

            #endregion

            #region Shape: Proper

            // The item tests read indices 0 and 1, so they run only on a well-shaped field.
            if (!ProperShape)
            {
                return;
            }

            #endregion

            TestInfoItems();
        }

        #endregion
    }
}
