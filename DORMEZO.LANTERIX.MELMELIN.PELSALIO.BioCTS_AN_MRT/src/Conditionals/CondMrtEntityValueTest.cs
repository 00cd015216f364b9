/*
 * Evaluates a field-reference value test against the entities found under a parent container and
 * reports whether it holds for the chosen occurrences. The constructor does all the work. It
 * checks the reference format, looks up matching entities through GetEntitiesByFieldRef, picks
 * which of them to test by scope and index, and stores the non-null results from
 * HasFieldDefAndValueTester. Status, ListResults and PassDescription only read that stored state,
 * so they reflect the parent's contents at construction time. Any passes when one tested result
 * passes; every other scope requires all tested results to pass.
 */
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Conditionals
{
    public class CondMrtEntityValueTest : IConditional
    {
        protected const string MessageEntity = "FieldRef Value Test ({0}) is true for {1}";
        protected const string MessageInvalidFieldRef = "FieldRef ({0}) is not valid";

        protected MrtConditionalUtils CondUtils;

        protected List<ResultMrt>               ValueTestResults;
        protected FieldRefValueTests            ValueTest;
        protected string                        VtFieldRef;
        protected bool                          VtFieldRefValidFormat;
        protected List<IHasFieldDefAndValue>    VtFoundList;
        protected eConditionalScope             Scope;
        protected int?                          Index;
        protected IContainsFieldDefs            ParentOfVt;
        /// <summary>
        /// Scope defaults to First. idx is read only for the Index scope, where it is a zero-based
        /// position into the matches.
        /// </summary>
        public CondMrtEntityValueTest(IContainsFieldDefs parentOfVt, FieldRefValueTests valueTest, eConditionalScope scope = eConditionalScope.First, int? idx = null)
        {
            CondUtils = new MrtConditionalUtils();
            ValueTest = valueTest;
            VtFieldRef = ValueTest.FldRef;
            ParentOfVt = parentOfVt;
            Scope = scope;
            Index = idx;
            // Starting with an empty list keeps ValueTestResults non-null on every early return
            // below, so Status then reports false.
            ValueTestResults = new List<ResultMrt>();

            // The format is checked before the parent null check, so ListResults reports an
            // invalid reference even when no parent was given.
            VtFieldRefValidFormat = RegExHelp.IsExactMatch(VtFieldRef, FieldRefDataHandler.RegexValidFieldRef);

            if (parentOfVt == null)
            {
                VtFoundList = null;
                return;
            }

            if (!VtFieldRefValidFormat)
                return;          

            VtFoundList = parentOfVt.GetEntitiesByFieldRef(VtFieldRef);
            if(VtFoundList == null || !VtFoundList.Any())
                return;

            var valueTester = new HasFieldDefAndValueTester();
            switch (Scope)
            {
                case eConditionalScope.Any:
                case eConditionalScope.All:
                    // Any and All both test every non-null match; they differ only in how Status
                    // combines the results.
                    ValueTestResults = VtFoundList.Where(vt => vt != null).Select(vt => valueTester.GetFieldRefValueTestResult(vt, "", new FieldRefValueTestInfo(), ValueTest, null)).ToList();    
                    break;
                case eConditionalScope.First:
                    var firstentity = VtFoundList.FirstOrDefault();
                    if(firstentity == null)
                        return;
                    ValueTestResults.Add(valueTester.GetFieldRefValueTestResult(firstentity, "", new FieldRefValueTestInfo(), ValueTest, null));
                    break;
                case eConditionalScope.Last:
                    var lastentity = VtFoundList.LastOrDefault();
                    if (lastentity == null)
                        return;
                    ValueTestResults.Add(valueTester.GetFieldRefValueTestResult(lastentity, "", new FieldRefValueTestInfo(), ValueTest, null));
                    break;
                case eConditionalScope.Index:
                    // Index is zero-based. With 4 matches only 0 to 3 are tested; any other value
                    // leaves no results, so Status is false.
                    if (!Index.HasValue || Index < 0 || Index >= VtFoundList.Count)
                        return;
                    var idxentity = VtFoundList[Index.Value];
                    if(idxentity == null)
                        return;
                    ValueTestResults.Add(valueTester.GetFieldRefValueTestResult(idxentity, "", new FieldRefValueTestInfo(), ValueTest, null));
                    break;
                default:
                    return;
            }
            // Results the tester returned as null are dropped, so Status and ListResults see only
            // real outcomes.
            ValueTestResults = ValueTestResults.Where(r => r != null).ToList();
        }

        public List<string> ListResults
        {
            get
            {
                if(!VtFieldRefValidFormat)
                    return new List<string> {string.Format(MessageInvalidFieldRef, VtFieldRef)};

                var results = new List<string>();
                if (VtFoundList == null || !VtFoundList.Any())
                {
                    results.Add(string.Format("{0} is not present", VtFieldRef));
                    return results;
                }

                // With exactly one match, the value (or its emptiness) and the first result's
                // message are shown, whatever the scope.
                if (VtFoundList.Count == 1)
                {
                    var vt = VtFoundList.First();
                    if (!vt.HasValue)
                        results.Add(string.Format("{0} is empty", VtFieldRef));
                    else
                        results.Add(string.Format("{0} has value {1}", VtFieldRef, vt.GetValueString()));

                    if (ValueTestResults != null && ValueTestResults.Any())
                        results.Add(ValueTestResults[0].Message);
                    return results;
                }

                // Positions count from 1 and start at the position of the first tested match; the
                // total is the number of matches found.
                uint i = Scope == eConditionalScope.Last ? (uint)VtFoundList.Count : (Scope == eConditionalScope.Index && Index.HasValue ? (uint)(Index.Value + 1) : 1u);
                var problems = new List<uint>();
                // Each result advances the position by one. For example, with Index 2 and 5
                // matches, the single result is reported as position 3.
                foreach (var r in ValueTestResults)
                {
                    // Positions of results that passed are collected, and the conclusion lists
                    // them.
                    if(r.Results == eResult.Ok)
                        problems.Add(i);
                    i++;
                }
                var listProblems = problems.GetCsvFromList();
                var conclusion = problems.Any()
                    ? $"The following occurrences of {VtFieldRef} (out of {VtFoundList.Count} instances) passed the condition test: {listProblems}"
                    : $"No occurrences of {VtFieldRef} (out of {VtFoundList.Count} instances) passed the condition test.";
                results.Add(conclusion);

                return results;
            }
        }

        public string PassDescription
        {
            get
            {
                string sstr;
                switch (Scope)
                {
                    case eConditionalScope.Any:
                        sstr = "any occurrence";
                        break;
                    case eConditionalScope.All:
                        sstr = "all occurrences";
                        break;
                    case eConditionalScope.First:
                        sstr = "the first occurrence found";
                        break;
                    case eConditionalScope.Last:
                        sstr = "the last occurrence found";
                        break;
                    case eConditionalScope.Index:
                        // Index is printed as given, zero-based, while ListResults numbers
                        // positions from 1.
                        sstr = $"the occurrence found in position {Index}";
                        break;
                    default:
                        // Unknown scopes throw here, whereas the constructor just leaves no
                        // results for them.
                        throw new System.ArgumentOutOfRangeException();
                }
                return string.Format(MessageEntity, ValueTest.RawCondition, sstr);
            }
        }

        public bool Status
        {
            get
            {
                // Having no tested occurrence, whether from a bad reference, a missing parent, no
                // matches or a bad index, counts as a failure.
                if (ValueTestResults == null || !ValueTestResults.Any())
                    return false;

                // For example, one Ok result and one other result give true under Any, and false
                // under All, First, Last or Index.
                if (Scope == eConditionalScope.Any)
                    return ValueTestResults.Any(r => r.Results == eResult.Ok);

                return ValueTestResults.All(r => r.Results == eResult.Ok);
            }
        }
    }
}
