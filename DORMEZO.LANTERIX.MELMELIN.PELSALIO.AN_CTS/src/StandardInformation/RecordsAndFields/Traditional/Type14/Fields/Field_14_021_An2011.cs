/*
 * Describes and checks a mandatory field of one to five repeating subfields, each holding five
 * information items. Construction from a base field sets the description, mnemonic, condition and
 * structure, and attaches a descriptor to each item position that is present. Test attaches the
 * descriptors again, runs the base checks, records the subfield-count result and checks that every
 * subfield has five items. It stops before item-level tests when ProperShape is false.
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
    [XmlInclude(typeof(Info_14_021_FRSP_2011))]
    [XmlInclude(typeof(Info_XX_YYY_BVC_2011))]
    [XmlInclude(typeof(Info_XX_YYY_LHC_2011))]
    [XmlInclude(typeof(Info_XX_YYY_RHC_2011))]
    [XmlInclude(typeof(Info_XX_YYY_TVC_2011))]
    public class Field_14_021_An2011 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// Sets no description or descriptors; Test still refines the items before checking.
        /// </summary>
        public Field_14_021_An2011() { }

        public Field_14_021_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Finger Segment Position";
            Mnemonic = "SEG";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }

        #endregion Constructors

        #region Properties

        public override bool ProperShape
        {
            get
            {
                // Example: two subfields with five items each pass; a sixth subfield, or any
                // subfield with four items, fails.
                return (SubFields.Count >= 1 && SubFields.Count <= 5 && SubFields.ToList().All(s => s.InformationItems.Count == 5));
            }
        }

        #endregion Properties

        #region Methods

        public override void Test()
        {
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 5));
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 5);
            // Returning here leaves only the count results when the layout is off.
            if (!ProperShape) { return; }
            TestInfoItems();
        }

        #region Helper Methods

        #region Common

        void RefineInfoItems()
        {
            // Each position maps to a fixed descriptor. Position 0 takes a field-specific one, and
            // positions 1 to 4 take shared descriptors built with RecordType and FieldNumber, in
            // the order LHC, RHC, TVC, BVC. Reordering these lines changes which rule checks which
            // item.
            foreach (SubField subField in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0)) { subField.InformationItems[0] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[0], new Info_14_021_FRSP_2011()); }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1)) { subField.InformationItems[1] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[1], new Info_XX_YYY_LHC_2011(RecordType, FieldNumber)); }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 2)) { subField.InformationItems[2] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[2], new Info_XX_YYY_RHC_2011(RecordType, FieldNumber)); }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 3)) { subField.InformationItems[3] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[3], new Info_XX_YYY_TVC_2011(RecordType, FieldNumber)); }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 4)) { subField.InformationItems[4] = new Classes.Traditional.Tagged.InformationItem(subField.InformationItems[4], new Info_XX_YYY_BVC_2011(RecordType, FieldNumber)); }
            }
        }

        #endregion Common

        #endregion Helper Methods

        #endregion Methods
    }
}
