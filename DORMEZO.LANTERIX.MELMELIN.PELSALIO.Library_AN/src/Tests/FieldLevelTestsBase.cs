/*
 * Provides field-level checks shared by tests on traditional fields. It applies a user-defined
 * field override from the list shared on TraditionalTransaction, and it builds L1 results for
 * undefined or user-defined fields.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tests
{
    using System.Linq;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Transactions;

    public class FieldLevelTestsBase
    {
        /// <summary>
        /// Check for UDF overrides and if they exist assign them.
        /// </summary>
        public bool CheckForAndAssignUdfOverrideList(TraditionalField fld)
        {
            // The override list is static on TraditionalTransaction, so every caller reads the
            // same entries.
            if (TraditionalTransaction.UdfOverrideList == null)
            {
                return (false);
            }
            // Entries match on both record type and field number; when there are duplicates, the
            // first one wins.
            var udfOverrideEntry = TraditionalTransaction.UdfOverrideList.FirstOrDefault(udf => udf.RecordType == fld.RecordType && udf.FieldNumber == fld.FieldNumber);
            if (udfOverrideEntry == null)
            {
                return (false);
            }
            fld.ContentDescription = udfOverrideEntry.FieldName;
            fld.Mnemonic = udfOverrideEntry.Abbreviation;
            // Override names are indexed by information item only, so each subfield receives the
            // same names, prefixed with its own subfield index.
            for (int subfldIdx = 0; subfldIdx < fld.SubFields.Count; ++subfldIdx)
            {
                for (int infoItemIdx = 0; infoItemIdx < fld.SubFields[subfldIdx].InformationItems.Count; ++infoItemIdx)
                {
                    string udfInfoItemName = $"Subfield {subfldIdx} Information Item {infoItemIdx}";
                    // Missing or null override entries keep the numbered name; if InfoItems[1]
                    // were "NAM", item 1 of subfield 0 would be named "Subfield 0 Information Item
                    // NAM".
                    if (udfOverrideEntry.InfoItems.Count() > infoItemIdx)
                    {
                        if (udfOverrideEntry.InfoItems[infoItemIdx] != null)
                        {
                            udfInfoItemName = $"Subfield {subfldIdx} Information Item {udfOverrideEntry.InfoItems[infoItemIdx]}";
                        }
                    }
                    fld.SubFields[subfldIdx].InformationItems[infoItemIdx].Mnemonic = udfInfoItemName;
                }
            }
            return (true);
        }

        /// <summary>
        /// Error because this Field is undefined and shall not be present.  Most-likely solution is it needs to be removed.
        /// </summary>
        public Result UndefinedFieldPresent(TraditionalField fld, string description = "")
        {
            string testName = fld.TestNameFormat("FieldNotDefined");
            // Only an empty string selects the default text; a null description is passed on
            // unchanged as the message.
            string msg = (description == string.Empty) ? @"This field is undefined and shall not be present." : description;
            return new Result(eLevel.L1, testName, eResult.Error, msg);
        }

        /// <summary>
        /// Notice the Field is a user-defined field.  No action is necessary.
        /// </summary>
        public Result UserDefinedFieldPresent(TraditionalField fld, string description = "")
        {
            string testName = fld.TestNameFormat("FieldIsUserDefined");
            string msg = (description == string.Empty) ? @"This field is user-defined." : description;
            // Unlike an undefined field, a user-defined one yields Ok, so it is reported without
            // failing.
            return new Result(eLevel.L1, testName, eResult.Ok, msg);
        }
    } // class FieldLevelTestsBase
} // DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tests
