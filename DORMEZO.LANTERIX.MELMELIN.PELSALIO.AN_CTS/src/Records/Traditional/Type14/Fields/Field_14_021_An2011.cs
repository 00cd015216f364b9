/*
 * Checks a tagged field whose subfields each hold five information items. The copy constructor
 * sets the field's metadata and wraps each item in a description object chosen by its position.
 * Test repeats that wrapping, records the subfield count check and the per-subfield item count
 * check, and goes on to TestInfoItems for the item-by-item checks only when ProperShape holds.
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
    /// These XmlInclude attributes list the description types that RefineInfoItems attaches, so
    /// XmlSerializer can recognise them when the field is serialized; a new description type added
    /// below needs an entry here too.
    /// </summary>
    [XmlInclude(typeof(Info_14_021_FRSP_2011))]
    [XmlInclude(typeof(Info_XX_YYY_RHC_2011))]
    [XmlInclude(typeof(Info_XX_YYY_LHC_2011))]
    [XmlInclude(typeof(Info_XX_YYY_TVC_2011))]
    [XmlInclude(typeof(Info_XX_YYY_BVC_2011))]
    public class Field_14_021_An2011 : TaggedField
    {
        /// <summary>
        /// XmlSerializer builds objects through a parameterless constructor; this one leaves the
        /// metadata and the item descriptions unset.
        /// </summary>
        public Field_14_021_An2011()
        {
        }

        /// <summary>
        /// Takes the content of an already parsed field, sets this field's description, mnemonic,
        /// condition and structure, then attaches descriptions to its items.
        /// </summary>
        public Field_14_021_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Finger Segment Position";
            Mnemonic = "SEG";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        /// <summary>
        /// True only for one to five subfields that each hold exactly five items; three subfields
        /// of five pass, while any subfield with four items makes it false.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                return (SubFields.Count >= 1 && SubFields.Count <= 5) && SubFields.All(s => s.InformationItems.Count == 5);
            }
        }

        /// <summary>
        /// Replaces each item slot with an InformationItem built from the current item plus the
        /// description for that position: 0 FRSP, 1 LHC, 2 RHC, 3 TVC, 4 BVC. A slot is replaced
        /// only when InfoItemTagPresent passes for its index; any slot whose check fails is left
        /// unchanged.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (SubField sf in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new InformationItem(sf.InformationItems[0],
                        new Info_14_021_FRSP_2011());

                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] =
                        new InformationItem(sf.InformationItems[1],
                            new Info_XX_YYY_LHC_2011(RecordType, FieldNumber));

                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                    sf.InformationItems[2] =
                        new InformationItem(sf.InformationItems[2],
                            new Info_XX_YYY_RHC_2011(RecordType, FieldNumber));

                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                    sf.InformationItems[3] =
                        new InformationItem(sf.InformationItems[3],
                            new Info_XX_YYY_TVC_2011(RecordType, FieldNumber));

                if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
                    sf.InformationItems[4] =
                        new InformationItem(sf.InformationItems[4],
                            new Info_XX_YYY_BVC_2011(RecordType, FieldNumber));
            }
        }

        public override void Test()
        {
            // Wrapping again here gives the items present at test time their descriptions before
            // any check runs.
            RefineInfoItems();
            base.Test();

            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 5));
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 5);

            // When the counts are wrong the item-by-item checks are skipped, and only the count
            // checks above have run.
            if (!ProperShape) return;

            TestInfoItems();
        }
    }
}
