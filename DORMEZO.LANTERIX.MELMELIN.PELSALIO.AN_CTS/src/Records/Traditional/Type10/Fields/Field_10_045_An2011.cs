/*
 * Wraps a generic tagged field as the type-10 occlusions field and gives each information item a
 * specific type based on its position, then validates the field. The constructor copies the base
 * field, sets fixed metadata and retypes the items. Test retypes them again and runs the base
 * tests, then the subfield count range and the count check on the item at index 2. The
 * vertex-uniqueness and per-item tests run only when ProperShape holds.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Reports.CtsViewer;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    /// <summary>
    /// These attributes register with XmlSerializer the item types that RefineInfoItems assigns, so
    /// it can recognise them when serialising this field.
    /// </summary>
    [XmlInclude(typeof(Info_XX_YYY_VPO_2011))]
    [XmlInclude(typeof(Info_XX_YYY_OCY_2011))]
    [XmlInclude(typeof(Info_XX_YYY_OCT_2011))]
    [XmlInclude(typeof(Info_XX_YYY_NOP_2011_Min3))]
    [XmlInclude(typeof(Info_XX_YYY_HPO_2011))]

    public class Field_10_045_An2011 : TaggedField
    {
        #region Constructor

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; this one sets no metadata and
        /// retypes no items.
        /// </summary>
        public Field_10_045_An2011(){ }

        public Field_10_045_An2011(TaggedField baseField):
            base(baseField)
        {
            ContentDescription = "Occlusions";
            Mnemonic = "OCC";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            // Retyping here means that the items carry their specific types from construction
            // onward.
            RefineInfoItems();
        }

        #endregion Constructor

        #region Properties

        public override bool ProperShape
        {
            get
            {
                // Shape needs 1 to 16 subfields, and each subfield must hold an odd number of
                // items, at least 9.
                if (SubFields.Count < 1 || SubFields.Count > 16)
                    return false;

                int itemCount;
                foreach (SubField sF in SubFields)
                {
                    itemCount = sF.InformationItems.Count;
                    // Items 3 onward alternate between two types, so an odd total of at least 9
                    // gives at least three whole pairs: 9 passes, 11 passes, 10 and 7 fail.
                    if (itemCount < 9 || (itemCount % 2 == 0))
                        return false;
                }

                return true;
            }
        }


        #endregion Properties

        #region Methods

        public override void Test()
        {
            // Retyping again covers items added or replaced since construction before any test
            // reads them.
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 16));

            SubFieldLevelTester.TestNopInfoItemCount(this, 2, 3, false); //Required >= 3
            // Returning here skips the vertex and item tests, which read items 3 onward as pairs.
            if (!ProperShape) 
                return;

            SubFieldLevelTester.TestNopVerticesUnique(this, 2, false, false);
            TestInfoItems();
        }

        private void RefineInfoItems()
        {
            foreach (SubField sF in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(sF, 0))
                    sF.InformationItems[0] = new InformationItem(sF.InformationItems[0], new Info_XX_YYY_OCY_2011(RecordType, FieldNumber));

                if (SubFieldUtilities.InfoItemTagPresent(sF, 1))
                    sF.InformationItems[1] = new InformationItem(sF.InformationItems[1], new Info_XX_YYY_OCT_2011(RecordType, FieldNumber));

                if (SubFieldUtilities.InfoItemTagPresent(sF, 2))
                    sF.InformationItems[2] = new InformationItem(sF.InformationItems[2], new Info_XX_YYY_NOP_2011_Min3(RecordType, FieldNumber));

                // Odd indices get HPO and even indices get VPO, so with 9 items the types run 3 H,
                // 4 V, 5 H, 6 V, 7 H, 8 V.
                for (int i = 3; i < sF.InformationItems.Count; i++)
                {
                    sF.InformationItems[i] = i % 2 == 0
                                                 ? new InformationItem(sF.InformationItems[i],
                                                                       new Info_XX_YYY_VPO_2011(RecordType, FieldNumber))
                                                 : new InformationItem(sF.InformationItems[i],
                                                                       new Info_XX_YYY_HPO_2011(RecordType, FieldNumber));
                }
            }
        }

        #endregion Methods
    }
}
