/*
 * Defines the optional SQM field, a list of one to nine subfields with four information items
 * each. Item 0 gets the type-14 FRQP description. Items 1 to 3 get descriptions whose constructors
 * take this field's RecordType and FieldNumber. Descriptions are attached in the copying
 * constructor and again at the start of Test. Test then runs the base checks, records the subfield
 * count check, and tests item values only when ProperShape holds.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type14;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using System.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields
{
    [XmlInclude(typeof(Info_XX_YYY_QVU_2011))]
    [XmlInclude(typeof(Info_14_023_FRQP_2011))]
    [XmlInclude(typeof(Info_XX_YYY_QAP_2011))]
    [XmlInclude(typeof(Info_XX_YYY_QAV_2011))]
    public class Field_14_023_An2011 : TaggedField
    {
        #region Public Constructors - (0, 1, 3)

        public Field_14_023_An2011()
        {
        }

        public Field_14_023_An2011(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "Segmentation Quality Metric";
            this.Mnemonic = "SQM";
            this.CondCode = eCondition.Optional;
            this.Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            // Runs after the metadata is set. The descriptions for items 1 to 3 are built from
            // this instance's RecordType and FieldNumber.
            this.RefineInfoItems();
        }

        #endregion Public Constructors - (0, 1, 3)

        #region Public Properties

        public override bool ProperShape
        {
            get
            {
                // Nine subfields of four items each gives true. Ten subfields, an empty list, or a
                // subfield with three items gives false.
                return this.SubFields.Count >= 1 && this.SubFields.Count <= 9 &&
                    this.SubFields.All(sf => sf.InformationItems.Count == 4);
            }
        }

        #endregion Public Properties

        #region Private Instance Methods - (0, 1, 1)

        private void RefineInfoItems()
        {
            foreach (SubField sf in this.SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0],
                        new Info_14_023_FRQP_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                {
                    // Unlike item 0, the later items are described by classes constructed with the
                    // record type and field number of this field.
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1],
                        new Info_XX_YYY_QVU_2011(this.RecordType, this.FieldNumber));
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                {
                    // Index 2 gets QAV and index 3 gets QAP. Swapping the two blocks would attach
                    // each description to the other position.
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2],
                       new Info_XX_YYY_QAV_2011(this.RecordType, this.FieldNumber));
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                {
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3],
                       new Info_XX_YYY_QAP_2011(this.RecordType, this.FieldNumber));
                }
            }
        }

        #endregion Private Instance Methods - (0, 1, 1)

        #region Public Instance Methods - (5, 0, 15)

        public override void Test()
        {
            // Refreshes descriptions for instances that skipped constructor-time refinement, such
            // as those from the parameterless constructor.
            this.RefineInfoItems();

            base.Test();

            // Recorded before the shape gate, so an out-of-range count is reported even when the
            // item tests are skipped.
            this.Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 9));

            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 4);

            if (!this.ProperShape) return;

            this.TestInfoItems();
        }

        #endregion Public Instance Methods - (5, 0, 15)
    }
}
