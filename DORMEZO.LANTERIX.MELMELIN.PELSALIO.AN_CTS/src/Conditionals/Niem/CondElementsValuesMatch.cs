/*
 * Compares the value strings of one or more elements with a single reference element's value
 * string through the library's Equal assertion, using an any or all rule that can be negated.
 * Status gives the outcome, and CondMessage selects the message wording from the element count and
 * flags. PassDescription and ListResults turn the element names and current values into display
 * text. Element values are read again on each access, so results follow the elements as they are
 * when queried.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem
{
  [XmlInclude(typeof (ConditionalMessage))]
  public class CondElementsValuesMatch : IConditional
  {
    private readonly bool _negate;
    private readonly bool _passIfAnyEqual;
    private readonly ValueElement _secondEle;
    private readonly Xml_Information _theFirstElementInfo;
    private readonly Xml_Information _theSecondElementInfo;
    /// <summary>
    /// The initializer supplies an empty list for the parameterless and single-element
    /// constructors, and the list constructor replaces it.
    /// </summary>
    private readonly List<ValueElement> _firstEleList = new List<ValueElement>();


    public CondElementsValuesMatch(Xml_Information firstElementInfo, Xml_Information secondElementInfo, List<ValueElement> firstElementList, ValueElement secondElement, bool passIfAnyEqual, bool negate = false)
    {
      _theFirstElementInfo = firstElementInfo;
      _theSecondElementInfo = secondElementInfo;

      // A non-null list is stored as the same object rather than copied, so later changes the
      // caller makes to it change what Status and ListResults see; a null list leaves the empty
      // one in place.
      if (firstElementList != null)
        _firstEleList = firstElementList;

      _secondEle = secondElement;
      _passIfAnyEqual = passIfAnyEqual;
      _negate = negate;
    }

    public CondElementsValuesMatch(Xml_Information firstElementInfo, Xml_Information secondElementInfo, ValueElement firstElement, ValueElement secondElement, bool negate = false)
    {
      _theFirstElementInfo = firstElementInfo;
      _theSecondElementInfo = secondElementInfo;

      if (firstElement != null)
        _firstEleList.Add(firstElement);

      _secondEle = secondElement;
      // One element makes any and all equivalent, so the flag is left false.
      _passIfAnyEqual = false;
      _negate = negate;
    }

    public CondElementsValuesMatch()
    {
    }

    private ConditionalMessage CondMessage
    {
      get
      {
        // Two or more elements pick Any or All from the flag, while zero or one always use Single.
        eCondType type = _firstEleList.Count <= 1 ? eCondType.Single :
            (_passIfAnyEqual ? eCondType.Any : eCondType.All);

        return new ConditionalMessage(type, _negate);
      }
    }

    #region IConditional Members

    public string PassDescription
    {
      get
      {
        string firstEleString = string.Format("<{0}>", _theFirstElementInfo.FullyQualifiedElementName);
        string secondEleString = string.Format("<{0}>", _theSecondElementInfo.FullyQualifiedElementName);

        // The wording comes from CondMessage, so it follows the element count and the negation.
        return string.Format(CondMessage.EnitityValuesEqual, firstEleString, secondEleString);
      }
    }

    public List<string> ListResults
    {
      get
      {
        string firstStatement = string.Format("<{0}>", _theFirstElementInfo.FullyQualifiedElementName);
        string secondStatement = string.Format("<{0}>", _theSecondElementInfo.FullyQualifiedElementName);

        // The values are joined as CSV, and an empty string is reported as not present instead of
        // showing a value.
        string firstEleValString = CsvFormat.GetCsvFromList(_firstEleList.Select(e => e.GetValueString(e.AllowWhiteSpace)).ToList(), true);

        string firstResult = firstEleValString == string.Empty ? string.Format(ConditionalMessage.StatementNotPresent, firstStatement)
            : string.Format(CondMessage.StatementDisplayValue, firstStatement, firstEleValString);

        string secondResult;

        if (_secondEle == null)
          secondResult = string.Format(ConditionalMessage.StatementNotPresent, secondStatement);
        else
        {
          string secondValString = _secondEle.GetValueString(_secondEle.AllowWhiteSpace);
          // This separates an absent second element (not present) from a present one whose value
          // string is empty (no value).
          secondResult = secondValString == string.Empty
            ? string.Format(CondMessage.StatementNoValue, secondStatement)
            : string.Format(CondMessage.StatementDisplayValue, secondStatement, secondValString);
        }

        return new List<string> { firstResult, secondResult };
      }
    }

    public bool Status
    {
      get
      {
        // With nothing to compare the condition fails outright, in negated mode as well.
        if (_firstEleList.Count == 0 || _secondEle == null)
          return false;

        // Each element passes when the assertion result equals eResult.Ok, and the reference
        // string is recomputed for every element. For example, if the result is Ok for the first
        // of two elements but not the second, any gives true, all false, negated any true and
        // negated all false.
        bool passPreRequirements
            = _passIfAnyEqual
                ?
                (_negate
                    ?
                    _firstEleList.ToList().Any(e => !Library.AssertTest.Equal(eLevel.L1, string.Empty, e.GetValueString(e.AllowWhiteSpace), _secondEle.GetValueString(_secondEle.AllowWhiteSpace)).Results.Equals(eResult.Ok))
                    :
                    _firstEleList.ToList().Any(e => Library.AssertTest.Equal(eLevel.L1, string.Empty, e.GetValueString(e.AllowWhiteSpace), _secondEle.GetValueString(_secondEle.AllowWhiteSpace)).Results.Equals(eResult.Ok)))
                :
                //This means ALL items must pass the condition.
                (_negate
                    ?
                    _firstEleList.ToList().All(e => !Library.AssertTest.Equal(eLevel.L1, string.Empty, e.GetValueString(e.AllowWhiteSpace), _secondEle.GetValueString(_secondEle.AllowWhiteSpace)).Results.Equals(eResult.Ok))
                    :
                    _firstEleList.ToList().All(e => Library.AssertTest.Equal(eLevel.L1, string.Empty, e.GetValueString(e.AllowWhiteSpace), _secondEle.GetValueString(_secondEle.AllowWhiteSpace)).Results.Equals(eResult.Ok)));

        return passPreRequirements;
      }
    }

    #endregion

  }
}
