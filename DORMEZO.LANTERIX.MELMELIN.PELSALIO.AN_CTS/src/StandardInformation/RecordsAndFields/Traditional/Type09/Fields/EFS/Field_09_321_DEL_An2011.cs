/*
 * Describes the optional field 9.321 (DEL) as a tagged field whose repeating subfields each carry
 * ten information items, and attaches a value description to each item so it can be checked. The
 * copy constructor takes an already parsed TaggedField, sets its descriptive properties and then
 * calls RefineInfoItems, which wraps each present item with its descriptor object. Test runs the
 * generic and count checks first, and runs the per-item checks only when ProperShape confirms the
 * expected layout. The XmlInclude attributes let XmlSerializer handle the descriptor types the
 * items can carry.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    /// <summary>
    /// Base class for EFS extended features -referred with DEL field number, 9.321
    /// </summary>
    [XmlInclude(typeof(Info_09_321_DYC_2011))]
    [XmlInclude(typeof(Info_09_321_DXC_2011))]
    [XmlInclude(typeof(Info_09_321_DUP_2011))]
    [XmlInclude(typeof(Info_09_321_DLF_2011))]
    [XmlInclude(typeof(Info_09_321_DRT_2011))]
    [XmlInclude(typeof(Info_09_321_DTP_2011))]
    [XmlInclude(typeof(Info_09_321_RPU_2011))]
    [XmlInclude(typeof(Info_09_321_DUU_2011))]
    [XmlInclude(typeof(Info_09_321_DUL_2011))]
    [XmlInclude(typeof(Info_09_321_DUR_2011))]
    public class Field_09_321_DEL_An2011 : TaggedField
    {
        /// <summary>
        /// Initializes a new instance of the Field_09_321_DEL_An2011 class
        /// </summary>
        public Field_09_321_DEL_An2011()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Field_09_321_DEL_An2011 class
        /// </summary>
        /// <param name="baseField">Original field object</param>
        public Field_09_321_DEL_An2011(TaggedField baseField)
            : base(baseField)
        {
            // These settings overwrite whatever the base copy constructor brought over from
            // baseField, so an instance built from a parsed field always reports itself as DEL and
            // optional; the parameterless constructor sets none of them.
            ContentDescription = "EFS Deltas";
            Mnemonic = "DEL";
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            CondCode = eCondition.Optional;

            // Refinement runs last, after base(baseField) has supplied the subfields; because
            // RefineInfoItems is virtual, a derived class such as the 2013 field has its own
            // override called here.
            RefineInfoItems();
        }

        #region IField Members

        /// <summary>
        /// True only when there is at least one subfield and every subfield holds exactly ten
        /// items; no subfields gives false, and a single subfield with nine or eleven items makes
        /// the whole field false.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                return (SubFields.Count >= 1) && SubFields.ToList().All(sf => sf.InformationItems.Count == 10);
            }
        }

        /// <summary>
        /// Appends results in order: base checks, then a subfield count of at least one, then the
        /// ten-item count check, then the per-item checks.
        /// </summary>
        public override void Test()
        {
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1, null, null));
            // Checks each subfield against a count of ten, passing item numbers 3 to 10 and a
            // final 0; how those numbers are applied is decided by the tester.
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 10, new List<uint>
                                                                                             {
                                                                                                 3,
                                                                                                 4,
                                                                                                 5,
                                                                                                 6,
                                                                                                 7,
                                                                                                 8,
                                                                                                 9,
                                                                                                 10
                                                                                             }, 0);
            // The per-item checks rely on the fixed positions set up by RefineInfoItems, so they
            // are skipped when the layout is wrong rather than run against misplaced items.
            if (!ProperShape) return;
            TestInfoItems();
        }

        #endregion

        /// <summary>
        /// Item numbers in this field start at 3, so each number minus 3 gives the list index:
        /// number 3 is index 0 (DXC) and number 12 is index 9 (DUR). Each present item is replaced
        /// by a new InformationItem built from the old one and its value description, and absent
        /// positions are left untouched.
        /// </summary>
        protected virtual void RefineInfoItems()
        {
            // Loops over a list copy of the subfields; only the items inside each subfield are
            // replaced, never the subfields themselves.
            foreach (SubField subField in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 3 - 3))
                    subField.InformationItems[3 - 3] = new InformationItem(subField.InformationItems[3 - 3], new Info_09_321_DXC_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 4 - 3))
                    subField.InformationItems[4 - 3] = new InformationItem(subField.InformationItems[4 - 3], new Info_09_321_DYC_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 5 - 3))
                    subField.InformationItems[5 - 3] = new InformationItem(subField.InformationItems[5 - 3], new Info_09_321_DUP_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 6 - 3))
                    subField.InformationItems[6 - 3] = new InformationItem(subField.InformationItems[6 - 3], new Info_09_321_DLF_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 7 - 3))
                    subField.InformationItems[7 - 3] = new InformationItem(subField.InformationItems[7 - 3], new Info_09_321_DRT_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 8 - 3))
                    subField.InformationItems[8 - 3] = new InformationItem(subField.InformationItems[8 - 3], new Info_09_321_DTP_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 9 - 3))
                    subField.InformationItems[9 - 3] = new InformationItem(subField.InformationItems[9 - 3], new Info_09_321_RPU_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 10 - 3))
                    subField.InformationItems[10 - 3] = new InformationItem(subField.InformationItems[10 - 3], new Info_09_321_DUU_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 11 - 3))
                    subField.InformationItems[11 - 3] = new InformationItem(subField.InformationItems[11 - 3], new Info_09_321_DUL_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 12 - 3))
                    subField.InformationItems[12 - 3] = new InformationItem(subField.InformationItems[12 - 3], new Info_09_321_DUR_2011());
            }
        }
    }
}
