/*
 * Turns a generic tagged field into the dental visual image data field. The constructor sets its
 * description, mnemonic, condition and structure, then wraps each subfield's items with matching
 * description objects so that Test can check them one by one. Test records an item-count result
 * and runs the per-item checks only when the field has the expected shape.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using IInformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.IInformationItem;
using ISubField = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.ISubField;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;
using TaggedField = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.TaggedField;
using TraditionalField = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.TraditionalField;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields
{
    /// <summary>
    /// XmlInclude lets XmlSerializer recognize these description types when it meets them through a
    /// base-typed member.
    /// </summary>
    [XmlInclude(typeof (Info_10_050_VIVC_2013))]
    [XmlInclude(typeof (Info_10_050_VIDT_2013))]
    [XmlInclude(typeof (Info_10_050_VICD_2013))]
    public class Field_10_050_VID_An2013 : TaggedField
    {
        /// <summary>
        /// Leaves all metadata unset, because XmlSerializer needs a public parameterless
        /// constructor to create the object.
        /// </summary>
        public Field_10_050_VID_An2013()
        {
        }

        public Field_10_050_VID_An2013(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Dental Visual Image Data Information";
            Mnemonic = "VID";
            CondCode = eCondition.Reserved;
            Structure = eFieldStructure.MutipleInformationItems;
            // Runs after the metadata is assigned and works on the subfields as the base
            // constructor left them.
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            // For example, one subfield with three items gives true, while two subfields, or one
            // subfield with two items, gives false.
            get { return (base.SubFields.Count == 1 && base.SubFields.ToList().All(sf => sf.InformationItems.Count == 3)); }
        }

        public override void Test()
        {
            base.Test();
            // Items 2 and 3 are passed as the mandatory set to the count check, which expects
            // three items.
            var mand = new List<uint> { 2, 3 };
            Results.Add(Classes.Traditional.TraditionalCts.FieldLevelTester.InfoItemCountMandatoryAndOptional(this, 3, mand));
            // The per-item checks expect exactly three items in one subfield, so for any other
            // shape only the count result is kept.
            if (!ProperShape)
            {
                return;
            }
            TestInfoItems();
        }

        private void RefineInfoItems()
        {
            // The loop walks a ToList copy of SubFields. Item 0 is always wrapped, with no tag
            // check, but items 1 and 2 are wrapped only when their tag is present, so items
            // without a tag stay plain.
            foreach (ISubField subField in SubFields.ToList())
            {
                //dental visual image data type
                subField.InformationItems[0] = new InformationItem(subField.InformationItems[0],new Info_10_050_VIVC_2013());

                //dental visual image data type type
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                {
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1],new Info_10_050_VIDT_2013());
                }

                //dental visual image capture device type
                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                {
                    subField.InformationItems[2] = new InformationItem(subField.InformationItems[2],new Info_10_050_VICD_2013());
                }

                
            }
        }
    }
}
