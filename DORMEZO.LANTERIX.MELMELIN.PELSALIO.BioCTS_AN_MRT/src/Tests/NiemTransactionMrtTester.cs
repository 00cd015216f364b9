using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Reporting;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.Indexing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests
{
    #region class NiemTransactionMrtTester
    /// <summary>
    /// This class is a tester to test conditional code, minimum occurrence, and maximum
    /// occurrence of <see cref="FieldDef"/> of <see cref="NiemTransactionMrt"/>.
    /// </summary>
    public class NiemTransactionMrtTester
    {
        /// <summary>
        /// The subject <see cref="NiemTransactionMrt"/>
        /// </summary>
        private readonly NiemTransactionMrt _tx;

        #region predicates

        /// <summary>
        /// Predicate for finding all <see cref="IHasFieldDefAndValue"/> which is a
        /// <see cref="IContainsFieldDefs"/>.
        /// </summary>
        private static Func<IHasFieldDefAndValue, bool> ns = 
            e => e is IContainsFieldDefs;

        #endregion

        /// <summary>
        /// Initializes a new instance of <see cref="NiemTransactionMrtTester"/> class.
        /// </summary>
        /// <param name="tx">Subject <see cref="NiemTransactionMrt"/></param>
        public NiemTransactionMrtTester(NiemTransactionMrt tx)
        {
            // Stored without a null check and not read by any member shown here.
            _tx = tx;
        }

        /// <summary>
        /// Tests the CondCode mandatory on a <paramref name="parent"/> and the field
        /// definition <paramref name="entityFldDef"/> based on the number of entities
        /// present and the provided <paramref name="entitiesPresent"/>.
        /// </summary>
        /// <typeparam name="T">Type of entities present.</typeparam>
        /// <param name="parent">The <see cref="ITestable"/> test parent to receive test
        /// results</param>
        /// <param name="entityFldDef">The <see cref="FieldDef"/> which defines the
        /// <paramref name="entitiesPresent"/>.</param>
        /// <param name="entitiesPresent">The entities present verified against the
        /// provided <paramref name="entityFldDef"/>.</param>
        public void FieldDefinitions_CondCodeMandatory<T>(ITestable parent,
            FieldDef entityFldDef, List<T> entitiesPresent)
        {
            // Fail fast
            if (parent == null || entityFldDef == null
                || entityFldDef.Ele_CondCode == null) { return; }

            // Local copy
            string cc = entityFldDef.Ele_CondCode.Value;

            // Only "M" and "M^" are treated as mandatory here; any other conditional code adds no
            // result at all, not a pass.
            if (cc != "M" && cc != "M^") { return; } // Early out for non-mandatory

            // Local copies
            uint fldId = entityFldDef.Ele_FieldID.ValueRecordType;
            // A null list counts as zero found, so a mandatory entity that is missing fails
            // instead of throwing.
            int cnt = entitiesPresent == null ? 0 : entitiesPresent.Count;
            // Presence means at least one entity; how many beyond that is left to the MinOccur and
            // MaxOccur tests.
            eResult result = cnt > 0 ? eResult.Ok : eResult.Error;
            string test = string.Format("Conditional code value ({0}) requires that the " +
                "entity must be present. Number found: {1}.", cc, cnt);

            // Append result to parent
            string testName = entityFldDef.TypeIsRecordType() ?
                new TestNameFormatterMrt().TestNameFormat(fldId, CondCode.ElementName)
                : new TestNameFormatterMrt().TestNameFormat(entityFldDef, CondCode.ElementName);
            // Results go into the parent's own Results list, so each call adds one entry and
            // calling twice adds duplicates.
            parent.Results.Add(new ResultMrt(eLevel.L2, testName, result,
                entityFldDef.Ele_CondCode, test));
        }

        /// <summary>
        /// Tests the maximum occurrence on a <paramref name="parent"/> and the field
        /// definition <paramref name="entityFldDef"/> based on the number of entities
        /// present and the provided <paramref name="entitiesPresent"/>.
        /// </summary>
        /// <typeparam name="T">Type of entities present.</typeparam>
        /// <param name="parent">The <see cref="ITestable"/> test parent to receive test
        /// results.</param>
        /// <param name="entityFldDef">The <see cref="FieldDef"/> which defines the
        /// <paramref name="entitiesPresent"/>.</param>
        /// <param name="entitiesPresent">Entities present verified against the provided
        /// <paramref name="entityFldDef"/>.</param>
        public void FieldDefinitions_MaxOccur<T>(ITestable parent,
            FieldDef entityFldDef, List<T> entitiesPresent)
        {
            // Fail fast
            if (parent == null || entityFldDef == null) { return; }

            // Local copies
            uint fldId = entityFldDef.Ele_FieldID.ValueRecordType;
            // A null list counts as zero, which always passes the maximum test.
            int cnt = entitiesPresent == null ? 0 : entitiesPresent.Count;
            uint max = entityFldDef.Ele_MaxOccur.Value;
            // An Unlimited MaxOccur passes whatever the count, and the stored number is then
            // ignored. Otherwise, with max 3, a count of 3 passes and 4 fails.
            eResult result = entityFldDef.Ele_MaxOccur.ValueType == MaxOccur
                .eMaxOccurType.Unbound || cnt <= max ? eResult.Ok : eResult.Error;

            // Append result to parent
            string testName = entityFldDef.TypeIsRecordType() ?
                new TestNameFormatterMrt().TestNameFormat(fldId,
                    entityFldDef.Ele_MaxOccur.ExpectedName)
                    : new TestNameFormatterMrt().TestNameFormat(entityFldDef,
                        entityFldDef.Ele_MaxOccur.ExpectedName);
            // The reported limit reads "unlimited" instead of the stored number, so the text
            // matches the rule applied above.
            parent.Results.Add(new ResultMrt(eLevel.L2, testName, result,
                entityFldDef.Ele_MaxOccur, TestDescription(cnt,
                entityFldDef.Ele_MaxOccur.ValueType == MaxOccur.eMaxOccurType.Unbound
                ? "unlimited" : max.ToString(CultureInfo.InvariantCulture), "maximum")));
        }

        /// <summary>
        /// Tests the minimum occurrence on the <paramref name="parent"/> and the field
        /// definition <paramref name="entityFldDef"/> based on the number of entities
        /// present and the provided <paramref name="entitiesPresent"/>.
        /// </summary>
        /// <typeparam name="T">Type of entities present.</typeparam>
        /// <param name="parent">The <see cref="ITestable"/> test parent to
        /// receive test results.</param>
        /// <param name="entityFldDef">The <see cref="FieldDef"/> which defines the
        /// <paramref name="entitiesPresent"/>.</param>
        /// <param name="entitiesPresent">Entities present verified against the provided
        /// <paramref name="entityFldDef"/>.</param>
        public void FieldDefinitions_MinOccur<T>(ITestable parent,
            FieldDef entityFldDef, List<T> entitiesPresent)
        {
            // Fail fast
            if (parent == null || entityFldDef == null) { return; }

            // Local copies
            uint fldId = entityFldDef.Ele_FieldID.ValueRecordType;
            // A null list counts as zero, so it fails whenever the minimum is one or more.
            int cnt = entitiesPresent == null ? 0 : entitiesPresent.Count;
            uint min = entityFldDef.Ele_MinOccur.Value;
            // Comparison is int against uint, so both widen to long and a zero minimum always
            // passes, including when nothing is present.
            eResult result = cnt >= min ? eResult.Ok : eResult.Error;

            // Append result to parent
            string testName = entityFldDef.TypeIsRecordType() ?
                new TestNameFormatterMrt().TestNameFormat(fldId,
                    entityFldDef.Ele_MinOccur.ExpectedName)
                : new TestNameFormatterMrt().TestNameFormat(entityFldDef,
                    entityFldDef.Ele_MinOccur.ExpectedName);
            // The minimum is formatted with the invariant culture so the description reads the
            // same on every machine.
            parent.Results.Add(new ResultMrt(eLevel.L2, testName, result, 
                entityFldDef.Ele_MinOccur, TestDescription(cnt, min.ToString(
                    CultureInfo.InvariantCulture), "minimum")));
        }

        /// <summary>
        /// Tests the entities present against the child information of
        /// <paramref name="childInfoList"/> that pertains to the <paramref name="parent"/>.
        /// </summary>
        /// <param name="childInfoList">The child information list of
        /// <see cref="FieldDef"/> which defines the entities present on the
        /// <paramref name="parent"/>.</param>
        /// <param name="parent">the parent <see cref="IContainsFieldDefs"/> which holds the
        /// entities children to test.</param>
        public void TestChildCondCodesAndOccur(
            List<LinkedXmlPath> childInfoList, IContainsFieldDefs parent)
        {
            // The list must not be null; a null entry throws when its FieldDef is read, while
            // entries with no FieldDef or FieldRef are skipped without a result.
            foreach (LinkedXmlPath li in childInfoList)
            {
                // Fail fast
                if (li.FieldDef == null || li.FieldDef.Ele_FieldRef == null) { continue; }

                // Local copies
                FieldRef fr = li.FieldDef.Ele_FieldRef;

                // Only entities matching this child's field reference are counted, so an absent
                // field gives an empty list and still gets its CondCode and MinOccur results
                // rather than being skipped.
                List<IHasFieldDefAndValue> ihfs =
                    parent.GetEntitiesByFieldRef(fr.Values.Value);

                // Test the record
                AddTestRecordCondAndOccurrences(parent, li.FieldDef, ihfs);

                // Only children that themselves hold field definitions can be walked further; leaf
                // values end the recursion here.
                List<IContainsFieldDefs> cfdChilds =
                    ihfs.Where(ns).Cast<IContainsFieldDefs>().ToList();

                // No container children means nothing below this link can be tested.
                if (cfdChilds.Count == 0) { continue; }

                foreach (IContainsFieldDefs cfd in cfdChilds)
                {
                    // Every container child found for this link is tested against the same
                    // descendant links, so each repeated occurrence gets its own set of results on
                    // its own node.
                    List<LinkedXmlPath> childXmlPathLinks = li.ClosestDescendantLinkedPaths;

                    // A link with no descendant list is treated the same as one with an empty
                    // list.
                    if (childXmlPathLinks == null) { continue; }

                    // Test Fld children
                    if (childXmlPathLinks.Any())
                    {
                        // Recursion depth follows the linked path tree, and results go to the
                        // nested child, not to the top parent.
                        TestChildCondCodesAndOccur(childXmlPathLinks, cfd);
                    }
                }
            }
        }

        /// <summary>
        /// Tests the conditional codes and occurrences of entities in
        /// <paramref name="entitiesPresent"/> against the provided
        /// <paramref name="entityFldDef"/>.
        /// </summary>
        /// <typeparam name="T">Type of entities present.</typeparam>
        /// <param name="parent">The <see cref="ITestable"/> test parent to receive test
        /// results.</param>
        /// <param name="entityFldDef">The <see cref="FieldDef"/> which defines the
        /// <paramref name="entitiesPresent"/>.</param>
        /// <param name="entitiesPresent">Entities present verified against the provided
        /// <paramref name="entityFldDef"/>.</param>
        public void AddTestRecordCondAndOccurrences<T>(ITestable parent,
            FieldDef entityFldDef, List<T> entitiesPresent)
        {
            // All three tests always run and each adds its own result; a mandatory failure does
            // not stop the occurrence tests.
            FieldDefinitions_CondCodeMandatory(parent, entityFldDef, entitiesPresent);

            FieldDefinitions_MinOccur(parent, entityFldDef, entitiesPresent);

            FieldDefinitions_MaxOccur(parent, entityFldDef, entitiesPresent);
        }

        /// <summary>
        /// Gets the description of the test.
        /// </summary>
        /// <param name="present">What is present.</param>
        /// <param name="expected">The minimum or maximum expected.</param>
        /// <param name="typeExpected">The type expected "minimum" or "maximum".</param>
        /// <returns>A formatted string detailing the test.</returns>
        public string TestDescription(ValueType present, string expected,
            string typeExpected = null)
        {
            // With typeExpected "maximum", expected "5" and present 2 this gives "Present: 2,
            // maximum expected: 5"; leaving typeExpected null gives "Expected" instead.
            return string.Format("Present: {0}, {1}: {2}", present, typeExpected == null ?
                "Expected" : string.Format("{0} expected", typeExpected), expected);
        }
    }
    #endregion
}
