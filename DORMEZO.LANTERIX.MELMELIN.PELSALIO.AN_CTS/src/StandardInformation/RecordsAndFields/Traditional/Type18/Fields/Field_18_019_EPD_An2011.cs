/*
 * Models the optional field 18.019 (EPD), made of one or more repeating subfields of five
 * information items each. The constructor that takes a parsed TaggedField sets the metadata, and
 * then RefineInfoItems pairs each present item with its description object. Test records the
 * subfield count result and the per-subfield item count check. It then runs TestInfoItems only
 * when every subfield has exactly five items.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18.Fields
{
    /// <summary>
    /// Declares the description types that can sit in the refined items, so XmlSerializer can
    /// handle them.
    /// </summary>
    [XmlInclude(typeof(Info_18_019_EPS_2011))]
    [XmlInclude(typeof(Info_18_019_EIR_2011))]
    [XmlInclude(typeof(Info_18_019_EST_2011))]
    [XmlInclude(typeof(Info_18_019_IDD_2011))]
    [XmlInclude(typeof(Info_18_019_ELPD_2011))]
    public class Field_18_019_EPD_An2011 : TaggedField
    {
        /// <summary>
        /// Used when no base field is given; no metadata is set and no items are refined.
        /// </summary>
        public Field_18_019_EPD_An2011()
        {
        }

        public Field_18_019_EPD_An2011(TaggedField baseField) : base((TraditionalField) baseField)
        {
            ContentDescription = "Electropherogram Description";
            Mnemonic = "EPD";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // Needs at least one subfield and exactly five items in each. With two subfields
                // of five and four items it is false, and the item tests are skipped.
                return SubFields.Count >= 1 && SubFields.ToList().All(sf => sf.InformationItems.Count.Equals(5));
            }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 5, new List<uint> {5}, 0);

            if (!ProperShape)
                return;

            TestInfoItems();
        }

        // 18.019_EPD
        protected void RefineInfoItems()
        {
            // Each subfield gets the same position mapping: 0 EIR, 1 EST, 2 IDD, 3 ELPD and 4 EPS.
            // Positions whose tag is absent keep their raw item.
            foreach (var sf in SubFields.ToList())
            {
                if (sf.InfoItemTagPresent(0))
                {
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_18_019_EIR_2011());
                }
                if (sf.InfoItemTagPresent(1))
                {
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_18_019_EST_2011());
                }
                if (sf.InfoItemTagPresent(2))
                {
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_18_019_IDD_2011());
                }
                if (sf.InfoItemTagPresent(3))
                {
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3], new Info_18_019_ELPD_2011());
                }
                if (sf.InfoItemTagPresent(4))
                {
                    sf.InformationItems[4] = new InformationItem(sf.InformationItems[4], new Info_18_019_EPS_2011());
                }
            }
        }
    }
}
