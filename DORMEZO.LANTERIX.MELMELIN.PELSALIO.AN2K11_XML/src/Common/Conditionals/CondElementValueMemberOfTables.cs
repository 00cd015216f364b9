/*
 * Checks whether the values of one or more value elements appear in a set of lookup tables, and
 * reports a pass/fail status along with readable descriptions. Each of the four parameterized
 * constructors stores either string tables or value-type tables and sets the other list to null.
 * Status and PassDescription both branch on which list is null. A flag chooses whether any element
 * or every element must match, and negate inverts the per-element membership test. CondMessage
 * chooses Single, Any or All wording from the element count and that flag, and both description
 * properties use it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;


using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Conditionals
{
  /// <summary>
  /// Registers ConditionalMessage as a known type for XmlSerializer.
  /// </summary>
  [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ConditionalMessage))]
  public class CondElementValueMemberOfTables : IConditional
  {
    private readonly bool _negate;
    private readonly bool _passIfAnyMemberOf;
    /// <summary>
    /// Null entries are filtered out when this list is filled, so it holds only real elements; it
    /// may be empty.
    /// </summary>
    private readonly List<ValueElement> _theElementList = new List<ValueElement>();
    private readonly Xml_Information _theElementInfo;

    /// <summary>
    /// These initializers give empty lists, which the parameterless constructor keeps. Every other
    /// constructor replaces one list with the caller's tables and sets the other to null.
    /// </summary>
    private readonly List<Table<string>> _validStringTables = new List<Table<string>>();
    private readonly List<Table<ValueType>> _validValueTables = new List<Table<ValueType>>();

    public CondElementValueMemberOfTables(Xml_Information elementInfo, IEnumerable<ValueElement> elementList, List<Table<ValueType>> tables, bool passIfAnyMemberOf, bool negate = false)
    {
      _theElementInfo = elementInfo;
      _validStringTables = null;
      _validValueTables = tables;
      if (elementList != null)
      {
        // Dropping null entries means a list made only of nulls leaves this empty, and Status then
        // fails.
        _theElementList.AddRange(elementList.Where(e => e != null));
      }
      _passIfAnyMemberOf = passIfAnyMemberOf;
      _negate = negate;
    }

    public CondElementValueMemberOfTables(Xml_Information elementInfo, IEnumerable<ValueElement> elementList, List<Table<string>> tables, bool passIfAnyMemberOf, bool negate = false)
    {
      _theElementInfo = elementInfo;
      _validStringTables = tables;
      _validValueTables = null;
      if (elementList != null)
      {
        _theElementList.AddRange(elementList.Where(e => e != null));
      }
      _passIfAnyMemberOf = passIfAnyMemberOf;
      _negate = negate;
    }

    /// <summary>
    /// Single-element overloads fix the mode to "all". With one element, Any and All give the same
    /// answer, so the mode does not matter. A null element leaves the list empty.
    /// </summary>
    public CondElementValueMemberOfTables(Xml_Information elementInfo, ValueElement element, List<Table<ValueType>> tables, bool negate = false)
    {
      _theElementInfo = elementInfo;
      _validStringTables = null;
      _validValueTables = tables;
      if (element != null)
      {
        _theElementList.Add(element);
      }
      _passIfAnyMemberOf = false;
      _negate = negate;
    }

    public CondElementValueMemberOfTables(Xml_Information elementInfo, ValueElement element, List<Table<string>> tables, bool negate = false)
    {
      _theElementInfo = elementInfo;
      _validStringTables = tables;
      _validValueTables = null;
      if (element != null)
      {
        _theElementList.Add(element);
      }
      _passIfAnyMemberOf = false;
      _negate = negate;
    }

    public CondElementValueMemberOfTables()
    {
    }

    /// <summary>
    /// Wording mode: with 0 or 1 elements it is Single. For example, with 3 elements and
    /// _passIfAnyMemberOf true it is Any, and with the flag false it is All. Negation is passed
    /// through so the message text can reflect it.
    /// </summary>
    private Library.ConditionalMessage CondMessage
    {
      get
      {
        Library.Enumerations.eCondType eCondType;
        if (_theElementList.Count <= 1)
        {
          eCondType = Library.Enumerations.eCondType.Single;
        }
        else
        {
          eCondType = _passIfAnyMemberOf ? Library.Enumerations.eCondType.Any : Library.Enumerations.eCondType.All;
        }
        return new Library.ConditionalMessage(eCondType, _negate);
      }
    }

    #region IConditional Members

    public string PassDescription
    {
      get
      {
        var qualifiedName = string.Format("<{0}>", _theElementInfo.FullyQualifiedElementName);
        // Each table is rendered as its type name, a space and its table number, and the entries
        // are joined as CSV. The line below uses only the text built from the non-null table list.
        var globalList = _validStringTables == null ? string.Empty : CsvFormat.GetCsvFromList(_validStringTables.Select(t => Tables.TableTypeToString(t.tableType) + " " + t.tableNumber).ToList(), true);
        var transList = _validValueTables == null ? string.Empty : CsvFormat.GetCsvFromList(_validValueTables.Select(t => Tables.TableTypeToString(t.tableType) + " " + t.tableNumber).ToList(), true);
        string dMemberOf = CondMessage.MemberOf;

        return _validStringTables != null ? string.Format(dMemberOf, qualifiedName, globalList) : string.Format(dMemberOf, qualifiedName, transList);
      }
    }

    public List<string> ListResults
    {
      get
      {
        var elementName = string.Format("<{0}>", _theElementInfo.FullyQualifiedElementName);
        if (_theElementList == null)
        {
          return new List<string> { string.Format(Library.ConditionalMessage.StatementNotPresent, elementName) };
        }

        // Each element's value is rendered with its own whitespace setting and joined into one CSV
        // string for display.
        var elementValueDisplay = CsvFormat.GetCsvFromList(_theElementList.Select(e => e.GetValueString(e.AllowWhiteSpace)).ToList(), true);
        string dNotPresent = Library.ConditionalMessage.StatementNotPresent;
        string dStatementDisplayValue = CondMessage.StatementDisplayValue;

        // An empty joined value string is reported with the not-present statement rather than as
        // an empty value.
        var s = elementValueDisplay == string.Empty ? string.Format(dNotPresent, elementName) : string.Format(dStatementDisplayValue, elementName, elementValueDisplay);

        return new List<string> { s };
      }
    }

    public bool Status
    {
      get
      {
        // With no elements the condition always fails, even when negated.
        if (this._theElementList.Count == 0)
        {
          return false;
        }

        // Exactly one of the two table lists is non-null, set by the constructor overload; string
        // tables are tried first. Each element passes if any table accepts it (or, when negated,
        // if every table rejects it); _passIfAnyMemberOf then picks Any versus All over the
        // elements.
        var status = this._validStringTables != null ?
               this._passIfAnyMemberOf ?
                     this._negate ? this._theElementList.Any(e => this._validStringTables.All(t => ValueElementTests.TestValueInTable(e, string.Empty, t).Results != Library.Enumerations.eResult.Ok)) : this._theElementList.Any(e => this._validStringTables.Any(t => ValueElementTests.TestValueInTable(e, string.Empty, t).Results == Library.Enumerations.eResult.Ok))
               : this._negate ? this._theElementList.All(e => this._validStringTables.All(t => ValueElementTests.TestValueInTable(e, string.Empty, t).Results != Library.Enumerations.eResult.Ok)) : this._theElementList.All(e => this._validStringTables.Any(t => ValueElementTests.TestValueInTable(e, string.Empty, t).Results == Library.Enumerations.eResult.Ok))
               : this._passIfAnyMemberOf ?
               this._negate ? this._theElementList.Any(e => this._validValueTables.All(t => ValueElementTests.TestValueInTable(e, string.Empty, t).Results != Library.Enumerations.eResult.Ok)) : this._theElementList.Any(e => this._validValueTables.Any(t => ValueElementTests.TestValueInTable(e, string.Empty, t).Results == Library.Enumerations.eResult.Ok))
               : this._negate ? this._theElementList.All(e => this._validValueTables.All(t => ValueElementTests.TestValueInTable(e, string.Empty, t).Results != Library.Enumerations.eResult.Ok)) : this._theElementList.All(e => this._validValueTables.Any(t => ValueElementTests.TestValueInTable(e, string.Empty, t).Results == Library.Enumerations.eResult.Ok));
        // Example: elements A and B, where A is in table 1 and B is in no table, and the condition
        // is not negated. In "all" mode B fails, so the result is false; in "any" mode A passes,
        // so it is true. With negate set in "any" mode, B rejected by every table makes it true.
        return status;
      }
    }

    #endregion
  }
}
