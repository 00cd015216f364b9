/*
 * Checks a tagged field of one to five subfields, each holding two leading items followed by HPO
 * and VPO items in alternation. The copy constructor sets the metadata and assigns the
 * descriptions, handling the tail by index parity. Test reassigns them, records the subfield count
 * range and runs the NOP count check. Only once ProperShape holds does it run
 * TestNopVerticesUnique and TestInfoItems.
 */
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type14;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using Type14Fields = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type14;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields
{
    /// <summary>
    /// Includes the Min3 variant of the NOP description and both the HPO and VPO types, so
    /// XmlSerializer recognises every description that RefineInfoItems can attach.
    /// </summary>
    [XmlInclude(typeof(Info_14_025_FRAS_2011))]
    [XmlInclude(typeof(Info_XX_YYY_NOP_2011_Min3))]
    [XmlInclude(typeof(Info_XX_YYY_HPO_2011))]
    [XmlInclude(typeof(Info_XX_YYY_VPO_2011))]
    public class Field_14_025_An2011 : TaggedField
    {
        public Field_14_025_An2011()
        {
        }

        /// <summary>
        /// Marks the field optional and attaches the descriptions right after the base copy.
        /// </summary>
        public Field_14_025_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Alternate Finger Segment Position(s)";
            Mnemonic = "ASEG";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        /// <summary>
        /// Requires one to five subfields, each with an even item count of at least eight, which is
        /// two leading items plus at least three HPO and VPO pairs. Counts of 8 or 10 pass; 9 or 6
        /// fail.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                return (SubFields.Count >= 1 && SubFields.Count <= 5) && SubFields.Select(sf => sf.InformationItems.Count).All(iiCount => iiCount >= 8 && iiCount%2 == 0);
            }
        }

        private void RefineInfoItems()
        {
            foreach (SubField sf in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0],
                        new Info_14_025_FRAS_2011());

                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1],
                        new Info_XX_YYY_NOP_2011_Min3(RecordType, FieldNumber));

                // Indexes from 2 to the end are assigned without a tag check, because the loop
                // bound already limits them to existing items. Even indexes get HPO and odd ones
                // get VPO, so eight items give HPO at 2, 4 and 6 and VPO at 3, 5 and 7. An odd
                // count leaves a final HPO without a VPO partner, which ProperShape rejects.
                for (int cnt = 2; cnt < sf.InformationItems.Count; cnt++)
                {
                    sf.InformationItems[cnt] = (cnt%2 == 0) ? new InformationItem(sf.InformationItems[cnt],
                        new Info_XX_YYY_HPO_2011(RecordType, FieldNumber)) : new InformationItem(sf.InformationItems[cnt],
                            new Info_XX_YYY_VPO_2011(RecordType, FieldNumber));
                }
            }
        }

        public override void Test()
        {
            RefineInfoItems();
            base.Test();
            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 5));
            // The NOP count check runs before the shape guard, so its findings are recorded even
            // for subfields that ProperShape would reject.
            TraditionalCts.SubFieldLevelTester.TestNopInfoItemCount(this, 1, 3, false);

            if (!ProperShape) return;

            // This is reached only with even counts of eight or more, so every HPO has a VPO next
            // to it when TestNopVerticesUnique runs.
            TraditionalCts.SubFieldLevelTester.TestNopVerticesUnique(this, 1, false, true);
            TestInfoItems();
        }
    }
}
