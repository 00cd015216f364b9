using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type20;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type20.Fields
{
    /// <summary>
    /// The XmlInclude list must name every concrete info item type that RefineInfoItems can place
    /// in a subfield, or XmlSerializer cannot serialize the field.
    /// </summary>
    [XmlInclude(typeof(Info_20_014_AQSC_2011))]
    [XmlInclude(typeof(Info_20_014_AQT_2011))]
    [XmlInclude(typeof(Info_20_014_A2D_2011))]
    [XmlInclude(typeof(Info_20_014_FDN_2011))]

    public class Field_20_014_An2011 : TaggedField
    {
        public Field_20_014_An2011() { }

        /// <summary>
        /// Copies the parsed content from the generic field and then retypes its info items, so the
        /// raw data has to be present before RefineInfoItems runs.
        /// </summary>
        public Field_20_014_An2011(TaggedField baseField)
            : base((TraditionalField)baseField)
        {
            ContentDescription = "Acquisition Source";
            Mnemonic = "AQS";

            CondCode = Library_AN.Enumerations.eCondition.Optional;
            Structure = Library_AN.Enumerations.eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        /// <summary>
        /// A field is well shaped only with 1 to 9 subfields and exactly four info items in each,
        /// so three or five items make the whole field ill shaped.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                return
                    // sub-field count at least one, at most nine
                    1 <= SubFields.Count && SubFields.Count <= 9
                    &&

                    // each subfield has four info items
                    SubFields.ToList().All(sf => sf.InformationItems.Count == 4)
                    ;
            }
        }
        public override void Test()
        {
            // Test refines again before running, because info items may have been replaced since
            // construction, and the base tests and TestInfoItems need the typed items.
            RefineInfoItems();
            base.Test();

            // Test Cases 20.14-1,2,3,4
            // Note, info item tag test cases are performed by TestInfoItems()
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 9));

            // Test Case 20.14-1, testing of Info Item Tag 1, 2, 3 counts per Subfield (1 == Mandatory, 0..1 == Optional)
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 4,
                new List<uint> { 2, 3, 4 },
                0);

            // Checks each info item's own value rules; this relies on RefineInfoItems having
            // placed the matching type at each position.
            TestInfoItems();    // 20.14-1,2,3
            AddTestsA2DandFdnDependent(); // 20.14_2
        }

        /// <summary>
        /// Tests conditional requirements: depending on the Acquisition Source Type (AQT_2011),
        /// the A2D_2011 or the FDN_2011 information item must be present
        /// </summary>
        protected virtual void AddTestsA2DandFdnDependent()
        {
            Info_20_014_AQT_2011 infoItemAQT;         // Acquisition Source Type                
            Info_20_014_A2D_2011 infoItemA2D;
            Info_20_014_FDN_2011 infoItemFDN;

            MemberOf clauseA2Dpresent;                // AQT values that require A2D
            MemberOf clauseFDNpresent;                // AQT values that require FDN

            // For each Acquisition Source Subfield
            foreach (SubField subField in SubFields.ToList())
            {
                infoItemAQT = new Info_20_014_AQT_2011();
                infoItemA2D = new Info_20_014_A2D_2011();
                infoItemFDN = new Info_20_014_FDN_2011();

                // The two clauses do not overlap, so a subfield can demand A2D or FDN but never
                // both; any other AQT value demands neither.
                clauseA2Dpresent = new MemberOf(new List<string> { "9", "13" });      // AQT == 9 or 13 => A2D must be present
                clauseFDNpresent = new MemberOf(new List<string> { "23", "24" });    // AQT == 23 or 24 => FDN must be present

                SubFieldLevelTester.AddTestCondIfValueConstraintThenItemPresent(subField, infoItemAQT, clauseA2Dpresent, infoItemA2D);
                SubFieldLevelTester.AddTestCondIfValueConstraintThenItemPresent(subField, infoItemAQT, clauseFDNpresent, infoItemFDN);
            }
        }

        /// <summary>
        /// Compiles the array of information items and places each in the proper class that inherits from distinct base field
        /// </summary>
        private void RefineInfoItems()
        {
            // Position maps to type: 0 AQT, 1 A2D, 2 FDN, 3 AQSC. Positions that are absent stay
            // as they are, so a short subfield never throws here.
            foreach (SubField subField in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0],
                        new Info_20_014_AQT_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1],
                        new Info_20_014_A2D_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                    subField.InformationItems[2] = new InformationItem(subField.InformationItems[2],
                        new Info_20_014_FDN_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 3))
                    subField.InformationItems[3] = new InformationItem(subField.InformationItems[3],
                        new Info_20_014_AQSC_2011());
            }
        }
    }
}
