/*
 * Defines the optional tagged EPL field of a Type-18 record, made of one or more subfields that
 * each hold five information items. The copying constructor fills in the field's metadata and then
 * wraps each item at indexes 0 to 4 with its own description type. Test records the field-level
 * count checks and runs the per-item tests only when the field has the expected shape.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18;
using TaggedInformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18.Fields
{
    /// <summary>
    /// These attributes let XmlSerializer handle the five description types that RefineInfoItems
    /// attaches to the items.
    /// </summary>
    [XmlInclude(typeof(Info_18_023_LST_2011))]
    [XmlInclude(typeof(Info_18_023_LIR_2011))]
    [XmlInclude(typeof(Info_18_023_LDD_2011))]
    [XmlInclude(typeof(Info_18_023_LEPD_2011))]
    [XmlInclude(typeof(Info_18_023_LES_2011))]
    public class Field_18_023_EPL_An2011 : TaggedField
    {
        /// <summary>
        /// XmlSerializer needs a parameterless constructor; metadata and item wrapping only happen
        /// in the copying constructor.
        /// </summary>
        public Field_18_023_EPL_An2011()
            : base()
        {
        }

        public Field_18_023_EPL_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Electropherogram Ladder";
            Mnemonic = "EPL";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            // Wrapping runs after the base copy so that it works on the copied subfields.
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // The shape holds only when there is at least one subfield and every subfield has
                // exactly five items; a field with a subfield of four items fails.
                return (SubFields.Count >= 1 &&
                         SubFields.ToList().All(sf => sf.InformationItems.Count == 5));
            }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));

            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 5, new List<uint>{5}, 0);
            
            // Per-item tests run only on a field whose subfields all have five items, and the
            // count checks above cover shape problems.
            if (!ProperShape)
                return;

            TestInfoItems();
        }

        protected void RefineInfoItems()
        {
            // Only entries inside each subfield's item list are replaced, so the subfields
            // themselves stay the same; the mapping is index 0 to LIR, 1 to LST, 2 to LDD, 3 to
            // LEPD and 4 to LES.
            foreach (SubField sf in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    sf.InformationItems[0] = new TaggedInformationItem(sf.InformationItems[0], new Info_18_023_LIR_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                {
                    sf.InformationItems[1] = new TaggedInformationItem(sf.InformationItems[1], new Info_18_023_LST_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                {
                    sf.InformationItems[2] = new TaggedInformationItem(sf.InformationItems[2], new Info_18_023_LDD_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                {
                    sf.InformationItems[3] = new TaggedInformationItem(sf.InformationItems[3], new Info_18_023_LEPD_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
                {
                    sf.InformationItems[4] = new TaggedInformationItem(sf.InformationItems[4], new Info_18_023_LES_2011());
                }
            }
        }


    }
}
