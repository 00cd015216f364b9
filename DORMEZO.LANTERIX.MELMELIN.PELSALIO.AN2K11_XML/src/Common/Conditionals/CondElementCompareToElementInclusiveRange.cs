/*
 * Decides whether the values of one or more elements lie within an inclusive range whose lower
 * bound is a fixed value and whose upper bound is read, when the check runs, from another element
 * as an unsigned integer. The constructors gather the checked elements, dropping nulls, along with
 * the bound element and the any/all and negate flags. Status runs AssertTest.InclusiveRange on
 * each value. PassDescription and ListResults build readable text through ConditionalMessage,
 * whose wording depends on the element count, the any/all flag and the negate flag.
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
  [XmlInclude(typeof(InvalidOperationException))]
  [XmlInclude(typeof(ConditionalMessage))]
  public class CondElementCompareToElementInclusiveRange : IConditional {
    private readonly ValueElement       _maxAsElement = null;
    private readonly Xml_Information _maxEleInfo;
    private readonly System.ValueType   _minValue;
    private readonly bool               _negate;
    private readonly bool               _passIfAnyInRange;
    private readonly Xml_Information _theElementInfo;
    /// <summary>
    /// Holds no null entries, because both constructors filter them out; when it is empty, Status
    /// is false and ListResults reports the element as not present.
    /// </summary>
    private readonly List<ValueElement> _theElementList = new List<ValueElement>();

    /// <summary>
    /// Leaves the list empty and the bound element null, so Status on an instance built this way
    /// returns false.
    /// </summary>
    public CondElementCompareToElementInclusiveRange() {
    }

    public CondElementCompareToElementInclusiveRange(Xml_Information            elementInfo, IEnumerable<ValueElement> elementList, ValueType min,
      Xml_Information maxInfo, ValueElement    max, bool passIfAnyInRange,
      bool     negate = false) {
      if (maxInfo == null) {
        throw new InvalidOperationException("CondElementValueInclusiveRange: Null element information");
      }

      _theElementInfo = elementInfo;
      _minValue       = min;

      if (elementList != null)
        _theElementList.AddRange(elementList.Where(e => e != null));

      _passIfAnyInRange = passIfAnyInRange;
      _maxAsElement     = max;
      _maxEleInfo       = maxInfo;
      _negate           = negate;
    }

    /// <summary>
    /// Single-element form: a null element leaves the list empty, and the any/all flag is fixed to
    /// false, since with one element Any and All give the same answer.
    /// </summary>
    public CondElementCompareToElementInclusiveRange(Xml_Information elementInfo, ValueElement element,
      ValueType min, Xml_Information maxInfo, ValueElement max, bool negate = false) {
      if (maxInfo == null) {
        throw new InvalidOperationException("CondElementValueInclusiveRange: Null element information");
      }

      _theElementInfo = elementInfo;
      _minValue       = min;

      if (element != null)
        _theElementList.Add(element);

      _passIfAnyInRange = false;
      _maxAsElement     = max;
      _maxEleInfo       = maxInfo;
      _negate           = negate;
    }

    private ConditionalMessage CondMessage {
      get {
        // One element or none yields Single whatever the flag says; for example, three elements
        // with passIfAnyInRange true yield Any.
        var type = _theElementList.Count <= 1 ? eCondType.Single : _passIfAnyInRange ? eCondType.Any : eCondType.All;

        return new ConditionalMessage(type, _negate);
      }
    }

    public string PassDescription {
      get {
        string field1 = string.Format("<{0}>", _theElementInfo.FullyQualifiedElementName);
        string field2 = string.Format("<{0}>", _maxEleInfo.FullyQualifiedElementName);
        // The chosen format gets the checked element name, the minimum and the bound element name
        // as arguments 0, 1 and 2.
        string format = CondMessage.InclusiveRangeUpperEntity;

        return string.Format(format, field1, _minValue, field2);
      }
    }

    public List<string> ListResults {
      get {
        string statement = string.Format("<{0}>", _theElementInfo.FullyQualifiedElementName);

        if (_theElementList.Count == 0)
          return new List<string> {string.Format(ConditionalMessage.StatementNotPresent, statement)};

        var     list1            = _theElementList.Select(e => e.GetValueString(e.AllowWhiteSpace)).ToList();
        var     list2            = CsvFormat.GetCsvFromList(list1, true);
        string  notPresent       = ConditionalMessage.StatementNotPresent;
        string  statementDisplay = CondMessage.StatementDisplayValue;
        // The CSV helper may still return an empty string, in which case the not-present wording
        // is used instead of an empty value list.
        string  formattedList    = list2 == string.Empty ? string.Format(notPresent, statement) : string.Format(statementDisplay, statement, list2);

        return new List<string> {formattedList};
      }
    }

    public bool Status {
      get {
        if (_theElementList.Count == 0)
          return false;
        if (_maxAsElement == null)
          return false;

        uint uVal;

        // A bound element whose value does not read as a uint fails the check outright, even when
        // negate is set.
        if (!_maxAsElement.GetValueUint(out uVal))
          return false;

        // Without negate, an element counts when InclusiveRange against the minimum and the parsed
        // bound reports Ok; with negate, it counts when the result is anything else. Both the Any
        // and the All result are computed on every call.
        bool isOutOfRange = _negate ? _theElementList.Any(e => AssertTest.InclusiveRange(eLevel.L2, "",
          e.GetValueString(e.AllowWhiteSpace),
          _minValue, uVal).Results != eResult.Ok) : _theElementList.Any(e => AssertTest.InclusiveRange(eLevel.L2, "",
          e.GetValueString(e.AllowWhiteSpace),
          _minValue, uVal).Results == eResult.Ok);

        bool allOutOfRange = _negate ? _theElementList.All(e => AssertTest.InclusiveRange(eLevel.L2, "",
          e.GetValueString(e.AllowWhiteSpace),
          _minValue, uVal).Results != eResult.Ok) : _theElementList.All(e => AssertTest.InclusiveRange(eLevel.L2, "",
          e.GetValueString(e.AllowWhiteSpace),
          _minValue, uVal).Results == eResult.Ok);

        // For example, if one value reports Ok and another does not, the any mode passes and the
        // all mode fails, with or without negate.
        return _passIfAnyInRange ? isOutOfRange : allOutOfRange;
      }
    }
  }
}
