/*
 * Adapts a generic tagged field into a dependent field of exactly two information items in a
 * single subfield. The constructor copies the base field, sets its metadata and attaches
 * Info_09_309_GSZ_2011 to item 0 and Info_09_309_RDF_2011 to item 1 where those tags exist. Test
 * runs the base checks and requires two mandatory items in every subfield. It goes on to per-item
 * tests only for a well-shaped field.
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
    [XmlInclude(typeof (Info_09_309_GSZ_2011))]
    [XmlInclude(typeof (Info_09_309_RDF_2011))]
    public class Field_09_309_RQF_An2011 : TaggedField
    {
        public Field_09_309_RQF_An2011()
            : base()
        {
        }

        public Field_09_309_RQF_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "EFS Ridge Quality Map Format";
            Mnemonic = "RQF";
            Structure = eFieldStructure.MutipleInformationItems;
            CondCode = eCondition.Dependent;
            // Must follow base(baseField), because it works on the SubFields the base constructor
            // populated.
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            // Requires one subfield holding exactly two items; for example, two subfields of two
            // items each still give false.
            get { return SubFields.Count == 1 && SubFields[0].InformationItems.Count == 2; }
        }

        /// <summary>
        /// Assigns appropriate ValueDescription to designated InformationItems if they are present.
        /// </summary>
        private void RefineInfoItems()
        {
            // Each subfield is handled, and each position is replaced only when its tag is
            // present. That keeps an absent item from being indexed or invented.
            foreach (SubField subfield in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 0))
                    subfield.InformationItems[0] = new InformationItem(subfield.InformationItems[0],
                        new Info_09_309_GSZ_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subfield, 1))
                    subfield.InformationItems[1] = new InformationItem(subfield.InformationItems[1],
                        new Info_09_309_RDF_2011());
            }
        }

        public override void Test()
        {
            base.Test();
            // Unlike the optional-item variant, this check treats both items as mandatory in all
            // subfields.
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);

            // Returning here leaves only the base and count results for a misshapen field.
            if (!ProperShape)
                return;

            TestInfoItems();
        }
    }
}
