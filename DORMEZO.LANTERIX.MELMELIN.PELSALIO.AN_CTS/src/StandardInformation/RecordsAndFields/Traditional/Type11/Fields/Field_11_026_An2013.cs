/*
 * Checks a repeating field in which every subfield should carry thirteen information items. The
 * copy constructor sets the field's description, mnemonic, condition code and structure, then
 * swaps each present item for a more specific item type so that later tests use those types. Test
 * runs the base tests, a subfield count check (1 to 600000) and a per-subfield item count check.
 * It stops there unless ProperShape holds; otherwise it adds a value-dependent test between items
 * 2 and 3 of each subfield and then tests every item.
 */
using System;
using System.Collections.Generic;
using System.Linq; // Needed for .ToList()
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.InfoItems;

using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.Fields
{    
    /***********************************************************************
     *                          Field 11.026                               *
     *                       Vocal Content Diary                           *
     **********************************************************************/
    [XmlInclude(typeof(Info_11_026_TRK_2013))]
    [XmlInclude(typeof(Info_11_026_RET_2013))]
    [XmlInclude(typeof(InfoItem_11_026_TET_An2013))]
    [XmlInclude(typeof(Info_11_026_SID_2013))]
    [XmlInclude(typeof(Info_11_026_RST_2013))]
    [XmlInclude(typeof(Info_11_026_COM_2013))]
    [XmlInclude(typeof(InfoItem_11_026_TDT_An2013))]
    [XmlInclude(typeof(InfoItem_11_026_TST_An2013))]
    [XmlInclude(typeof(InfoItem_11_026_END_An2013))]
    [XmlInclude(typeof(InfoItem_11_026_ORD_An2013))]
    [XmlInclude(typeof(InfoItem_11_026_SRT_An2013))]
    [XmlInclude(typeof(Info_11_026_TCOM_2013))]
    [XmlInclude(typeof(Info_11_026_TMD_2013))]
    public class Field_11_026_An2013 : TaggedField
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; this one sets no metadata and
        /// does not refine any items.
        /// </summary>
        public Field_11_026_An2013()
            : base()
        {

        }

        /// <summary>
        /// Casts the incoming field to TraditionalField so the base constructor copies its
        /// contents, including the subfields that RefineInfoItems walks.
        /// </summary>
        public Field_11_026_An2013(TaggedField baseField)
            : base((TraditionalField)baseField)
        {
           this.ContentDescription = "Vocal Content Diary";
           this.Mnemonic           = "VCD";

           this.CondCode           = eCondition.Optional;
           this.Structure          = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

           // This must come after the base constructor has filled SubFields; before that there
           // would be no items to replace.
           this.RefineInfoItems();
        }

        /// <summary>
        /// Gates the deeper tests in Test: a field with 2 subfields of 13 items each is proper, but
        /// a single subfield with 12 items, or no subfields at all, makes it false.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                // Based on the structure defined in the ANSI/PELSALIO-MELMELIN 1-2011 Update 2013.

                // Needs to be on SC structure.
                if ((SubFields.Count >= 1) && (SubFields.Count <= 600000))
                {
                    // The count range above already rules out an empty list, so All here always
                    // checks at least one subfield.
                    return SubFields.ToList().All(sf => sf.InformationItems.Count == 13);
                }
                else return false;
            }
        }

        /// <summary>
        /// The order matters: the structure checks run first, and the value tests that index items
        /// 2 and 3 run only once ProperShape has confirmed 13 items per subfield.
        /// </summary>
        public override void Test()
        {
            // Do all base tests first.
            base.Test();

            // Test: repeat count
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 600000, null, null));
            
            // Test: field-level structure test
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 13, new List<uint> { 2, 5, 6, 7, 8, 9, 10, 11, 12, 13 });

            // No further tests if the structure hasn't been set correctly.
            if (!ProperShape) { return; } // "return" used as a "break".

            // Tests not invariant to the value(s) within this field. 
            this.AddTestDependent_RET_Value();

            // Test all the information items within the field.
            this.TestInfoItems();
        }

        
        /// <summary>
        /// For each subfield, builds a CondVcValueCompare with the item at index 3 first, the item
        /// at index 2 second, and a third argument of 1. The outcome is stored on the index-3
        /// item's own results, not on the field.
        /// </summary>
        protected virtual void AddTestDependent_RET_Value()
        {
            foreach (SubField subField in this.SubFields.ToList())
            {
                InformationItem ctsIi13 = subField.GetInformationItemAt<InformationItem>(2);
                InformationItem ctsIi14 = subField.GetInformationItemAt<InformationItem>(3);

                // Subfields with no item at index 3 are skipped, so they get no value-dependent
                // result.
                if (ctsIi14 == null) { continue; }

                string neTestName = ctsIi14.TestNameFormat("Value-Dependent");
                CondVcValueCompare condition = new CondVcValueCompare(ctsIi14, ctsIi13, 1);
                ctsIi14.Results.Add(ConditionalTests.TestConditional(neTestName, condition));
            }
        }

        /// <summary>
        /// Walks every subfield and replaces each item whose tag is present with one of a specific
        /// type, keyed by position 0 to 12. Positions whose tag is absent are left untouched.
        /// ToList iterates a copy of the subfield list, and only items inside each subfield are
        /// reassigned.
        /// </summary>
        protected virtual void RefineInfoItems()
        {
            foreach (SubField subField in this.SubFields.ToList())
            {
                // Was previously untagged(0), now is tagged(13).
                if (subField.InfoItemTagPresent(0))
                {
                    // Positions 0 to 4 keep the generic InformationItem type and attach a matching
                    // Info descriptor to the existing item.
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_11_026_SID_2013());
                }
                if (subField.InfoItemTagPresent(1))
                {
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1], new Info_11_026_TRK_2013());
                }
                if (subField.InfoItemTagPresent(2))
                {
                    subField.InformationItems[2] = new InformationItem(subField.InformationItems[2], new Info_11_026_RST_2013());
                }
                if (subField.InfoItemTagPresent(3))
                {
                    subField.InformationItems[3] = new InformationItem(subField.InformationItems[3], new Info_11_026_RET_2013());
                }
                if (subField.InfoItemTagPresent(4))
                {
                    subField.InformationItems[4] = new InformationItem(subField.InformationItems[4], new Info_11_026_COM_2013());
                }

                // Positions 5 to 10 use dedicated item subclasses that wrap the existing item in
                // place of a generic item with a descriptor.
                if (subField.InfoItemTagPresent(5))
                {
                    subField.InformationItems[5] = new InfoItem_11_026_TDT_An2013(subField.InformationItems[5]);
                }
                if (subField.InfoItemTagPresent(6))
                {
                    subField.InformationItems[6] = new InfoItem_11_026_TST_An2013(subField.InformationItems[6]);
                }
                if (subField.InfoItemTagPresent(7))
                {
                    subField.InformationItems[7] = new InfoItem_11_026_TET_An2013(subField.InformationItems[7]);
                }
                if (subField.InfoItemTagPresent(8))
                {
                    subField.InformationItems[8] = new InfoItem_11_026_ORD_An2013(subField.InformationItems[8]);
                }
                if (subField.InfoItemTagPresent(9))
                {
                    subField.InformationItems[9] = new InfoItem_11_026_SRT_An2013(subField.InformationItems[9]);
                }
                if (subField.InfoItemTagPresent(10))
                {
                    subField.InformationItems[10] = new InfoItem_11_026_END_An2013(subField.InformationItems[10]);
                }

                // Positions 11 and 12 go back to the generic item-plus-descriptor form.
                if (subField.InfoItemTagPresent(11))
                {
                    subField.InformationItems[11] = new InformationItem(subField.InformationItems[11], new Info_11_026_TMD_2013());
                }
                if (subField.InfoItemTagPresent(12))
                {
                    subField.InformationItems[12] = new InformationItem(subField.InformationItems[12], new Info_11_026_TCOM_2013());
                }
            }
        }
    }
}
