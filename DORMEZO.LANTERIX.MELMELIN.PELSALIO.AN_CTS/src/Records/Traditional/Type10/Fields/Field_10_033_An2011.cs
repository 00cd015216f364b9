/*
 * Models a field of one to twelve subfields. Each holds an FCC item, a point count, then
 * alternating horizontal and vertical offsets. The base-field constructor and Test both run
 * RefineInfoItems to attach value descriptions, using the Min3 variant of NOP for the point count.
 * Test records the subfield count range and checks each point count against its item count. When
 * ProperShape holds, it also checks that vertices are unique and tests every item.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    [XmlInclude(typeof(Info_XX_YYY_VPO_2011)),
    XmlInclude(typeof(Info_10_033_FCC_2011)),
    XmlInclude(typeof(Info_XX_YYY_NOP_2011_Min3)),
    XmlInclude(typeof(Info_XX_YYY_HPO_2011))]
    public class Field_10_033_An2011 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// XmlSerializer needs this parameterless constructor; it performs no refinement.
        /// </summary>
        public Field_10_033_An2011()
        {
        }

        /// <summary>
        /// The base constructor copies the parsed field; metadata is then set and every subfield is
        /// typed.
        /// </summary>
        public Field_10_033_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Feature Contours";
            Mnemonic = "FEC";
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

                // Zero or more than twelve subfields fail, the same bounds that Test reports
                // through SubFieldCountRange.
                if ((SubFields.Count < 1) || (SubFields.Count > 12))
                {
                    return false;
                }

                #endregion

                #region Check Info Item Count

                int icCount;
                foreach (SubField subField in SubFields)
                {
                    icCount = subField.InformationItems.Count;

                    // Eight is the two leading items plus three offset pairs, and an odd count
                    // would leave an offset with no partner. For example, 10 passes while 9 and 6
                    // fail.
                    if ((icCount < 8) || ((icCount % 2) != 0))       // at least 8, and an even number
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
        /// Processes each subfield on its own. Positions 0 and 1 are typed only when their tags are
        /// present, but every item from index 2 on is typed by parity with no presence check.
        /// </summary>
        private void RefineInfoItems()
        {
            int icCount;

            foreach (SubField theSubField in SubFields)
            {
                // T10.033.001 – FCC
                if (theSubField.InfoItemTagPresent(0))
                {
                    theSubField.InformationItems[0]
                        = new InformationItem(
                            baseInfoItem: theSubField.InformationItems[0],
                            valueDescription: new Info_10_033_FCC_2011());
                }

                // T10.033.002 – NOP (Number of Points)
                if (theSubField.InfoItemTagPresent(1))
                {
                    theSubField.InformationItems[1] = new InformationItem(
                            baseInfoItem: theSubField.InformationItems[1],
                            valueDescription: new Info_XX_YYY_NOP_2011_Min3(RecordType, FieldNumber));
                }

                // T10.033.003 – HPO; T10.033.004 – VPO
                for (icCount = 2; icCount < theSubField.InformationItems.Count; icCount++)
                {
                    // Even indices are horizontal and odd ones vertical: with 8 items, indices 2,
                    // 4 and 6 are HPO and 3, 5 and 7 are VPO, giving three vertices.
                    if (icCount % 2 == 0)
                    {
                        // T10.033.003 – HPO (Horizontal Pixel Offset)
                        theSubField.InformationItems[icCount]
                            = new InformationItem(
                                baseInfoItem: theSubField.InformationItems[icCount],
                                valueDescription: new Info_XX_YYY_HPO_2011(RecordType, FieldNumber));
                    }
                    else
                    {
                        // T10.033.004 – VPO (Vertical Pixel Offset)
                        theSubField.InformationItems[icCount]
                            = new InformationItem(
                                baseInfoItem: theSubField.InformationItems[icCount],
                                valueDescription: new Info_XX_YYY_VPO_2011(RecordType, FieldNumber));
                    }
                }
            }
        }

        #endregion

        #region Testing

        public override void Test()
        {
            // Refining here types the items of a field created through the parameterless
            // constructor, such as one built by XmlSerializer, before any test reads them.
            RefineInfoItems();

            base.Test();

            #region SubField Count

            Results.Add(
                FieldLevelTester.SubFieldCountRange(
                    this,
                    1,
                    12));

            #endregion

            #region Check Shape

            // Index 1 is where RefineInfoItems placed NOP in each subfield.
            SubFieldLevelTester.TestNopInfoItemCount(
                this,
                1,
                3,
                false);

            #endregion

            #region Shape: Proper

            // The vertex and item checks read pairs from index 2 onward, so they run only on a
            // well-shaped field.
            if (!ProperShape)
            {
                return;
            }

            #endregion

            #region Check for Unique NOP Vertices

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
