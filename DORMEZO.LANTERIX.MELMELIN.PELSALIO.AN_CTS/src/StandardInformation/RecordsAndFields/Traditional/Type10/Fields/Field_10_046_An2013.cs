/*
 * Specializes the shared 2013 field 046 for record type 10 and keeps the parent's flow, which
 * decides when these hooks are called. It overrides three hooks. ProperShape checks the items
 * against a count of three. AddTestConditionalSbsc registers the rule that an SSC value equal to
 * "D" requires SBSC to be present. RefineInfoItems attaches descriptions to the three item
 * positions of the first sub-field, the third one specific to type 10.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields
{
    [XmlInclude(typeof(Info_XX_046_SSC_2013))]
    [XmlInclude(typeof(Info_XX_046_SBSC_2013))]
    [XmlInclude(typeof(Info_10_046_SBCC_2013))]
    public class Field_10_046_An2013 : Field_XX_046_An2013
    {
        /// <summary>
        /// Public parameterless constructor, as XmlSerializer requires. It sets no metadata and
        /// does not refine items.
        /// </summary>
        public Field_10_046_An2013()
        {
        }

        #region Constructor based uppon a base class
        /// <summary>
        /// Constructor based upon a base class.
        /// </summary>
        /// <param name="baseField">Indicates the base, 2013-based record type.</param>
        public Field_10_046_An2013(TaggedField baseField)
            : base(baseField)
        {
        }
        #endregion

        #region Method - ProperShape
        /// <summary>
        /// Determine if the field is a proper shape.
        /// </summary>
        public override bool ProperShape
        {
            // Passes 3, matching the three item positions that RefineInfoItems fills.
            get { return FieldLevelTester.ProperShapeInfoItems(this, 3); }
        }
        #endregion

        #region Method - AddTestConditionalSbsc
        protected override void AddTestConditionalSbsc()
        {
            // These fresh descriptions only identify the subject and conditional items to the
            // tester. They are not the instances attached to the field's items.
            Info_XX_046_SSC_2013 subjectField = new Info_XX_046_SSC_2013(RecordType);
            Info_XX_046_SBSC_2013 conditionField = new Info_XX_046_SBSC_2013(RecordType);
            // Only an SSC value matching "D" triggers the requirement that SBSC be present.
            Equals defaultCondition = new Equals("D", false);
            FieldLevelTester.AddTestCondIfValueConstraintThenItemPresent(
                this,
                subjectField, defaultCondition,
                conditionField);
        }
        #endregion Method - AddTestConditionalSbsc

        #region Method - RefineInfoItems
        protected override void RefineInfoItems()
        {
            // SubFields[0] is indexed directly, so this expects at least one sub-field to exist
            // when called. Sub-fields after the first are not refined.
            SubField sf = SubFields[0];  // Only one sub-field.
            if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_XX_046_SSC_2013(RecordType));
            if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_XX_046_SBSC_2013(RecordType));
            // Unlike the first two descriptions, the type 10 SBCC description takes no RecordType.
            if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_10_046_SBCC_2013());
        }
        #endregion Method - RefineInfoItems
    }
}
