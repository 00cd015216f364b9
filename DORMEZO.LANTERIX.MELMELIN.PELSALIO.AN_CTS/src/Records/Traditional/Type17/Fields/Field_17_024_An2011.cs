/*
 * Checks a repeating field of one to nine subfields, each holding three information items. The
 * copy constructor sets the description, mnemonic, optional condition and repeating-set structure,
 * then wraps every subfield's items 0, 1 and 2 with QVU, QAV and QAP descriptions. Test repeats
 * the wrapping, runs the base checks and records a 1-to-9 subfield-count result. It runs the
 * per-item tests only when ProperShape holds.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    [XmlInclude(typeof(Info_XX_YYY_QVU_2011))]
    [XmlInclude(typeof(Info_XX_YYY_QAP_2011))]
    [XmlInclude(typeof(Info_XX_YYY_QAV_2011))]
    public class Field_17_024_An2011: TaggedField
    {
        /// <summary>
        /// This parameterless form exists for XmlSerializer. It sets no properties and wraps no
        /// items until Test runs.
        /// </summary>
        public Field_17_024_An2011()
            : base()
        {
        }
        public Field_17_024_An2011(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "Image Quality Score";
            this.Mnemonic = "IQS";
            this.CondCode = eCondition.Optional;
            this.Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            this.RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                //Field should have 1 to 9 subfields each with 3 informationItems
                if ((SubFields.Count >= 1) && (SubFields.Count <= 9))
                {
                    // Any subfield whose item count is not 3 fails the shape. For example, two
                    // subfields with 3 and 2 items return false, and ten subfields fail the range
                    // test before any item is counted.
                    foreach (SubField subField in this.SubFields)
                    {
                        if (subField.InformationItems.Count != 3)
                        {
                            return false;
                        }
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Each subfield in turn gets the same position mapping: index 0 gets QVU, 1 gets QAV and 2
        /// gets QAP. Every description is built from this field's RecordType and FieldNumber.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (SubField subField in this.SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                {
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_XX_YYY_QVU_2011(this.RecordType, this.FieldNumber));
                }

                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                {
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1], new Info_XX_YYY_QAV_2011(this.RecordType, this.FieldNumber));
                }

                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                {
                    subField.InformationItems[2] = new InformationItem(subField.InformationItems[2], new Info_XX_YYY_QAP_2011(this.RecordType, this.FieldNumber));
                }
            }


        }

        public override void Test()
        {
            RefineInfoItems();
            base.Test();

            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 9));

            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 3);

            // A subfield count outside 1 to 9, or any subfield without exactly three items, ends
            // the test here and leaves the per-item tests unrun.
            if (!this.ProperShape)
            {
                return;
            }

            this.TestInfoItems();
        }

    }
}
