/*
 * Describes and checks an optional field of one to nine repeating subfields, each holding four
 * information items. Construction from a base field sets the description, mnemonic, condition and
 * structure, and wraps each present item in the descriptor for its position. Test wraps the items
 * again, runs the base checks, records the subfield-count result and checks for four items per
 * subfield. It stops before item tests when ProperShape fails.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type14;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using System.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type14.Fields
{
    [XmlInclude(typeof(Info_14_023_FRQP_2011))]
    [XmlInclude(typeof(Info_XX_YYY_QAP_2011))]
    [XmlInclude(typeof(Info_XX_YYY_QAV_2011))]
    [XmlInclude(typeof(Info_XX_YYY_QVU_2011))]
    public class Field_14_023_An2011 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// Sets nothing; descriptors are attached when Test calls RefineInfoItems.
        /// </summary>
        public Field_14_023_An2011() { }

        public Field_14_023_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Segmentation Quality Metric";
            Mnemonic = "SQM";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }

        #endregion Constructors

        #region Properties

        #endregion Properties

        #region Methods

        public override bool ProperShape
        {
            get
            {
                // The range here is 1 to 9, matching the bounds passed to SubFieldCountRange in
                // Test; changing one without the other would let item tests run on fields already
                // reported out of range, or skip them on fields in range.
                return (SubFields.Count >= 1 && SubFields.Count <= 9 && SubFields.ToList().All(sf => sf.InformationItems.Count == 4));
            }
        }

        public override void Test()
        {
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 9));
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 4);
            if (!ProperShape) { return; }
            TestInfoItems();
        }

        #region Helper Methods

        #region Common

        void RefineInfoItems()
        {
            // Position 0 gets a field-specific descriptor; positions 1, 2 and 3 get shared ones,
            // built with RecordType and FieldNumber, in the order QVU, QAV, QAP rather than the
            // alphabetical order of the attributes.
            foreach (SubField subField in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0)) { subField.InformationItems[0] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[0], new Info_14_023_FRQP_2011()); }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1)) { subField.InformationItems[1] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[1], new Info_XX_YYY_QVU_2011(RecordType, FieldNumber)); }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 2)) { subField.InformationItems[2] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[2], new Info_XX_YYY_QAV_2011(RecordType, FieldNumber)); }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 3)) { subField.InformationItems[3] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[3], new Info_XX_YYY_QAP_2011(RecordType, FieldNumber)); }
            }
        }

        #endregion Common

        #endregion Helper Methods

        #endregion Methods
    }
}
