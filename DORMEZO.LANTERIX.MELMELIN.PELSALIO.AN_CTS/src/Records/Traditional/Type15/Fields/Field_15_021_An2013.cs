/*
 * Checks one tagged field of a traditional record that is stored as repeating subfields of five
 * information items. The constructor copies an existing tagged field, sets its description,
 * mnemonic, condition code and structure, then attaches a typed description to each of the five
 * item positions in every subfield. ProperShape requires 1 to 17 subfields, each holding exactly
 * five items. Test re-attaches the descriptions, runs the base and count tests, and runs the
 * item-level tests only when the shape holds.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Asn;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type15;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type15.Fields
{
    /// <summary>
    /// These attributes let XmlSerializer handle the derived description types that RefineInfoItems
    /// attaches to the items.
    /// </summary>
    [XmlInclude(typeof(Info_XX_YYY_LHC_2011))]
    [XmlInclude(typeof(Info_XX_YYY_TVC_2011))]
    [XmlInclude(typeof(Info_15_021_FRSP_2013))]
    [XmlInclude(typeof(Info_XX_YYY_RHC_2011))]
    [XmlInclude(typeof(Info_XX_YYY_BVC_2011))]
    public class Field_15_021_An2013 : TaggedField
    {
        /// <summary>
        /// XmlSerializer needs a parameterless constructor to deserialize the field.
        /// </summary>
        public Field_15_021_An2013()
        {
        }

        /// <summary>
        /// The base constructor copies the field's content first, so the subfields exist before
        /// RefineInfoItems walks them.
        /// </summary>
        public Field_15_021_An2013(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "Finger Segment Position";
            this.Mnemonic = "SEG";
            this.CondCode = eCondition.Dependent;
            this.Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            this.RefineInfoItems();
        }

        #region Properties

        /// <summary>
        /// For example, three subfields with 5, 5 and 4 items give false, and so do zero subfields
        /// or eighteen.
        /// </summary>
        public override Boolean ProperShape
        {
            get
            {
                if
                (
                    this.SubFields.Count >= 1 &&
                    this.SubFields.Count <= 17
                )
                {
                    return this.SubFields.All(s => s.InformationItems.Count == 5);
                }
                else
                {
                    return false;
                }
            }
        }

        #endregion

        /// <summary>
        /// Each position from 0 to 4 is replaced only when InfoItemTagPresent reports it for that
        /// subfield. Positions 1 to 4 get descriptions built from this field's RecordType and
        /// FieldNumber, while position 0 gets one with no arguments.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (SubField subField in SubFields)
            {
                if (subField.InfoItemTagPresent(0))
                {
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_15_021_FRSP_2013());
                }

                if (subField.InfoItemTagPresent(1))
                {
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1], new Info_XX_YYY_LHC_2011(RecordType, FieldNumber));
                }

                if (subField.InfoItemTagPresent(2))
                {
                    subField.InformationItems[2] = new InformationItem(subField.InformationItems[2], new Info_XX_YYY_RHC_2011(RecordType, FieldNumber));
                }

                if (subField.InfoItemTagPresent(3))
                {
                    subField.InformationItems[3] = new InformationItem(subField.InformationItems[3], new Info_XX_YYY_TVC_2011(RecordType, FieldNumber));
                }

                if (subField.InfoItemTagPresent(4))
                {
                    subField.InformationItems[4] = new InformationItem(subField.InformationItems[4], new Info_XX_YYY_BVC_2011(RecordType, FieldNumber));
                }
            }
        }

        #region Testers

        /// <summary>
        /// The descriptions are attached again first because the items may have been replaced or
        /// edited since construction.
        /// </summary>
        public override void Test()
        {
            //Insure InfoItems are all propperly formatted.
            this.RefineInfoItems();

            //First, run the standard field tests
            base.Test();

            //Test Subfield Count
            this.Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 17));

            //Test InfoItem Count
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 5);

            //More testing cannot happen unless the basic shape is proper.
            if (!this.ProperShape) { return; }

            // This is reached only when the shape is proper, so every subfield has five items.
            this.TestInfoItems();
        }       

        #endregion
    }
}
