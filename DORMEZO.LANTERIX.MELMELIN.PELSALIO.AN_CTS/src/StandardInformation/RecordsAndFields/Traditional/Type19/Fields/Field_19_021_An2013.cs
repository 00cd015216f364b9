/*
 * Describes the finger segment position field for the 2013 edition. Built from a generic tagged
 * field, it sets the field's metadata and re-wraps each subfield's five information items with
 * fixed descriptions by position: Info_19_021_FRSP_2013 at index 0, followed by the LHC, RHC, TVC
 * and BVC descriptions. Test re-wraps the items and records the subfield-count and item-count
 * checks. It checks the items themselves only when ProperShape holds.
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
    #region FingerSegmentPosition
    /// <summary>
    /// The XmlInclude list lets XmlSerializer recognise these description types where they stand in
    /// for a declared base type.
    /// </summary>
    [XmlInclude(typeof(Info_XX_YYY_LHC_2011))]
    [XmlInclude(typeof(Info_19_021_FRSP_2013))]
    [XmlInclude(typeof(Info_XX_YYY_BVC_2011))]
    [XmlInclude(typeof(Info_XX_YYY_RHC_2011))]
    [XmlInclude(typeof(Info_XX_YYY_TVC_2011))]
    public class Field_19_021_An2013 : TaggedField
    {
        #region Constructors
        /// <summary>
        /// Leaves every piece of metadata unset so that XmlSerializer can create the object before
        /// filling in its properties.
        /// </summary>
        public Field_19_021_An2013()
        {
        }

        /// <summary>
        /// Unlike the two plantar fields, this field's condition code is Dependent rather than
        /// Optional.
        /// </summary>
        public Field_19_021_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Finger Segment Position";
            Mnemonic = "SEG";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }
        #endregion

        #region non-XML public properties
        public override bool ProperShape
        {
            get
            {
                // Shape holds only for 1 to 17 subfields that each carry exactly five items; a
                // single subfield with four or six items fails the whole field.
                return SubFields.Count >= 1 && SubFields.Count <= 17 &&
                       (SubFields
                            .ToList()
                            .All(s => (s.InformationItems.Count == 5)));
            }
        }
        #endregion non-XML public properties

        #region Utility methods
        public override void Test()
        {
            // Refinement runs before the checks so that they see the typed descriptions.
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 17));
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 5);
            // Item checks run only on a properly shaped field; otherwise only the results of the
            // earlier calls are kept.
            if (!ProperShape) return;
            TestInfoItems();
        }

        private void RefineInfoItems()
        {
            // Each of the five positions is wrapped only when InfoItemTagPresent reports it, and
            // items past index 4 are left as they are.
            foreach (var sf in SubFields.ToList())
            {
                if (sf.InfoItemTagPresent(0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_19_021_FRSP_2013());
                if (sf.InfoItemTagPresent(1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1],
                        new Info_XX_YYY_LHC_2011(RecordType, FieldNumber));
                if (sf.InfoItemTagPresent(2))
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2],
                        new Info_XX_YYY_RHC_2011(RecordType, FieldNumber));
                if (sf.InfoItemTagPresent(3))
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3],
                        new Info_XX_YYY_TVC_2011(RecordType, FieldNumber));
                if (sf.InfoItemTagPresent(4))
                    sf.InformationItems[4] = new InformationItem(sf.InformationItems[4],
                        new Info_XX_YYY_BVC_2011(RecordType, FieldNumber));
            }
        }
        #endregion Utility methods
    }
    #endregion FingerSegmentPosition
}
