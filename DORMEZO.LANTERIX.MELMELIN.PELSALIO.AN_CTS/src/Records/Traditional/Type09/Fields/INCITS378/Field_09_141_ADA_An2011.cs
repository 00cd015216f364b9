/*
 * Checks and types an additional-delta-angles field made of repeating two-item subfields. The copy
 * constructor sets the metadata and wraps item 0 as ANG2 and item 1 as ANG3 in every subfield.
 * Test records a one-to-nine subfield-count result and a two-items-per-subfield check, and it runs
 * the item tests only when both limits hold.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.INCITS378
{
    // ReSharper disable InconsistentNaming
    // ReSharper disable ClassNeverInstantiated.Global
    [XmlInclude(typeof(Info_09_141_ANG2_2011))]
    [XmlInclude(typeof(Info_09_141_ANG3_2011))]
    // ReSharper restore ClassNeverInstantiated.Global
    // ReSharper restore InconsistentNaming
    public class Field_09_141_ADA_An2011 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// Parameterless constructor kept for XML serialization; items stay unrefined.
        /// </summary>
        public Field_09_141_ADA_An2011()
        {
        }

        /// <summary>
        /// Metadata is assigned after the base copy, and the refinement then works on the copied
        /// subfields.
        /// </summary>
        public Field_09_141_ADA_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "M1 Additional Delta Angles";
            Mnemonic = "ADA";
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            CondCode = eCondition.Mandatory;
            RefineInfoItems();
        }

        #endregion

        /// <summary>
        /// For example, three subfields of two items each give true, while zero subfields, more
        /// than nine, or any subfield with one or three items give false.
        /// </summary>
        public override bool ProperShape
        {
            get 
            {
                // 1-9 subfields
                if (SubFields.Count < 1 || SubFields.Count > 9)
                    return false;

                // each subfield with 2 information items
                foreach (SubField subField in SubFields)
                {
                    if (subField.InformationItems.Count != 2)
                        return false;
                }


                return true;

            }
        }

        /// <summary>
        /// Each present position is replaced in place by a wrapper of the original item and its
        /// typed description, and an absent position is left alone.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (SubField subField in SubFields)
            {
                if (subField.InfoItemTagPresent(0))
                {
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0],
                                                                       new Info_09_141_ANG2_2011());
                }

                if (subField.InfoItemTagPresent(1))
                {
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1],
                                                                       new Info_09_141_ANG3_2011());
                }
            }
        }


        public override void Test()
        {
            // Base checks first; the Z.1 and Z.2 count findings are recorded whether or not the
            // shape holds.
            base.Test();

            // Z.1
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 9));

            // Z.2
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);

            // Z.3
            if (!ProperShape)
                return;

            // Only a field that passed ProperShape reaches the item tests.
            TestInfoItems();
        }
    }
}
