/*
 * Describes and checks a repeating examiner comparison determination field of nine positional
 * items per subfield. The constructor that takes a generic tagged field sets the label properties
 * and then rewrites every present item so it carries its description type. Test runs the base
 * checks and count checks, and it runs the per-item checks only when ProperShape holds. No checks
 * between items are added, unlike the corresponding-points field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    /// <summary>
    /// Comparison Determination (Type-9.362) - NGI Compliant
    /// </summary>
    [
        XmlInclude(typeof(Info_09_362_CCF_2011)),
        XmlInclude(typeof(Info_09_362_CZZ_2011)),
        XmlInclude(typeof(InfoItem_09_362_DTG_An2011)),
        XmlInclude(typeof(Info_09_362_EAF_2011)),
        XmlInclude(typeof(Info_09_362_EDC_2011)),
        XmlInclude(typeof(Info_09_362_EDE_2011)),
        XmlInclude(typeof(Info_09_362_EFN_2011)),
        XmlInclude(typeof(Info_09_362_ELN_2011)),
        XmlInclude(typeof(Info_09_362_WIP_2011)),
    ]
    public class Field_09_362_ECD_An2011 : TaggedField
    {
        #region Constructors
        /// <summary>
        /// Left empty for XmlSerializer, which the XmlInclude attributes serve by naming the nine
        /// item description types; it refines no items.
        /// </summary>
        public Field_09_362_ECD_An2011()
        {
        }

        public Field_09_362_ECD_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = @"EFS Examiner Comparison Determination";
            Mnemonic = "ECD";
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            CondCode = eCondition.Optional;

            RefineInfoItems();
        }
        #endregion

        #region Properties
        public override bool ProperShape
        {
            // True only with at least one subfield and exactly nine items in each one; one short
            // subfield makes the whole field false.
            get { return SubFields.Count >= 1 && SubFields.ToList().All(sf => sf.InformationItems.Count == 9); }
        }
        #endregion

        #region Public methods
        public override void Test()
        {
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1)); //8.9.7.1
            // Runs before the ProperShape guard, so item counts are checked even when the shape is
            // wrong and the per-item checks are skipped.
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 9, new List<uint>() { 8, 9 }, 0);
            if (!ProperShape) return;
            // Reached only when every subfield holds exactly nine items.
            TestInfoItems();
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Positions 0 to 8 map to EDC, EDE, WIP, ELN, EFN, EAF, DTG, CZZ and CCF. Each replacement
        /// happens only when InfoItemTagPresent reports that position for the subfield.
        /// </summary>
        private void RefineInfoItems()
        {
            //process fields (ensure in this order...)
            foreach (var item in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(item, 0)) { item.InformationItems[0] = new Classes.Traditional.Tagged.InformationItem(item.InformationItems[0], new Info_09_362_EDC_2011()); }
                if (SubFieldUtilities.InfoItemTagPresent(item, 1)) { item.InformationItems[1] = new Classes.Traditional.Tagged.InformationItem(item.InformationItems[1], new Info_09_362_EDE_2011()); }
                if (SubFieldUtilities.InfoItemTagPresent(item, 2)) { item.InformationItems[2] = new Classes.Traditional.Tagged.InformationItem(item.InformationItems[2], new Info_09_362_WIP_2011()); }
                if (SubFieldUtilities.InfoItemTagPresent(item, 3)) { item.InformationItems[3] = new Classes.Traditional.Tagged.InformationItem(item.InformationItems[3], new Info_09_362_ELN_2011()); }
                if (SubFieldUtilities.InfoItemTagPresent(item, 4)) { item.InformationItems[4] = new Classes.Traditional.Tagged.InformationItem(item.InformationItems[4], new Info_09_362_EFN_2011()); }
                if (SubFieldUtilities.InfoItemTagPresent(item, 5)) { item.InformationItems[5] = new Classes.Traditional.Tagged.InformationItem(item.InformationItems[5], new Info_09_362_EAF_2011()); }
                // Position 6 is the only one built as its own item type from the existing item,
                // rather than a generic item paired with a description object.
                if (SubFieldUtilities.InfoItemTagPresent(item, 6)) { item.InformationItems[6] = new InfoItem_09_362_DTG_An2011(item.InformationItems[6]); } 
                if (SubFieldUtilities.InfoItemTagPresent(item, 7)) { item.InformationItems[7] = new Classes.Traditional.Tagged.InformationItem(item.InformationItems[7], new Info_09_362_CZZ_2011()); }
                if (SubFieldUtilities.InfoItemTagPresent(item, 8)) { item.InformationItems[8] = new Classes.Traditional.Tagged.InformationItem(item.InformationItems[8], new Info_09_362_CCF_2011()); }
            }
        }
        #endregion
    }
}
