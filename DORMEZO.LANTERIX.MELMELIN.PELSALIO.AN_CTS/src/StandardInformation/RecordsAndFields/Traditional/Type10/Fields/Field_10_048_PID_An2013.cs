/*
 * Models the 2013 suspected patterned injury detail field (PID): one or more sub-fields, each
 * meant to hold exactly two information items, PARC at position 0 and PADT at position 1. The
 * constructor sets fixed metadata and wraps those items, using the dedicated
 * InfoItem_10_048_PARC_An2013 type for position 0. Test records the base, sub-field count and
 * per-subfield item count checks, then stops unless every sub-field has exactly two items. It then
 * runs the item tests and a per-subfield conditional check. Failures from that check are gathered
 * into one result that names the failing sub-field indexes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields
{
    [XmlInclude(typeof(Info_10_048_PADT_2013))]
    [XmlInclude(typeof(InfoItem_10_048_PARC_An2013))]
    public class Field_10_048_PID_An2013 : TaggedField
    {
        #region Default Constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Field_10_048_PID_An2013()
        {
        }
        #endregion

        #region Constructor based upon base clas

        /// <summary>
        /// Constructor based upon base class.
        /// </summary>
        /// <param name="baseField">Instance of base class.</param>
        public Field_10_048_PID_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Suspected Patterned Injury Detail";
            Mnemonic = "PID";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }
        #endregion

        #region Method - ProperShape
        /// <summary>
        /// IC rules 10.48 proper shape field.
        /// </summary>
        /// <returns>True if the field is a proper shape.</returns>
        public override bool ProperShape
        {
            get
            {
                // Test for proper shape.
                if (SubFields.Count < 1) return false;
                // Every sub-field must hold exactly two items. A sub-field with 1 or 3 items makes
                // the field ill-shaped.
                return SubFields.ToList().All(sf => sf.InformationItems.Count == 2);
            }
        }
        #endregion

        #region Method - Test
        /// <summary>
        /// Standard field test.
        /// </summary>
        public override void Test()
        {
            base.Test();  // This will call the field Test() method(s) for any repeating sub-fields.

            // There can be one or more sub-fields.
            Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));

            // Runs before the shape gate, so it is performed even when the later tests are
            // skipped.
            SubFieldLevelTester.InfoItemCountOptionalAllSubfields(this, 2);
            if (!ProperShape) return;

            TestInfoItems();
            // Added only for well-shaped fields, so TestConditionalPADT can rely on two items in
            // every sub-field.
            Results.Add(TestConditionalPADT());
        }
        #endregion Method - Test

        #region Method - RefineInfoItems
        /// <summary>
        /// Each position is replaced only when InfoItemTagPresent finds an item there. PARC gets
        /// its own wrapper type rather than an InformationItem with a description.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (var sf in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] = new InfoItem_10_048_PARC_An2013(sf.InformationItems[0]);
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_10_048_PADT_2013());

            }
        }
        #endregion

        #region Method - TestConditionalPADT
        /// <summary>
        /// Checks each subfield for "if PARC is absent then PADT is present" and combines the
        /// outcomes into a single record-level result. A pass is reported as PELSALIO_IGNORE, not
        /// as a separate pass value.
        /// </summary>
        private Result TestConditionalPADT()
        {
            // One test name is shared by every sub-field's check and by the combined result.
            string fieldNamePADT = TestNameFormat("Conditional-PADT");

            // sfX counts in step with the foreach, giving each sub-field's zero-based position in
            // SubFields.
            int sfX = 0;
            List<int> sfXFailed = new List<int>();

            // These instances are used only for their Mnemonic values when building the
            // conditions.
            Info_10_048_PARC_2013 parc = new Info_10_048_PARC_2013();
            Info_10_048_PADT_2013 padt = new Info_10_048_PADT_2013();

            foreach (var sf in SubFields.ToList())
            {
                #region Condition/Conclusion

                // The condition looks at item 0 and the conclusion at item 1 of the same
                // sub-field. The last argument is the only other difference between the two
                // constructions.
                CondInfoItemPresentByIdx ifPARCIsAbsent = 
                    new CondInfoItemPresentByIdx(this, sfX, 0, parc.Mnemonic, true);

                CondInfoItemPresentByIdx thenPADTMustBePresent = 
                    new CondInfoItemPresentByIdx(this, sfX, 1, padt.Mnemonic, false);

                #endregion
                Result result = 
                    ConditionalTests.TestIfThen(fieldNamePADT, ifPARCIsAbsent, thenPADTMustBePresent);
                // Only Error outcomes are collected; any other result for a sub-field counts as
                // passing.
                if (result.Results == eResult.Error) sfXFailed.Add(sfX);

                sfX++;
            }

            StringBuilder sb = new StringBuilder(
                "For each subfield present, " +
                "if PARC is not present, " +
                "then PADT must be present.");

            // Example: with three sub-fields where only sub-field 1 fails, sfXFailed is [1]. The
            // single Error result then ends with that index listed in brackets.
            if (sfXFailed.Count > 0)
            {
                string failed = CsvFormat.GetCsvFromList(sfXFailed, true);
                sb.Append(string.Format(" The condition failed for the following zero-based subfield indexes: [{0}].",
                    failed));

                return new Result(eLevel.L2, fieldNamePADT,
                    eResult.Error, sb.ToString());
            }
            else
                return new Result(eLevel.L2, fieldNamePADT,
                    eResult.Message, sb.ToString());
        }
        #endregion Method - TestConditionalPADT
    }
}
