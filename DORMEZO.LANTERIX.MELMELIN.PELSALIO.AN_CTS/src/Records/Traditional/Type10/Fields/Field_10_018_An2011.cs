/*
 * Wraps a single-subfield tagged field of three information items and attaches the IDK, IDM and
 * DSC value descriptions to indices 0, 1 and 2. The base-field constructor sets the field's
 * metadata and refines the items. Test refines again, runs the base test and records a result
 * requiring all three items. It runs the per-item tests only when ProperShape holds for three
 * items.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    [XmlInclude(typeof(Info_10_018_IDK_2011)),
    XmlInclude(typeof(Info_10_018_IDM_2011)),
    XmlInclude(typeof(Info_10_018_DSC_2011))]
    public class Field_10_018_An2011 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// XmlSerializer needs this parameterless constructor; it leaves the items unrefined, and
        /// Test makes up for that.
        /// </summary>
        public Field_10_018_An2011()
        {
        }

        /// <summary>
        /// The base constructor copies the parsed field; metadata is then set before the items are
        /// typed.
        /// </summary>
        public Field_10_018_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Distortion";
            Mnemonic = "DIST";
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
                        3);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each of the three positions in the first subfield is typed only when its tag is present;
        /// a missing tag leaves the raw item in place. Indexing SubFields[0] presumes that at least
        /// one subfield exists.
        /// </summary>
        private void RefineInfoItems()
        {
            SubField theSubField = SubFields[0];

            // T10.018.001 – IDK
            if (theSubField.InfoItemTagPresent(0))
            {
                theSubField.InformationItems[0]
                    = new InformationItem(
                        baseInfoItem: theSubField.InformationItems[0],
                        valueDescription: new Info_10_018_IDK_2011());
            }

            // T10.018.002 – IDM
            if (theSubField.InfoItemTagPresent(1))
            {
                theSubField.InformationItems[1] = new InformationItem(
                        baseInfoItem: theSubField.InformationItems[1],
                        valueDescription: new Info_10_018_IDM_2011());
            }

            // T10.018.003 – DSC
            if (theSubField.InfoItemTagPresent(2))
            {
                theSubField.InformationItems[2] = new InformationItem(
                        baseInfoItem: theSubField.InformationItems[2],
                        valueDescription: new Info_10_018_DSC_2011());
            }
        }

        #endregion

        #region Testing

        public override void Test()
        {
            // Refining again covers fields created through the parameterless constructor.
            RefineInfoItems();

            base.Test();

            #region Mandatory

            #region Info Item Count

            // This count result is added before the shape check, so a wrong count is still
            // reported when the item tests are skipped.
            Results.Add(
                    FieldLevelTester.InfoItemCountAllMandatory(
                        this,
                        3));

            #endregion

            #endregion

            #region Shape: Proper

            // The item tests address positions 0 to 2, so they run only on a properly shaped
            // field.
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
