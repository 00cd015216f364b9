/*
 * Tests whether one or more numeric element values are the arithmetic negation of a single
 * reference value, and reports the compared values for display. Status parses the reference
 * element and each first element as doubles, then applies an any or all rule that can be negated.
 * CondMessage picks the message wording from the same element count and flags. ListResults and
 * PassDescription build text from the element info and the current values, without affecting the
 * outcome.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using System;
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
  public class CondElementsValueOpposite : IConditional
  {
    /// <summary>
    /// When true, Status inverts the per-element test, so a first element that fails to parse as a
    /// number counts as passing.
    /// </summary>
    private readonly bool _negate;
    private readonly bool _passIfAnyValid;
    private readonly ValueElement _secondElement;
    private readonly Xml_Information _theFirstEleInfo;
    private readonly Xml_Information _theSecondEleInfo;
    /// <summary>
    /// The list constructor drops null entries, so Count is the number of real elements to test.
    /// </summary>
    private readonly List<ValueElement> _theFirstElements = new List<ValueElement>();


    public CondElementsValueOpposite(Xml_Information firstEleInfo, Xml_Information secondEleInfo,IEnumerable<ValueElement> firstElements, ValueElement secondElement,
       bool passIfAnyValid, bool negate = false)
    {
      _theFirstEleInfo = firstEleInfo;
      if (firstElements != null)
        _theFirstElements.AddRange(firstElements.Where(e => e != null));
      _theSecondEleInfo = secondEleInfo;
      _secondElement = secondElement;
      _negate = negate;
      _passIfAnyValid = passIfAnyValid;
    }

    /// <summary>
    /// With a single element the any and all rules give the same result, so the flag is fixed to
    /// false here.
    /// </summary>
    public CondElementsValueOpposite(Xml_Information firstEleInfo, Xml_Information secondEleInfo, ValueElement firstElement, ValueElement secondElement,
        bool negate = false)
    {
      _theFirstEleInfo = firstEleInfo;

      if (firstElement != null)
        _theFirstElements.Add(firstElement);

      _theSecondEleInfo = secondEleInfo;
      _secondElement = secondElement;
      _negate = negate;
      _passIfAnyValid = false;
    }

    public CondElementsValueOpposite()
    {
    }

    private ConditionalMessage CondMessage
    {
      get
      {
        // Fewer than two elements use Single wording whatever the flag says; for example, three
        // elements with the any flag give Any.
        eCondType type = _theFirstElements.Count <= 1 ? eCondType.Single : (_passIfAnyValid ? eCondType.Any : eCondType.All);

        return new ConditionalMessage(type, _negate);
      }
    }


    #region IConditional Members

    public string PassDescription
    {
      get
      {
        string firstStatement = string.Format("<{0}>", _theFirstEleInfo.FullyQualifiedElementName);
        string secondStatment = string.Format("<{0}>", _theSecondEleInfo.FullyQualifiedElementName);

        return string.Format("{0} value is the opposite of {1} value", firstStatement, secondStatment);
      }
    }

    public List<string> ListResults
    {
      get
      {
        string firstStatement = "<" + _theFirstEleInfo.FullyQualifiedElementName + ">";
        string secondStatement = "<" + _theSecondEleInfo.FullyQualifiedElementName + ">";

        // The values are joined into one CSV string, and an empty result is reported as not
        // present rather than as an empty value.
        string firstEleValString = CsvFormat.GetCsvFromList(_theFirstElements.Select(e => e.GetValueString(e.AllowWhiteSpace)).ToList(), true);

        string firstResult = firstEleValString == string.Empty ? string.Format(ConditionalMessage.StatementNotPresent, firstStatement)
            : string.Format(CondMessage.StatementDisplayValue, firstStatement, firstEleValString);

        string secondResult;

        // A missing second element reads as not present, while a present one with an empty value
        // string reads as having no value.
        if (_secondElement == null)
          secondResult = string.Format(ConditionalMessage.StatementNotPresent, secondStatement);
        else
        {
          string secondValString = _secondElement.GetValueString(_secondElement.AllowWhiteSpace);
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
        // With no elements to test or no reference element the condition fails, even when negated.
        if (_theFirstElements.Count == 0 || _secondElement == null)
          return false;

        double secondVal;
        var passPreRequirements = false;

        // If the reference value does not parse as a double, the result stays false in every mode.
        if (_secondElement.GetValueDouble(out secondVal))
        {
          // For example, reference 5 with first values -5 and 3 gives true for any, false for all,
          // true for negated any (3 is not -5) and false for negated all.
          double firstVal;
          //If only one item needs to pass the condition
          passPreRequirements =
            _passIfAnyValid
              ? _negate ?
                _theFirstElements.ToList().Any(e => (!e.GetValueDouble(out firstVal) || firstVal != secondVal * -1.0))
                : _theFirstElements.ToList().Any(e => e.GetValueDouble(out firstVal) && firstVal == secondVal * -1.0)

              //This means ALL items must pass the condition.
              : _negate ? _theFirstElements.ToList().All(e => (!e.GetValueDouble(out firstVal) || firstVal != secondVal * -1.0))
                : _theFirstElements.ToList().All(e => e.GetValueDouble(out firstVal) && firstVal == secondVal * -1.0);
        }

        return passPreRequirements;
      }
    }

    #endregion

  }
}
