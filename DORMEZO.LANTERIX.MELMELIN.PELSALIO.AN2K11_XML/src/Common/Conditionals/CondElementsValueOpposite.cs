/*
 * Checks whether each element in a group, or at least one of them, has a value equal to the
 * numeric negation of a second element's value, with an optional negate flag that inverts the
 * per-element test. Both values are read as doubles when the check runs, and nulls among the first
 * elements are dropped during construction. Status holds the decision, and ListResults reports the
 * group's values and the second value as two lines. CondMessage picks the single, any or all
 * wording, negated or not, for those lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Conditionals {
  [XmlInclude(typeof(ConditionalMessage))]
  public class CondElementsValueOpposite : IConditional {
    private readonly bool                                     _negate;
    private readonly bool                                     _passIfAnyValid;
    private readonly ValueElement                             _secondElement;
    /// <summary>
    /// Holds no null entries; when it is empty, Status returns false.
    /// </summary>
    private readonly List<ValueElement>                       _theFirstElements = new List<ValueElement>();
    private readonly Xml_Information                  _theFirstEleInfo;
    private readonly Xml_Information                  _theSecondEleInfo;

    public CondElementsValueOpposite(Xml_Information firstEleInfo, Xml_Information secondEleInfo,
      IEnumerable<ValueElement> firstElements, ValueElement secondElement, bool passIfAnyValid, bool negate = false) {
      _theFirstEleInfo = firstEleInfo;

      if (firstElements != null)
        _theFirstElements.AddRange(firstElements.Where(e => e != null));

      _theSecondEleInfo = secondEleInfo;
      _secondElement    = secondElement;
      _negate                           = negate;
      _passIfAnyValid                   = passIfAnyValid;
    }

    /// <summary>
    /// Single-element form: the any/all flag is fixed to false, which does not matter because with
    /// one element Any and All agree.
    /// </summary>
    public CondElementsValueOpposite(Xml_Information firstEleInfo, Xml_Information secondEleInfo,
      ValueElement    firstElement, ValueElement    secondElement, bool     negate = false) {
      _theFirstEleInfo = firstEleInfo;

      if (firstElement != null)
        _theFirstElements.Add(firstElement);

      _theSecondEleInfo = secondEleInfo;
      _secondElement    = secondElement;
      _negate                           = negate;
      _passIfAnyValid                   = false;
    }

    /// <summary>
    /// Leaves the first list empty and the second element null, so Status returns false.
    /// </summary>
    public CondElementsValueOpposite() {
    }

    private ConditionalMessage CondMessage {
      get {
        // Fewer than two first elements give Single whatever passIfAnyValid says.
        var type = _theFirstElements.Count <= 1 ? eCondType.Single : _passIfAnyValid ? eCondType.Any : eCondType.All;

        return new ConditionalMessage(type, _negate);
      }
    }

    public string PassDescription {
      get {
        string field1 = string.Format("<{0}>", _theFirstEleInfo.FullyQualifiedElementName);
        string field2 = string.Format("<{0}>", _theSecondEleInfo.FullyQualifiedElementName);

        // This wording is fixed and does not change with negate or the any/all mode.
        return string.Format("{0} value is the opposite of {1} value", field1, field2);
      }
    }

    public List<string> ListResults {
      get {
        string statement1 = "<" + _theFirstEleInfo.FullyQualifiedElementName + ">";
        string statement2 = "<" + _theSecondEleInfo.FullyQualifiedElementName + ">";

        var     list1 = _theFirstElements.Select(e => e.GetValueString(e.AllowWhiteSpace)).ToList();
        var     list2 = CsvFormat.GetCsvFromList(list1, true);
        string item1;
        // The group line says not present when the CSV of the group's values is empty, and lists
        // the values otherwise.
        string item2 = list2 == string.Empty
          ? string.Format(ConditionalMessage.StatementNotPresent, statement1)
          : string.Format(CondMessage.StatementDisplayValue, statement1, list2);

        // The second line tells a missing second element apart from one that is present but has an
        // empty value string.
        if (_secondElement == null)
          item1 = string.Format(ConditionalMessage.StatementNotPresent, statement2);
        else {
          string valueString = _secondElement.GetValueString(_secondElement.AllowWhiteSpace);
          item1 = valueString == string.Empty ? string.Format(CondMessage.StatementNoValue, statement2) : string.Format(CondMessage.StatementDisplayValue, statement2, valueString);
        }

        // The group's line comes first and the second element's line second.
        return new List<string> {item2, item1};
      }
    }

    public bool Status {
      get {
        // A missing operand fails the check even when negate is set.
        if (_theFirstElements.Count == 0 || _secondElement == null)
          return false;

        var status = false;
        double secondVal;

        // If the second value does not read as a double, status stays false whatever the flags
        // are.
        if (_secondElement.GetValueDouble(out secondVal)) {
          // Without negate, an element matches only if it reads as a double within double.Epsilon
          // of the negated second value; for example, a second value of 3.5 and a first value of
          // -3.5 match. With negate, an element matches if it does not read as a double or differs
          // exactly from that negation, so a first value of abc counts. passIfAnyValid then picks
          // Any or All over the group.
          status = _passIfAnyValid
            ? _negate ? _theFirstElements.Any(e => !e.GetValueDouble(out var firstVal) || firstVal != secondVal * -1)
              : _theFirstElements.Any(e => e.GetValueDouble(out var firstVal) && Math.Abs(firstVal - secondVal * -1) < double.Epsilon)
            : _negate ? _theFirstElements.All(e => !e.GetValueDouble(out var firstVal) || firstVal != secondVal * -1)
              : _theFirstElements.All(e => e.GetValueDouble(out var firstVal) && Math.Abs(firstVal - secondVal * -1) < double.Epsilon);
        }

        return status;
      }
    }
  }
}
