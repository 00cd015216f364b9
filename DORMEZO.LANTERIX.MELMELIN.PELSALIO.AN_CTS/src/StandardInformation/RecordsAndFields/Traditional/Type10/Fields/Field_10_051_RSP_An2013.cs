/*
 * Turns a generic tagged field into the ruler or scale presence field. The constructor sets its
 * metadata, then wraps each present information item with its description object so that Test can
 * check it. Test records an all-optional item-count result and runs the per-item checks only when
 * the field has the expected shape.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using System.Linq;
using System.Xml.Serialization;
using IInformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.IInformationItem;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;
using ISubField = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.ISubField;
using TaggedField = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.TaggedField;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields
{
    /// <summary>
    /// These entries register the item description types with XmlSerializer so it can handle them
    /// when they appear through base-typed members.
    /// </summary>
    [XmlInclude(typeof (Info_10_051_RSU_2013))]
    [XmlInclude(typeof (Info_10_051_RSM_2013))]
    [XmlInclude(typeof (Info_10_051_RSO_2013))]
    public class Field_10_051_RSP_An2013 : TaggedField
    {
        /// <summary>
        /// Leaves the metadata unset, so that XmlSerializer can create an instance before filling
        /// it.
        /// </summary>
        public Field_10_051_RSP_An2013()
        {
        }

        public Field_10_051_RSP_An2013(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Ruler or Scale Presence";
            Mnemonic = "RSP";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;
            // Must follow the base constructor, because it rewrites the subfields that the base
            // constructor set up.
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            // True only for exactly one subfield holding three items; for example, three subfields
            // with three items each gives false.
            get { return (base.SubFields.Count == 1 && base.SubFields.ToList().All(sf => sf.InformationItems.Count == 3)); }
        }

        public override void Test()
        {
            base.Test();
            // All three items are optional, so the count check receives only the expected total of
            // 3.
            Results.Add(Classes.Traditional.TraditionalCts.FieldLevelTester.InfoItemCountAllOptional(this, 3));
            if (!ProperShape)
            {
                return;
            }
            TestInfoItems();
        }

        private void RefineInfoItems()
        {
            // The loop walks a ToList copy of SubFields. Unlike the visual image data field, each
            // of the three items needs its tag present before it is wrapped, and items without a
            // tag stay as they were.
            foreach (ISubField subField in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                {
                    //ruler or scale unit - Optional
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0],new Info_10_051_RSU_2013());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                {
                    //magnification of visual image being recorded (not of originating scanner) - Optional
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1],new Info_10_051_RSM_2013());
                }
                
                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                {
                    //ratio of pixels per unit of scale - Optional
                    subField.InformationItems[2] = new InformationItem(subField.InformationItems[2],new Info_10_051_RSO_2013());
                }
                
            }
        }
    }
}
