/*
 * Builds the typed form of a mandatory field whose single subfield carries two information items,
 * and checks its shape. The converting constructor sets the field's metadata, then swaps the
 * generic items at indexes 0 and 1 for items bound to specific value descriptions. Test runs the
 * base checks and the item-count check first. The per-item tests against those descriptions run
 * only when ProperShape holds.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using System.Linq;
using System.Xml.Serialization;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    /// <summary>
    /// Lets XmlSerializer handle the two description types that RefineInfoItems attaches when this
    /// field is serialized.
    /// </summary>
    [XmlInclude(typeof(Info_09_313_FDF_2011))]
    [XmlInclude(typeof(Info_09_313_FWS_2011))]
    public class Field_09_313_RWF_An2011 : TaggedField
    {
        /// <summary>
        /// Parameterless form for XmlSerializer; it sets no metadata and binds no descriptions.
        /// </summary>
        public Field_09_313_RWF_An2011()
        {
        }
        public Field_09_313_RWF_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "EFS Ridge Wavelength Map Format";
            Mnemonic = "RWF";
            Structure = eFieldStructure.MutipleInformationItems;
            CondCode = eCondition.Mandatory;

            this.RefineInfoItems();
        }
        public override bool ProperShape
        {
            // Requires exactly one subfield holding exactly two items; for example, one subfield
            // with three items gives false.
            get { return ((SubFields.Count == 1) && (SubFields[0].InformationItems.Count == 2)); }
        }
        public override void Test()
        {
            base.Test();
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);
            // Guards the item tests so they run only when both indexes bound in RefineInfoItems
            // exist.
            if (ProperShape)
                base.TestInfoItems();
        }
        private void RefineInfoItems()
        {
            foreach (SubField sf in SubFields.ToList())
            {
                // Each index is wrapped only when its tag check passes, so a missing second item
                // leaves index 1 untouched.
                if (sf.InfoItemTagPresent(0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_09_313_FWS_2011());
                if (sf.InfoItemTagPresent(1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_09_313_FDF_2011());
            }
        }
    }
}
