/*
 * Checks and types a quality-data field made of repeating three-item subfields. The copy
 * constructor sets the metadata and then wraps items 0, 1 and 2 of every subfield in typed
 * descriptions that are built with this field's RecordType and FieldNumber. Test adds a
 * subfield-count result and an item-count check, then runs the item tests only when the field has
 * one to nine subfields of exactly three items each.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.INCITS378
{
    // ReSharper disable InconsistentNaming
    // ReSharper disable ClassNeverInstantiated.Global
    [XmlInclude(typeof(Info_XX_YYY_QAV_2011))]
    [XmlInclude(typeof(Info_XX_YYY_QVU_2011))]
    [XmlInclude(typeof(Info_XX_YYY_QAP_2011))]
    // ReSharper restore ClassNeverInstantiated.Global
    // ReSharper restore InconsistentNaming
    public class Field_09_135_FQD_An2011 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// Parameterless constructor for XmlSerializer; no metadata or refinement is applied.
        /// </summary>
        public Field_09_135_FQD_An2011()
        {
        }

        public Field_09_135_FQD_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "M1 Friction Ridge Quality Data";
            Mnemonic = "FQD";
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            CondCode = eCondition.Mandatory;
            // RecordType and FieldNumber are read inside RefineInfoItems, so the call must stay
            // after the base copy and inside this constructor.
            RefineInfoItems();
        }

        #endregion

        /// <summary>
        /// For example, two subfields of three items each give true, while ten subfields, or any
        /// subfield with two items, give false.
        /// </summary>
        public override bool ProperShape
        {
            get 
            {
                // 1-9 subfields
                if (SubFields.Count < 1 || SubFields.Count > 9)
                    return false;

                // each subfield with 3 information items
                foreach (SubField subField in SubFields)
                {
                    // Only an exact count passes here, so a subfield that the Z.2 check accepts
                    // with a different count still blocks the item tests.
                    if (subField.InformationItems.Count != 3)
                        return false;
                }


                return true;

            }
        }

        /// <summary>
        /// Maps position 0 to QVU, 1 to QAV and 2 to QAP. Each wrapper keeps the original item and
        /// is skipped when that position's tag is absent.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (SubField subField in SubFields)
            {
                if (subField.InfoItemTagPresent(0))
                {
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0],
                                                                       new Info_XX_YYY_QVU_2011(RecordType, FieldNumber));
                }

                if (subField.InfoItemTagPresent(1))
                {
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1],
                                                                       new Info_XX_YYY_QAV_2011(RecordType, FieldNumber));
                }

                if (subField.InfoItemTagPresent(2))
                {
                    subField.InformationItems[2] = new InformationItem(subField.InformationItems[2],
                                                                       new Info_XX_YYY_QAP_2011(RecordType, FieldNumber));
                }
            }
        }


        public override void Test()
        {
            // Base checks run first, then Z.1 and Z.2 record count findings, even for a field that
            // fails the shape test.
            base.Test();

            // Z.1
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 9));

            // Z.2
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(
                this,3,new List<uint> {2,3},0);

            // Z.3
            if (!ProperShape)
                return;

            // Skipped for a badly shaped field, so item tests see only subfields of exactly three
            // items.
            TestInfoItems();
        }
    }
}
