/*
 * Adapts a generic tagged field to the 2013 dental visual image data field 10.050. It gives the
 * field its label, mnemonic, condition and structure, and swaps each subfield's information items
 * for copies bound to item-specific value descriptions. The copy constructor does this retyping
 * once, right after the base copy fills SubFields. Test runs the base checks and records an
 * item-count check, and runs the per-item tests only when the field has its expected shape.
 */
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.ByteArray;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Primitives;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Meta;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    /// <summary>
    /// SEC 3.1.4.x.2 Dental Visual Image Data Field 10.050
    /// NOTE: This is the oldeest version (2013-07-25) of the standard that we have.
    /// Annex B2 in the 2013-07-25 Dated ANSI/PELSALIO-MELMELIN 1-2007 spec file.
    /// </summary>
    [XmlInclude(typeof(Info_10_050_VIVC_2013)),
     XmlInclude(typeof(Info_10_050_VIDT_2013)),
     XmlInclude(typeof(Info_10_050_VICD_2013))]
    public class Field_10_050_VID_An2013 : TaggedField
    {
        /// <summary>
        /// Normal constructor
        /// </summary>
        public Field_10_050_VID_An2013()
            : base()
        {
        }

        /// <summary>
        /// Variant on the copy constructor
        /// </summary>
        /// <param name="baseField"></param>
        public Field_10_050_VID_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Dental Visual Image Data Information";
            Mnemonic = "VID";

            // Marks the field as dependent on other content and as built from several information
            // items, in line with the three items handled below.
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.MutipleInformationItems;

            // Must run after the base copy, since it rewrites the items that the base constructor
            // placed in SubFields.
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                bool retVal = false;

                // True only for exactly one subfield holding exactly three items. No subfields,
                // two subfields, or one subfield with two items all give false.
                if (SubFields.Count == 1 && SubFields.All(sf => sf.InformationItems.Count == 3)) { retVal = true; }

                return retVal;
            }
        }

        /// <summary>
        /// Replaces items in place by index, so positions 0, 1 and 2 must already hold the first,
        /// second and third items. Item 0 is rewrapped whether or not its tag was checked.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (SubField currSubField in this.SubFields)
            {
                currSubField.InformationItems[0] = new InformationItem(currSubField.InformationItems[0], new Info_10_050_VIVC_2013()); //this line is fine. Fixes type of the original value.
                //InformationItems[1] and [2] are optioanl. Test prior to re-creation and fixing their type.
                if (SubFieldUtilities.InfoItemTagPresent(currSubField, 1)) { currSubField.InformationItems[1] = new InformationItem(currSubField.InformationItems[1], new Info_10_050_VIDT_2013()); }
                if (SubFieldUtilities.InfoItemTagPresent(currSubField, 2)) { currSubField.InformationItems[2] = new InformationItem(currSubField.InformationItems[2], new Info_10_050_VICD_2013()); }
            }
        }

        /// <summary>
        /// Test - Perform the test.
        /// </summary>
        public override void Test()
        {
            base.Test();

            // Numbers 2 and 3 mark which of the three expected items may be absent, matching the
            // two items that are retyped only when present.
            List<uint> optionalItems = new List<uint>() { 2, 3 };

            this.Results.Add(FieldLevelTester.InfoItemCountMandatoryAndOptional(this, 3, optionalItems));

            // The count result is kept even when the shape is wrong. The early return only skips
            // the per-item tests, so a subfield that omits an optional item gets just the count
            // check.
            if (this.ProperShape == false) { return; }

            TestInfoItems();

        }
    }
}
