/*
 * Wraps a tagged field as the vocal segment channel field, whose subfields each repeat a set of
 * eight information items. Construction copies a base field, sets its metadata and binds a
 * descriptor to each tagged position. Test checks the counts and runs the per-item tests only when
 * ProperShape holds.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.Fields
{
    /// <summary>
    /// These register the eight descriptor types used in RefineInfoItems with XmlSerializer, so the
    /// items can be serialized through base-typed members.
    /// </summary>
    [XmlInclude(typeof(Info_11_038_VMT_2013))]
    [XmlInclude(typeof(Info_11_038_ENV_2013))]
    [XmlInclude(typeof(Info_11_038_DST_2013))]
    [XmlInclude(typeof(Info_11_038_ACD_2013))]
    [XmlInclude(typeof(Info_11_038_MTC_2013))]
    [XmlInclude(typeof(Info_11_038_AQC_2013))]
    [XmlInclude(typeof(Info_11_038_COM_2013))]
    [XmlInclude(typeof(Info_11_038_SIL_2013))]
    public class Field_11_038_An2013 : TaggedField
    {
        /// <summary>
        /// This form exists for XmlSerializer and skips the metadata and refinement steps.
        /// </summary>
        public Field_11_038_An2013() { }

        /// <summary>
        /// Refinement comes after the base copy because it reads the copied SubFields.
        /// </summary>
        public Field_11_038_An2013(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Vocal Segment Channel";
            Mnemonic = "SCH";
            CondCode = eCondition.Optional; Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }
        /// <summary>
        /// Requires 1 to 600000 subfields inclusive, each with exactly 8 items; for example, a
        /// single subfield with 7 items gives false.
        /// </summary>
        public override bool ProperShape { get { return SubFields.Count >= 1 && SubFields.Count <= 600000 && SubFields.ToList().All(sf => sf.InformationItems.Count == 8); } }
        public override void Test()
        {
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 600000));
            // Uses an item count of 8 and a list of item numbers 2 through 8, with a trailing 0
            // where the speaker field passes 1.
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 8, new List<uint> { 2, 3, 4, 5, 6, 7, 8 }, 0);

            // Count results stay recorded, but the per-item tests run only on a correctly shaped
            // field.
            if (!ProperShape) return;
            //This method must be called from the derived class (the most specific class)
            TestInfoItems();
        }
        /// <summary>
        /// The position order is fixed: 0 gets SIL, 1 gets ACD, 6 gets VMT and 7 gets COM.
        /// </summary>
        protected virtual void RefineInfoItems()
        {
            foreach (SubField subField in SubFields.ToList())
            {
                // An item is replaced only when its tag is present, and the replacement is built
                // from the existing item together with a new descriptor.
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0)) subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_11_038_SIL_2013());                
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1)) subField.InformationItems[1] = new InformationItem(subField.InformationItems[1], new Info_11_038_ACD_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 2)) subField.InformationItems[2] = new InformationItem(subField.InformationItems[2], new Info_11_038_MTC_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 3)) subField.InformationItems[3] = new InformationItem(subField.InformationItems[3], new Info_11_038_ENV_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 4)) subField.InformationItems[4] = new InformationItem(subField.InformationItems[4], new Info_11_038_DST_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 5)) subField.InformationItems[5] = new InformationItem(subField.InformationItems[5], new Info_11_038_AQC_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 6)) subField.InformationItems[6] = new InformationItem(subField.InformationItems[6], new Info_11_038_VMT_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 7)) subField.InformationItems[7] = new InformationItem(subField.InformationItems[7], new Info_11_038_COM_2013());
            }
        }
    }
}
