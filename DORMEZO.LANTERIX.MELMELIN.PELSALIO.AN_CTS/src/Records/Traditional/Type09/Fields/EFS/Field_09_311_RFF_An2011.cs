/*
 * Adapts a generic tagged field into an optional field of two information items in one subfield.
 * After copying the base field and setting its metadata, the constructor attaches
 * Info_09_311_SFQ_2011 to position 0 and Info_09_311_RDF_2011 to position 1 wherever those tags
 * are present. Test adds the base results and a two-mandatory-items count check. Per-item tests
 * follow only when the shape is right.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueDescriptions;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    [XmlInclude(typeof (Info_09_311_RDF_2011))]
    [XmlInclude(typeof (Info_09_311_SFQ_2011))]
    public class Field_09_311_RFF_An2011 : TaggedField
    {
        public Field_09_311_RFF_An2011()
            : base()
        {
        }

        public Field_09_311_RFF_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "EFS Ridge Flow Map Format";
            Mnemonic = "RFF";
            Structure = eFieldStructure.MutipleInformationItems;
            CondCode = eCondition.Optional;
            // Refinement happens once, at construction, on the subfields that base(baseField)
            // produced.
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            // Exactly one subfield with exactly two items passes; one item, three items or extra
            // subfields fail.
            get { return SubFields.Count == 1 && SubFields[0].InformationItems.Count == 2; }
        }

        /// <summary>
        /// Assigns appropriate ValueDescription to designated InformationItems if they are present.
        /// </summary>
        private void RefineInfoItems()
        {
            // Unlike other two-item fields, position 0 here gets the SFQ description and position
            // 1 the RDF description.
            foreach (SubField subfield in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 0))
                    subfield.InformationItems[0] = new InformationItem(subfield.InformationItems[0],
                        new Info_09_311_SFQ_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 1))
                    subfield.InformationItems[1] = new InformationItem(subfield.InformationItems[1],
                        new Info_09_311_RDF_2011());
            }
        }

        public override void Test()
        {
            base.Test();
            // Both items are treated as mandatory in every subfield, even though the field itself
            // is optional.
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);

            // TestInfoItems runs only on the expected single two-item subfield.
            if (!ProperShape)
                return;

            TestInfoItems();
        }
    }
}
