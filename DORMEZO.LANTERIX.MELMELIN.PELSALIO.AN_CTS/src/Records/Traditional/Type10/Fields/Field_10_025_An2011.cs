/*
 * Wraps a single-subfield field of six information items: YAW, PIT and ROL at indices 0 to 2, then
 * YAWU, PITU and ROLU at indices 3 to 5. The base-field constructor sets metadata and attaches a
 * value description to each item whose presence check passes. Test runs the base test and records
 * a count result that lists the last three items as optional. It tests the items only when
 * ProperShape holds for six. Test does not refine again, so it works on the items as they were
 * typed at construction.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    [XmlInclude(typeof(Info_10_025_YAW_2011)),
    XmlInclude(typeof(Info_10_025_PIT_2011)),
    XmlInclude(typeof(Info_10_025_ROL_2011)),
    XmlInclude(typeof(Info_10_025_ROLU_2011)),
    XmlInclude(typeof(Info_10_025_PITU_2011)),
    XmlInclude(typeof(Info_10_025_YAWU_2011))]
    public class Field_10_025_An2011 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// XmlSerializer needs this parameterless constructor; it performs no refinement.
        /// </summary>
        public Field_10_025_An2011()
        {
        }

        /// <summary>
        /// The base constructor copies the parsed field; metadata is then set before the items are
        /// typed.
        /// </summary>
        public Field_10_025_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Subject Pose Angles";
            Mnemonic = "SPA";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.MutipleInformationItems;

            RefineInfoItems();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Shape is judged against six items, while the count result in Test is what separates
        /// mandatory from optional items.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                return FieldLevelTester.ProperShapeInfoItems(
                        this,
                        6);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Uses only the first subfield, which must exist. The first three presence checks ask the
        /// subfield directly. The last three use the field-level overload with subfield 0 and an
        /// item index, which points at the same subfield read here. Each replacement happens only
        /// when its own check passes.
        /// </summary>
        private void RefineInfoItems()
        {
            SubField theSubField = SubFields[0];

            // T10.025.001 – YAW (Yaw Angle)
            if (theSubField.InfoItemTagPresent(0))
            {
                theSubField.InformationItems[0]
                    = new InformationItem(
                        baseInfoItem: theSubField.InformationItems[0],
                        valueDescription: new Info_10_025_YAW_2011());
            }

            // T10.025.002 – PIT (Pitch Angle)
            if (theSubField.InfoItemTagPresent(1))
            {
                theSubField.InformationItems[1] = new InformationItem(
                        baseInfoItem: theSubField.InformationItems[1],
                        valueDescription: new Info_10_025_PIT_2011());
            }

            // T10.025.003 – ROL (Roll Angle)
            if (theSubField.InfoItemTagPresent(2))
            {
                theSubField.InformationItems[2] = new InformationItem(
                        baseInfoItem: theSubField.InformationItems[2],
                        valueDescription: new Info_10_025_ROL_2011());
            }

            // T10.025.004 – YAWU
            if (this.InfoItemTagPresent(0, 3))
            {
                theSubField.InformationItems[3] = new InformationItem(
                        baseInfoItem: theSubField.InformationItems[3],
                        valueDescription: new Info_10_025_YAWU_2011());
            }

            // T10.025.005 – PITU
            if (this.InfoItemTagPresent(0, 4))
            {
                theSubField.InformationItems[4] = new InformationItem(
                        baseInfoItem: theSubField.InformationItems[4],
                        valueDescription: new Info_10_025_PITU_2011());
            }

            // T10.025.006 – ROLU
            if (this.InfoItemTagPresent(0, 5))
            {
                theSubField.InformationItems[5] = new InformationItem(
                        baseInfoItem: theSubField.InformationItems[5],
                        valueDescription: new Info_10_025_ROLU_2011());
            }
        }

        #endregion

        #region Testing

        public override void Test()
        {
            base.Test();

            #region Mandatory

            #region Info Item Count

            // 6 is the full item count. 4, 5 and 6 are the one-based numbers of the items at
            // indices 3 to 5, matching the T10.025.004 to .006 labels above.
            Results.Add(
                FieldLevelTester.InfoItemCountMandatoryAndOptional(
                        this,
                        6,
                        new List<uint>() { 4, 5, 6 }));

            #endregion

            #endregion

            #region Shape: Proper

            // When the shape is improper the item tests are skipped, but the count result above is
            // still recorded.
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
