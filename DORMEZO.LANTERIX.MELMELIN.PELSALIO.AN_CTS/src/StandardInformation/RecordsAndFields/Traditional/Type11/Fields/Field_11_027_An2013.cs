/*
 * Checks a field with a single subfield expected to hold three information items. The copy
 * constructor sets description, mnemonic, a dependent condition code and the structure, then
 * replaces the three present items with descriptor-backed items. Test runs the base tests and an
 * item count check, and stops unless ProperShape holds. Otherwise it tests each item and then adds
 * a conditional test linking the DAU and DII items to a value that must equal "1".
 */
using System;
using System.Collections.Generic;
using System.Linq; // Needed for .ToList()
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11;

using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.Fields
{    
    /***********************************************************************
     *                          Field 11.027                        *
     *                       Other Content                         *
     **********************************************************************/
    [XmlInclude(typeof(Info_11_027_COM_2013))]
    [XmlInclude(typeof(Info_11_027_DII_2013))]
    [XmlInclude(typeof(Info_11_027_DAU_2013))]
    public class Field_11_027_An2013 : TaggedField
    {
        /// <summary>
        /// Sets no metadata and refines no items; XmlSerializer relies on this public parameterless
        /// form.
        /// </summary>
        public Field_11_027_An2013()
            : base()
        {

        }

        /// <summary>
        /// The base constructor copies the incoming field first, so RefineInfoItems can then read
        /// its first subfield.
        /// </summary>
        public Field_11_027_An2013(TaggedField baseField)
            : base((TraditionalField)baseField)
        {
           this.ContentDescription = "Other Content";
           this.Mnemonic           = "OCON";

           this.CondCode           = eCondition.Dependent;
           this.Structure          = eFieldStructure.MutipleInformationItems;
           
           this.RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // Passes an expected count of 3; Test uses the result to decide whether the
                // item-level tests run.
                return FieldLevelTester.ProperShapeInfoItems(this, 3);
            }
        }

        public override void Test()
        {
            // Do all base tests first.
            base.Test();

            // Test: field-level structure test
            Results.Add(FieldLevelTester.InfoItemCountMandatoryAndOptional(this, 3, new List<uint> { 2, 3 }));

            // No further tests if the structure hasn't been set correctly.
            if (!ProperShape) { return; } // "return" used as a "break".

            // Test all the information items within the field.
            this.TestInfoItems();
            
            // Runs last, and only when ProperShape is true, so both items it refers to can be
            // looked up by position.
            AddTest_CTA_Conditional();
        }

        /// <summary>
        /// The DII and DAU objects are new descriptors rather than the items in the field; they are
        /// passed only to tell the tester which items the condition involves, together with an
        /// Equals test against "1".
        /// </summary>
        protected virtual void AddTest_CTA_Conditional()
        {
            // Get info item pointers (not cast to CtsTaggedInfoItems yet).
            Info_11_027_DII_2013    DII = new Info_11_027_DII_2013();
            Info_11_027_DAU_2013    DAU = new Info_11_027_DAU_2013();

            // Make a generic value test object EQUAL to "1".
            Equals eq = new Equals("1");


            // Related test: specific (traditional) Type-11: 12.3.3   f.  CTA
            FieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(this, DAU, DII, eq);
        }

        protected virtual void RefineInfoItems()
        {
            // Reads index 0 directly, so a field with no subfields would fail here rather than be
            // refined.
            SubField subField = this.SubFields[0]; // There is only one subfield in this field.
            
            // Subfield 0.
            if (subField.InfoItemTagPresent(0))
            {
                // Each position 0 to 2 is rebuilt only when its tag is present, pairing the
                // existing item with the descriptor for that position.
                subField.InformationItems[0]  = new InformationItem(subField.InformationItems[0], new Info_11_027_DII_2013());
            }
            if (subField.InfoItemTagPresent(1))
            {
                subField.InformationItems[1]  = new InformationItem(subField.InformationItems[1], new Info_11_027_DAU_2013());
            }
            if (subField.InfoItemTagPresent(2))
            {
                subField.InformationItems[2]  = new InformationItem(subField.InformationItems[2], new Info_11_027_COM_2013());
            }   
        }
    }
}
