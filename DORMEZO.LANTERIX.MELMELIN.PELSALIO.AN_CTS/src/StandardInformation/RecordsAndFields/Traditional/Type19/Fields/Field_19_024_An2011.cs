/*
 * Describes the plantar print quality metric field for the 2011 edition. Built from a generic
 * tagged field, it sets the field's metadata and re-wraps each subfield's four information items
 * by position with the Info_19_024_FRMP_2011, QVU, QAV and QAP descriptions. Test re-wraps the
 * items, records the subfield-count and item-count checks, and then runs the item checks.
 */
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type19;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type19.Fields
{
    #region FrictionRidgePlantarQualityMetrics
    /// <summary>
    /// The XmlInclude list lets XmlSerializer recognise these description types where they stand in
    /// for a declared base type.
    /// </summary>
    [XmlInclude(typeof(Info_XX_YYY_QVU_2011))]
    [XmlInclude(typeof(Info_19_024_FRMP_2011))]
    [XmlInclude(typeof(Info_XX_YYY_QAP_2011))]
    [XmlInclude(typeof(Info_XX_YYY_QAV_2011))]
    public class Field_19_024_An2011 : TaggedField
    {
        #region Constructors
        /// <summary>
        /// Leaves every piece of metadata unset so that XmlSerializer can create the object before
        /// filling in its properties.
        /// </summary>
        public Field_19_024_An2011()
        {
        }

        /// <summary>
        /// Copies the generic field, sets its description, mnemonic, Optional condition and
        /// structure, then re-wraps the items.
        /// </summary>
        public Field_19_024_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Friction Ridge - Plantar Print Quality Metric";
            Mnemonic = "FQM";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }
        #endregion

        #region non-XML public properties
        public override bool ProperShape
        {
            get
            {
                // Shape holds only for 1 to 9 subfields that each have exactly four items; for
                // example, nine subfields of four items pass, but ten fail.
                return SubFields.Count >= 1 && SubFields.Count <= 9 &&
                       (SubFields
                            .ToList()
                            .All(sf => (sf.InformationItems.Count == 4)));
            }
        }
        #endregion non-XML public properties

        #region Utility methods
        public override void Test()
        {
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 9));
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 4);
            // There is no ProperShape guard here, so TestInfoItems runs even when the count checks
            // above have failed.
            TestInfoItems();
        }

        private void RefineInfoItems()
        {
            // Each index from 0 to 3 is replaced by a new InformationItem built from the original
            // item and a description, but only when InfoItemTagPresent reports that index; items
            // past index 3 stay unwrapped.
            foreach (var sf in SubFields.ToList())
            {
                if (sf.InfoItemTagPresent(0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_19_024_FRMP_2011());
                if (sf.InfoItemTagPresent(1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1],
                        new Info_XX_YYY_QVU_2011(RecordType, FieldNumber));
                if (sf.InfoItemTagPresent(2))
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2],
                        new Info_XX_YYY_QAV_2011(RecordType, FieldNumber));
                if (sf.InfoItemTagPresent(3))
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3],
                        new Info_XX_YYY_QAP_2011(RecordType, FieldNumber));
            }
        }
        #endregion Utility methods
    }
    #endregion FrictionRidgePlantarQualityMetrics
}
