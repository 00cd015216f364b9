/*
 * Wraps a generic tagged field as the mandatory FDS field of a type 12 record, setting its
 * description and giving its three information items their specific types by position. Test runs
 * the base checks and an item-count check first. It goes on to the per-item tests only when the
 * field has exactly one subfield holding three items.
 */
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Standards;



using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type12.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;


using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type12.Fields
{
    /// <summary>
    /// XmlInclude tells XmlSerializer about the three item description types that RefineInfoItems
    /// attaches, so a field holding them can be serialized.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_12_003_FOPC_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_12_003_FSCC_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_12_003_FACC_2013))]
    public class Field_12_003_FDS_An2013 : TaggedField
    {
        /// <summary>
        /// Sets no description, condition or structure and retypes no items; only the converting
        /// constructor does that.
        /// </summary>
        public Field_12_003_FDS_An2013()
            : base()
        { }

        public Field_12_003_FDS_An2013(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "Forensic Dental Setting";
            this.Mnemonic = "FDS";

            this.CondCode = eCondition.Mandatory;
            this.Structure = eFieldStructure.MutipleInformationItems;
            // Runs after the base constructor and the property settings, so it retypes whatever
            // subfields the field holds at that point.
            RefineInfoItems();
        }	

        public override bool ProperShape
        {
            get
            {
                // Both parts must hold, so two subfields of three items each, or one subfield with
                // two items, both give false.
                return SubFields.Count == 1 && SubFields.ToList().All(sf => sf.InformationItems.Count == 3);
            }
        }

        public override void Test()
        {
            base.Test();

            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 3, new List<uint>() { 2, 3 }, 0);

            // Stops before the item tests when the shape is off, so they never meet a subfield
            // with fewer than three items.
            if (!ProperShape)
                return;

            TestInfoItems();
        }

        private void RefineInfoItems()
        {
            foreach (var sf in this.SubFields.ToList())
            {
                // Each index is replaced only when its tag is present, in the fixed order FACC at
                // 0, FOPC at 1 and FSCC at 2; an absent tag leaves the existing item as it was.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_12_003_FACC_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_12_003_FOPC_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_12_003_FSCC_2013());
            }
        }
    }
}
