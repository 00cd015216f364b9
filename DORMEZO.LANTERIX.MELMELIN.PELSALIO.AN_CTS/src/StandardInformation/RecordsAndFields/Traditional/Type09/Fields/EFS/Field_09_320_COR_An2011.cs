/*
 * Builds the typed form of a dependent field whose repeating subfields each carry up to five
 * information items, and checks it. The converting constructor sets metadata, then binds indexes 0
 * to 4 of each subfield to their own descriptions, skipping any index whose tag check fails. Test
 * runs the base checks, records a result requiring at least one subfield, and checks item counts
 * with items 3 to 5 optional. Per-item tests run only when every subfield holds all five items.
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
    /// Registers with XmlSerializer all five description types bound in RefineInfoItems.
    /// </summary>
    [XmlInclude(typeof(Info_09_320_CXC_2011))]
    [XmlInclude(typeof(Info_09_320_DUY_2011))]
    [XmlInclude(typeof(Info_09_320_CYC_2011))]
    [XmlInclude(typeof(Info_09_320_CDI_2011))]
    [XmlInclude(typeof(Info_09_320_RPU_2011))]
    public class Field_09_320_COR_An2011 : TaggedField
    {
        /// <summary>
        /// Parameterless form for XmlSerializer; it sets no metadata and binds no descriptions.
        /// </summary>
        public Field_09_320_COR_An2011()
        {
        }
        public Field_09_320_COR_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "EFS Cores";
            Mnemonic = "COR";
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            CondCode = eCondition.Dependent;

            this.RefineInfoItems();
        }
        public override bool ProperShape
        {
            get
            {
                // Sets no upper bound on the subfield count, unlike the limit of 9 in FQM; for
                // example, 20 subfields of five items each give true.
                return ((SubFields.Count >= 1)
                     && (SubFields.ToList().All(sf => sf.InformationItems.Count == 5)));
            }
        }
        public override void Test()
        {
            base.Test();
            // Adds the at-least-one result; an empty field fails here and also fails ProperShape.
            Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1, null));
            // Five items, of which 3, 4 and 5 are optional; ProperShape still needs all five, so a
            // subfield with only x and y passes the count test but skips item tests.
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 5, new System.Collections.Generic.List<uint>() { 3, 4, 5 });
            if (ProperShape)
                base.TestInfoItems();
        }
        private void RefineInfoItems()
        {
            // Each index is checked on its own, so a subfield with only items 0 and 1 gets those
            // two bound and indexes 2 to 4 are never touched.
            foreach (SubField sf in SubFields.ToList())
            {
                if (sf.InfoItemTagPresent(0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_09_320_CXC_2011());
                if (sf.InfoItemTagPresent(1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_09_320_CYC_2011());
                if (sf.InfoItemTagPresent(2))
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_09_320_CDI_2011());
                if (sf.InfoItemTagPresent(3))
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3], new Info_09_320_RPU_2011());
                // Index 3 takes RPU and index 4 takes DUY, so the order of these assignments
                // decides which description each position is validated against.
                if (sf.InfoItemTagPresent(4))
                    sf.InformationItems[4] = new InformationItem(sf.InformationItems[4], new Info_09_320_DUY_2011());
            }
        }
    }
}
