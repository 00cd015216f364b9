/*
 * Wraps a generic tagged field as a field of one or more subfields, each holding exactly two
 * information items, and validates it. The copying constructor sets the description, mnemonic,
 * structure and optional condition, then RefineInfoItems ties slots 0 and 1 to their value
 * descriptions. Test records the base and subfield-count checks, runs the two-item count check,
 * and reaches the item tests only when ProperShape holds.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    /// <summary>
    /// Both value-description classes are listed so XmlSerializer can handle the items
    /// RefineInfoItems creates.
    /// </summary>
    [XmlInclude(typeof(Info_09_363_RIR_2011))]                       // Needed for serialization
    [XmlInclude(typeof(Info_09_363_ROR_2011))]
    public class Field_09_363_RRC_An2011 : TaggedField               // Relative Rotation of Corresponding Print
    {
        public Field_09_363_RRC_An2011()
        {
        }

        public Field_09_363_RRC_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "EFS Relative Rotation of Corresponding Print";
            Mnemonic = "RRC";
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            CondCode = eCondition.Optional;
            RefineInfoItems();
        }

        /// <summary>
        /// False for no subfields or for any subfield whose item count is not 2; subfields of 2 and
        /// 3 items return false at the second.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                if (SubFields.Count >= 1)
                {
                    foreach (var sf in SubFields)
                    {
                        if (sf.InformationItems.Count != 2)
                        {
                            return false;
                        }
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        private void RefineInfoItems()
        {
            foreach (var sf in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_09_363_RIR_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                {
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_09_363_ROR_2011());
                }
            }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));
            // Unlike the three- and nine-item fields, this count check takes no list of accepted
            // counts.
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);
            if (!ProperShape)
            {
                return;
            }

            TestInfoItems();
        }
    }
}
