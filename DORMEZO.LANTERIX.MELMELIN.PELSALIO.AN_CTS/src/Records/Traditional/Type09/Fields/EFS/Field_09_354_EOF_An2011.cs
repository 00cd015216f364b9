/*
 * Wraps an optional Type 9 EFS field of one to four repeating subfields, each a pair of items, and
 * validates it. The converting constructor sets the metadata and types the items at indices 0 and
 * 1. Test records the subfield and item counts, then tests values only when ProperShape holds.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Attributes.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    [XmlInclude(typeof(Info_09_354_FRA_2011))]
    [XmlInclude(typeof(Info_09_354_CFD_2011))]
    public class Field_09_354_EOF_An2011 : TaggedField
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer; no metadata is set and no items are
        /// refined.
        /// </summary>
        public Field_09_354_EOF_An2011()
        {
        }


        public Field_09_354_EOF_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "EFS Evidence of Fraud";
            Mnemonic = "EOF";
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            CondCode = eCondition.Optional;

            RefineInfoItems();
        }


        /// <summary>
        /// For example, three subfields of two items each give true, while five subfields, or any
        /// subfield with one item, give false.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                if ((SubFields.Count >= 1) && (SubFields.Count <= 4))
                {
                    foreach (SubField sub in SubFields)
                        if (sub.InformationItems.Count != 2)
                            return false;
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// Index 0 gets the FRA description and index 1 the CFD description, each only if its tag
        /// is present.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (SubField sub in SubFields)
            {
                if (sub.InfoItemTagPresent(0))
                    sub.InformationItems[0] = new InformationItem(sub.InformationItems[0], new Info_09_354_FRA_2011());
                if (sub.InfoItemTagPresent(1))
                    sub.InformationItems[1] = new InformationItem(sub.InformationItems[1], new Info_09_354_CFD_2011());
            }
        }


        public override void Test()
        {
            base.Test();

            // Field-level result for the range of 1 to 4 subfields.
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 4));
            // Two items per subfield with position 2 optional, so only the first of each pair is
            // required.
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this,
                                                                              2, new List<uint> {2});

            // Values are tested only on a well-shaped field.
            if (!ProperShape)
                return;

            TestInfoItems();
        }
    }
}
