/*
 * Models a field of one to nine subfields, each a set of three information items typed as QVU, QAV
 * and QAP at indices 0, 1 and 2. The base-field constructor sets metadata and refines every
 * subfield. Test runs the base test, records the subfield count range and runs the mandatory item
 * count across subfields. It tests the items only when ProperShape holds, and ProperShape is
 * computed here rather than through FieldLevelTester.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    [XmlInclude(typeof(Info_XX_YYY_QVU_2011)),
    XmlInclude(typeof(Info_XX_YYY_QAP_2011)),
    XmlInclude(typeof(Info_XX_YYY_QAV_2011))]
    public class Field_10_024_An2011 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// XmlSerializer needs this parameterless constructor; it performs no refinement.
        /// </summary>
        public Field_10_024_An2011()
        {
        }

        /// <summary>
        /// The base constructor copies the parsed field; metadata is then set and every subfield's
        /// items are typed.
        /// </summary>
        public Field_10_024_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Subject Quality Scores";
            Mnemonic = "SQS";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        #endregion

        #region Properties

        public override bool ProperShape
        {
            get
            {
                #region Check SubField Count

                // Zero subfields or more than nine make the shape improper, the same range that
                // Test reports.
                if ((SubFields.Count < 1) || (SubFields.Count > 9))
                {
                    return false;
                }

                #endregion

                #region Check Info Item Count

                // Every subfield needs exactly three items. For example, with two subfields
                // holding 3 and 4 items, the result is false at the second one.
                foreach (SubField subField in SubFields)
                {
                    if (subField.InformationItems.Count != 3)
                    {
                        return false;
                    }
                }

                #endregion

                return true;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Walks every subfield rather than only the first. Each position is typed only when its
        /// tag is present; otherwise it keeps its raw item.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (SubField theSubField in SubFields)
            {
                // T10.024.001 – QVU (Image Quality Value)
                if (theSubField.InfoItemTagPresent(0))
                {
                    theSubField.InformationItems[0]
                        = new InformationItem(
                            baseInfoItem: theSubField.InformationItems[0],
                            valueDescription: new Info_XX_YYY_QVU_2011(RecordType, FieldNumber));
                }

                // T10.024.002 – QAV
                if (theSubField.InfoItemTagPresent(1))
                {
                    theSubField.InformationItems[1] = new InformationItem(
                            baseInfoItem: theSubField.InformationItems[1],
                            valueDescription: new Info_XX_YYY_QAV_2011(RecordType, FieldNumber));
                }

                // T10.024.003 – QAP
                if (theSubField.InfoItemTagPresent(2))
                {
                    theSubField.InformationItems[2] = new InformationItem(
                            baseInfoItem: theSubField.InformationItems[2],
                            valueDescription: new Info_XX_YYY_QAP_2011(RecordType, FieldNumber));
                }
            }
        }

        #endregion

        #region Testing

        public override void Test()
        {
            // Test does not refine again; it relies on the typing done at construction.
            base.Test();

            #region SubField Count

            Results.Add(
                FieldLevelTester.SubFieldCountRange(
                    this,
                    1,
                    9));

            #endregion

            #region Mandatory

            #region Info Item Count

            // Applies the three-item mandatory count to every subfield.
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(
                    this,
                    3);

            #endregion

            #endregion

            #region Shape: Proper

            // The item tests assume three items per subfield, so a malformed field skips them.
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
