/*
 * Reads an existing tagged field as an M1 ridge count information field, where each subfield holds
 * three information items. The first subfield acts as a header and gets different value
 * descriptions from every later subfield, which RefineInfoItems attaches by position. ProperShape
 * and Test apply the same subfield count range and three-item rule. Once the shape holds, Test
 * runs the item-level tests and then a value-dependent check on each qualifying subfield, and that
 * check's result is stored on the item being checked.
 */
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.INCITS378
{
    [XmlInclude(typeof(Info_09_138_FI2_2011))]
    [XmlInclude(typeof(Info_09_138_REM_2011))]
    [XmlInclude(typeof(Info_09_138_CMI_2011))]
    [XmlInclude(typeof(Info_09_138_FI1_2011))]
    [XmlInclude(typeof(Info_09_138_NRC_2011))]
    [XmlInclude(typeof(Info_09_138_NMN_2011))]
    public class Field_09_138_RCI_An2011 : TaggedField
    {
        /// <summary>
        /// Shared upper bound on the subfield count, used by both ProperShape and Test so the two
        /// checks agree.
        /// </summary>
        const uint sfCountMax = 79993;
        //**********************************************************************
        public Field_09_138_RCI_An2011()
        {
        }

        /// <summary>
        /// This constructor is used to build a Type_09_FMR Field from an Existing Field.
        /// </summary>
        public Field_09_138_RCI_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "M1 Ridge Count Information";
            Mnemonic = "RCI";
            Structure = Enumerations.eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            CondCode = Enumerations.eCondition.Dependent;
            RefineInfoItems();
        }

        /// <summary>
        /// Tests all aspects of this Field's structure, returning
        /// true if it is acceptable for further testing.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                // A field fails with zero subfields, with more than sfCountMax subfields, or with
                // any subfield that lacks exactly three items. For example, a header of 3 items
                // followed by a subfield of 2 fails.
                if (SubFields.Count >= 1 && SubFields.Count <= sfCountMax)
                {
                    foreach (var subField in SubFields)
                    {
                        if (subField.InformationItems.Count != 3)
                            return false;
                    }
                    return true;
                }
                return false;
            }
        }
        //**********************************************************************
        protected virtual void RefineInfoItems()
        {
            // This guard is needed because SubFields[0] is read next and would be out of range on
            // an empty list.
            if (!SubFields.Any())
                return;

            var firstSf = SubFields[0];

            if (SubFieldUtilities.InfoItemTagPresent(firstSf, 0))
                firstSf.InformationItems[0] = new InformationItem(firstSf.InformationItems[0], new Info_09_138_REM_2011());
            if (SubFieldUtilities.InfoItemTagPresent(firstSf, 1))
                firstSf.InformationItems[1] = new InformationItem(firstSf.InformationItems[1], new Info_09_138_FI1_2011());
            if (SubFieldUtilities.InfoItemTagPresent(firstSf, 2))
                firstSf.InformationItems[2] = new InformationItem(firstSf.InformationItems[2], new Info_09_138_FI2_2011());
            // The loop starts at 1 so the header never gets the per-entry descriptions. With 4
            // subfields, index 0 gets REM, FI1 and FI2, and indexes 1 to 3 get CMI, NMN and NRC.
            for (int i = 1; i < SubFields.Count; i++)
            {
                var thisSf = SubFields[i];
                if (SubFieldUtilities.InfoItemTagPresent(thisSf, 0))
                    thisSf.InformationItems[0] = new InformationItem(thisSf.InformationItems[0], new Info_09_138_CMI_2011());
                if (SubFieldUtilities.InfoItemTagPresent(thisSf, 1))
                    thisSf.InformationItems[1] = new InformationItem(thisSf.InformationItems[1], new Info_09_138_NMN_2011());
                if (SubFieldUtilities.InfoItemTagPresent(thisSf, 2))
                    thisSf.InformationItems[2] = new InformationItem(thisSf.InformationItems[2], new Info_09_138_NRC_2011());    
            }

            
        }
        public override void Test()
        {
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, sfCountMax));
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 3);

            if (!ProperShape)
                return;

            TestInfoItems();
            // This runs last and only on a well-shaped field, so every subfield has items at
            // positions 0 and 1.
            AddTest_09_138_NMN_Value_Dependent();
        }
        public void AddTest_09_138_NMN_Value_Dependent()
        {
            // These new description objects only supply the reference mnemonic and the description
            // passed to the comparison; they are not items of this field.
            var recordNumber = new Info_09_138_CMI_2011();
            var numberOfMinutiaeNum = new Info_09_138_NMN_2011();
            //complete for each sub field
            var actionDescription = "Value-Dependent";

            foreach (var subField in SubFields)
            {
                var actionCountMnemonic = SubFieldUtilities.GetInformationItemAt(subField, 1);
                // Only subfields whose item 1 carries the NMN mnemonic are checked. Others,
                // including any whose item 1 is missing, are skipped.
                if (actionCountMnemonic == null || actionCountMnemonic.Mnemonic != numberOfMinutiaeNum.Mnemonic)
                    continue;
                var testName = actionCountMnemonic.TestNameFormat(actionDescription, null);

                var recordNum = SubFieldUtilities.GetInformationItemAt(subField, 0);
                // Compares the count item with item 0 of the same subfield under the CMI
                // description, so each entry is checked against its own record number.
                var condition = new CondVcValueCompare(actionCountMnemonic, numberOfMinutiaeNum, recordNum,recordNumber,0, true, false, true);
                // The result is added to the item's own Results, not the field's, so it is
                // reported with that item.
                actionCountMnemonic.Results.Add(ConditionalTests.TestConditional(testName, condition));
            }
        }
    }
}
