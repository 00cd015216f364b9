using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields
{
    /// <summary>
    /// Version specific field. 
    /// </summary>
    [XmlInclude(typeof(Info_10_041_WID_2011))]
    [XmlInclude(typeof(Info_10_041_HGT_2011))]
    public class Field_10_041_An2011 : TaggedField
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public Field_10_041_An2011()
        { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="baseField">base field</param>
        public Field_10_041_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "SMT Size";
            Mnemonic = "SMS";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;
            // Index 0 is wrapped as the height description and index 1 as the width description,
            // so this fixed field is read as height then width.
            RefineInfoItems();
        }

        /// <summary>
        /// Is the field the proper shape?  Did it parse properly?
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                // A proper shape needs exactly two information items in the field's subfield.
                return FieldLevelTester.ProperShapeInfoItems(this, 2);
            }
        }

        /// <summary>
        /// Adds aspects of the field shape to the field result set.
        /// </summary>
        public override void Test()
        {
            // Refined again before testing so the items carry the typed descriptions even if the
            // field was built with the parameterless constructor or changed since.
            RefineInfoItems();
            base.Test();

            // Both items are mandatory, so a missing width or height is reported here before the
            // shape check stops the item-level tests.
            Results.Add(FieldLevelTester.InfoItemCountAllMandatory(this, 2));

            if (!ProperShape)
            {
                // Can't loop as required subfields missing...
                return;
            }

            //// Perform in this order so subfield specific tests can modify the field
            //// specific test results.
            base.TestInfoItems();
        }

        private void RefineInfoItems()
        {
            // Only the first subfield is refined; a field with no subfields would throw here.
            var sf = SubFields[0];
            if (sf.InfoItemTagPresent(0))
            {
                // Each wrap happens only when the tag is present, so a short subfield keeps its
                // plain item instead of failing on a missing index.
                sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_10_041_HGT_2011());
            }
            if (sf.InfoItemTagPresent(1))
            {
                sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_10_041_WID_2011());
            }
        }
    }
}
