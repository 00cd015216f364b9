/*
 * Wraps a generic tagged field as the source-representation field, a set of repeating subfields
 * with two information items each. The constructor and Test both type every subfield's items. Test
 * then runs the base and count checks, and it runs item-level tests only after ProperShape
 * confirms the layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    /// <summary>
    /// Registers the two typed descriptors with XmlSerializer so refined items round-trip.
    /// </summary>
    [XmlInclude(typeof(Info_XX_997_RSP_2011))]
    [XmlInclude(typeof(Info_XX_997_SRN_2011))]
    public class Field_XX_997_An2011 : TaggedField
    {
        public Field_XX_997_An2011()
        { }

        public Field_XX_997_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Source Representation";
            Mnemonic = "SOR";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // Uses the same 1 to 255 range as the count check in Test. All then requires
                // exactly two items in every subfield, so 255 subfields with one holding a single
                // item give false.
                if (SubFields.Count >= 1 && SubFields.Count <= 255)
                {
                    return SubFields.All(sf => sf.InformationItems.Count == 2);
                }
                return false;
            }
        }

        /// <summary>
        /// Index 0 of each subfield gets the SRN descriptor and index 1 the RSP descriptor, and
        /// only where the utility reports that index present.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (SubField subField in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_XX_997_SRN_2011(RecordType));

                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1], new Info_XX_997_RSP_2011(RecordType));
            }
        }

        public override void Test()
        {
            // Repeated because a field built by the parameterless constructor has not been
            // refined.
            RefineInfoItems();

            base.Test();

            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 255));
            List<uint> optionalItems = new List<uint>() { 2 };
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 2, optionalItems, 0);

            // Item tests run only on a correct layout; the subfield count result is already
            // recorded.
            if (!ProperShape)
                return;

            TestInfoItems();
        }

    }
}
