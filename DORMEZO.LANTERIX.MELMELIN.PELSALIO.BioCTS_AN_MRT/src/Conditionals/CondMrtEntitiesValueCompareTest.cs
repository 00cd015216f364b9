/*
 * Evaluates a condition that compares a primary field entity against other entities found by a
 * field reference, and reports the outcome as a pass/fail status and readable messages. The
 * constructor does all of the work: it checks the reference format, looks the reference up in the
 * parent container, picks the occurrences to test according to the scope, and stores one
 * comparison result per tested occurrence. ListResults, PassDescription and Status only read that
 * stored state, so the constructor arguments fix the answer for the object's lifetime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Reporting;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Conditionals
{
  public class CondMrtEntitiesValueCompareTest : IConditional
  {
    #region Constants
    /// <summary>
    /// Placeholders are the primary field reference, the raw condition text and the scope phrase
    /// built in PassDescription.
    /// </summary>
    protected const string MessageEntity = "{0} {1} is true for {2}";
    protected const string MessageInvalidFieldRef = "FieldRef ({0}) is not valid";
    #endregion //Constants

    #region Fields
    protected IHasFieldDefAndValue PrimaryEntity;
    protected MrtConditionalUtils CondUtils;
    /// <summary>
    /// Holds one result per tested occurrence, in the order the occurrences were found; it stays
    /// empty when the constructor stops early, which makes Status false.
    /// </summary>
    protected List<ResultMrt> ValueTestResults;

    protected FieldRefCompareTest IfvTest;
    protected string IfvFieldRef;
    /// <summary>
    /// Stays false when the primary entity is null, because the check is skipped; ListResults tests
    /// the primary entity first, so that case is still reported correctly.
    /// </summary>
    protected bool IfvFieldRefValidFormat;
    /// <summary>
    /// Stays null when there is no primary entity, no parent container or an invalid reference
    /// format, because the lookup is then never made.
    /// </summary>
    protected List<IHasFieldDefAndValue> IfvFoundList;
    protected eConditionalScope Scope;
    /// <summary>
    /// Zero-based position into IfvFoundList; it is read only for the Index scope.
    /// </summary>
    protected int? Index;

    protected IContainsFieldDefs ParentOfIfv;

    #endregion //Fields

    #region Constructors
    public CondMrtEntitiesValueCompareTest(IHasFieldDefAndValue primary,
                                    IContainsFieldDefs parentOfIfv,
                                    FieldRefCompareTest ifvTest,
                                    eConditionalScope scope = eConditionalScope.First,
                                    int? idx = null)
    {
      CondUtils = new MrtConditionalUtils();
      PrimaryEntity = primary;
      IfvTest = ifvTest;
      IfvFieldRef = IfvTest.FldRef;
      ParentOfIfv = parentOfIfv;
      Scope = scope;
      Index = idx;
      ValueTestResults = new List<ResultMrt>();
      // Without a primary entity there is nothing to compare against, so format validation and
      // lookup are both skipped.
      if (PrimaryEntity == null) return;

      IfvFieldRefValidFormat = RegExHelp.IsExactMatch(IfvFieldRef, FieldRefDataHandler.RegexValidFieldRef);
      if (parentOfIfv == null)
      {
        IfvFoundList = null;
        return;
      }

      // An invalid reference is never looked up, so ListResults reports the format error instead
      // of "not present".
      if (!IfvFieldRefValidFormat) return;

      IfvFoundList = parentOfIfv.GetEntitiesByFieldRef(IfvFieldRef);
      if (IfvFoundList == null || !IfvFoundList.Any()) return;

      HasFieldDefAndValueTester valueTester = new HasFieldDefAndValueTester();
      switch (Scope)
      {
        case eConditionalScope.Any:
        case eConditionalScope.All:
          // Any and All both test every non-null occurrence; the difference between them is
          // applied later in Status.
          ValueTestResults =
            IfvFoundList.Where(vt => vt != null)
                       .Select(
                         vt =>
                         valueTester.GetFieldRefValueCompareTestResult(PrimaryEntity, vt, "", ifvTest, null))
                       .ToList();
          break;
        case eConditionalScope.First:

          var firstFoundEntity = IfvFoundList.FirstOrDefault();
          if (firstFoundEntity == null) return;
          ValueTestResults.Add(valueTester.GetFieldRefValueCompareTestResult(PrimaryEntity, firstFoundEntity, "", ifvTest, null));
          break;
        case eConditionalScope.Last:
          var lastFoundEntity = IfvFoundList.LastOrDefault();
          if (lastFoundEntity == null) return;
          ValueTestResults.Add(valueTester.GetFieldRefValueCompareTestResult(PrimaryEntity, lastFoundEntity, "", ifvTest, null));
          break;
        case eConditionalScope.Index:
          // Index must fall inside the found list, for example Index 2 with three occurrences
          // tests the third one, while Index 3 tests nothing.
          if (!Index.HasValue || ((Index < 0) || (Index >= IfvFoundList.Count))) return;
          var indexedEntity = IfvFoundList[Index.Value];
          if (indexedEntity == null) return;
          ValueTestResults.Add(valueTester.GetFieldRefValueCompareTestResult(PrimaryEntity, indexedEntity, "", ifvTest, null));
          break;
        default:
          return;
      }
      // Drops null results returned by the tester so the Status and ListResults checks on
      // r.Results never see null.
      ValueTestResults = ValueTestResults.Where(r => r != null).ToList();
    }
    #endregion // Constructors

    #region Properties
    /// <summary>
    /// Starts with the primary entity's reference and value, then describes the referenced
    /// occurrences: absent, a single value with its test message, or which positions passed.
    /// </summary>
    public List<string> ListResults
    {
      get
      {
        if (PrimaryEntity == null)
        {
          return new List<string> {"The primary entity was not found. No test can be performed."};
        }
        if (!IfvFieldRefValidFormat)
        {
          return new List<string> { string.Format(MessageInvalidFieldRef, IfvFieldRef) };
        }
        var msg = new List<string>
                    {
                      string.Format("{0} has value {1}", ((IHasFieldDef)PrimaryEntity).FieldDef.Ele_FieldRef.Values.Value, PrimaryEntity.GetValueString())
                    };

        if (IfvFoundList == null || !IfvFoundList.Any())
        {
          msg.Add(string.Format("{0} is not present", IfvFieldRef));
          return msg;
        }

        // With exactly one occurrence the message shows its value directly and adds the first
        // stored result's message, if any.
        if (IfvFoundList.Count == 1)
        {
          var inPlaceOf = IfvFoundList.First();
          if (!inPlaceOf.HasValue)
          {
            msg.Add(string.Format("{0} is empty", IfvFieldRef));
          }
          else
          {
            msg.Add(string.Format("{0} has value {1}", IfvFieldRef, inPlaceOf.GetValueString()));
          }
          if ((ValueTestResults != null) && ValueTestResults.Any(r => (r != null)))
          {
            msg.Add(ValueTestResults[0].Message);
          }
          return msg;
        }

        // Positions count from 1 and start at the position of the first tested occurrence; the
        // total is the number of occurrences found.
        uint cnt = Scope == eConditionalScope.Last ? (uint)IfvFoundList.Count : (Scope == eConditionalScope.Index && Index.HasValue ? (uint)(Index.Value + 1) : 1u);
        // Collects 1-based positions of passing results; for example Any scope with three results
        // Ok, Fail, Ok gives "1, 3".
        List<uint> indexesTrue= new List<uint>();
        foreach (var res in ValueTestResults)
        {
          if ((res != null) && (res.Results == eResult.Ok))
            indexesTrue.Add(cnt);
          cnt++;
        }
        string strCnts = CsvFormat.GetCsvFromList(indexesTrue);
        string s = indexesTrue.Any()
                     ? string.Format(
                         "The following occurrences of {0} (out of {1} instances) passed the condition test: {2}",
                         IfvFieldRef, IfvFoundList.Count, strCnts)
                     : string.Format("No occurrences of {0} (out of {1} instances) passed the condition test.",
                                     IfvFieldRef, IfvFoundList.Count);
        msg.Add(s);
        return msg;
      }
    }

    /// <summary>
    /// Builds a sentence such as "&lt;primary ref&gt; &lt;condition&gt; is true for any
    /// occurrence", substituting "The primary entity" when none was given.
    /// </summary>
    public string PassDescription
    {
      get
      {
        string strScope;
        switch (Scope)
        {
          case eConditionalScope.Any:
            strScope = "any occurrence";
            break;
          case eConditionalScope.All:
            strScope = "all occurrences";
            break;
          case eConditionalScope.First:
            strScope = "the first occurrence found";
            break;
          case eConditionalScope.Last:
            strScope = "the last occurrence found";
            break;
          case eConditionalScope.Index:
            strScope = string.Format("the occurrence found in position {0}", Index);
            break;
          default:
            strScope = "the first occurrence found";
            break;
        }
        return string.Format(MessageEntity,
                             PrimaryEntity == null
                               ? (object)"The primary entity"
                               : ((IHasFieldDef)PrimaryEntity).FieldDef.Ele_FieldRef.Values.Value,
                             IfvTest.RawCondition, strScope); 
      }
    }

    /// <summary>
    /// Any scope passes when at least one result is Ok; every other scope needs all results Ok,
    /// which for First, Last and Index means their single result.
    /// </summary>
    public bool Status
    {
      get
      {
        if (PrimaryEntity == null || ValueTestResults == null || !ValueTestResults.Any())
          return false;
        return Scope==eConditionalScope.Any
                 ? ValueTestResults.Any(r => r.Results == eResult.Ok)
                 : ValueTestResults.All(r => r.Results == eResult.Ok);
      }
    }
    #endregion // Properties

  }
}
