/*
 * Builds and checks the TDES field of a Type-12 record. The copy constructor takes a generic
 * tagged field, labels it, and rewraps each present information item with the descriptor for its
 * position. Test runs the base checks and an item-count check first. Then, only when ProperShape
 * holds, it runs the per-item tests and one conditional that links the first two items of the
 * first subfield.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type12.Fields
{
    /// <summary>
    /// These attributes tell XmlSerializer about the descriptor types that RefineInfoItems places
    /// inside the information items.
    /// </summary>
    [XmlInclude(typeof(Info_12_008_TSVT_2013))]
    [XmlInclude(typeof(Info_12_008_TMPN_2013))]
    [XmlInclude(typeof(Info_12_008_TSNC_2013))]
    [XmlInclude(typeof(Info_12_008_TTPC_2013))]
    [XmlInclude(typeof(Info_12_008_TRDG_2013))]
    public class Field_12_008_TDES_An2013 : TaggedField
    {
        /// <summary>
        /// Parameterless constructor that XmlSerializer needs to create the object before filling
        /// it.
        /// </summary>
        public Field_12_008_TDES_An2013() { }

        public Field_12_008_TDES_An2013(TaggedField baseField) : base(baseField)
        {
            //Descriptions
            ContentDescription = "Transmittal Dental Encoding System Information";
            Mnemonic = "TDES";

            //Relationshipts
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.MutipleInformationItems;

            // Runs after base(baseField) has copied the subfields, so the items it rewraps already
            // exist.
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get 
            { 
                // Requires exactly one subfield holding exactly five items; two subfields, or one
                // subfield with four items, gives false.
                return SubFields.Count == 1 && 
                       SubFields.All(sf => sf.InformationItems.Count == 5); 
            }
        }

        private void RefineInfoItems()
        {
            foreach (var sf in SubFields)
            {
                // Each position is wrapped only when the helper reports its tag present, so a
                // short subfield is left alone rather than failing here, since this runs before
                // any shape check; position 0 is TSNC, 1 TSVT, 2 TTPC, 3 TRDG, 4 TMPN.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_12_008_TSNC_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_12_008_TSVT_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_12_008_TTPC_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3], new Info_12_008_TRDG_2013());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
                    sf.InformationItems[4] = new InformationItem(sf.InformationItems[4], new Info_12_008_TMPN_2013());
            }
        }

        public override void Test()
        {
            base.Test();

            // The count check runs before the shape guard, so it still applies to a badly shaped
            // field.
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 5, new List<uint> { 2, 5} , 0);

            //
            // Stop testing of InfoItems if the subField structure is bad.
            //
            if (!ProperShape)
                return;

            // Both calls below read fixed item positions in the first subfield, which the guard
            // above guarantees exist.
            TestInfoItems();
            AddTestConditionalTsvt();
        }

        protected void AddTestConditionalTsvt()
        {
            var testName = TestNameFormat("Conditional-TSNC-TSVT");

            // Item 0 of subfield 0, the TSNC value.
            var valueItem = SubFieldUtilities.GetInformationItemAt(this, 0, 0);

            var c1 = new CondValueTest(new MemberOf(new List<string> { "Other", "EDR" }), valueItem, 12, 8, "TSNC");

            var c2 = new CondInfoItemPresentByIdx(this, 0, 1, "TSVT");

            // c1 is passed as the condition and c2 as the consequence, so a TSNC of "EDR" or
            // "Other" makes the TSVT item at index 1 required.
            var result = ConditionalTests.TestIfThen(testName, c1, c2);
            Results.Add(result);
        }
    }
}
