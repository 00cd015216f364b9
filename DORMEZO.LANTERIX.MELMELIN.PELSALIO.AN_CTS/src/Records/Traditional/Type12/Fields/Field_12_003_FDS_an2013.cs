/*
 * Turns a generic tagged field into a field of three information items. The copy constructor fills
 * in its descriptive metadata and then binds each tagged item position to its value description.
 * Test records the base and item-count results first. Only when the field has exactly one subfield
 * of three items does it go on to test the items one by one.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type12.Fields
{
    /// <summary>
    /// XmlInclude lets XmlSerializer recognise these description types when they turn up behind a
    /// base-typed member of the items.
    /// </summary>
    [XmlInclude(typeof(Info_12_003_FSCC_2013))]
    [XmlInclude(typeof(Info_12_003_FOPC_2013))]
    [XmlInclude(typeof(Info_12_003_FACC_2013))]
    public class Field_12_003_FDS_An2013 : TaggedField
    {
        /// <summary>
        /// XmlSerializer needs a parameterless constructor; this one sets no metadata and refines
        /// nothing.
        /// </summary>
        public Field_12_003_FDS_An2013()
        {
        }

        public Field_12_003_FDS_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Forensic Dental Setting";
            Mnemonic = "FDS";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;
            // This runs after the base copy, since it reads the copied SubFields.
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                return SubFields.Count == 1
                    && SubFields.All(sf => sf.InformationItems.Count == 3);
            }
        }

        private void RefineInfoItems()
        {
            foreach (SubField sf in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_12_003_FACC_2013());
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                {
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_12_003_FOPC_2013());
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                {
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_12_003_FSCC_2013());
                }
            }
        }

        public override void Test()
        {
            base.Test();
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 3, new List<uint> { 2, 3 }, 0);
            // The item tests index positions 0 to 2, so they are skipped unless the shape is
            // right.
            if (!ProperShape)
                return;
            TestInfoItems();
        }
    }
}
