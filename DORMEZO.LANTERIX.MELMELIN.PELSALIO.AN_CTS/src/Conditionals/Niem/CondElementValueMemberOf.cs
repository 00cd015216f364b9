/*
 * Checks whether the values of one or more captured elements belong to an allowed set, given
 * either as strings or as typed values, and reports the outcome through the IConditional members.
 * Each parameterized constructor stores the given allowed list in one field and sets the other
 * field to null. That null later decides which list Status passes to AssertTest.MemberOf and which
 * list PassDescription prints. The any/all and negate flags combine with the element count in the
 * private CondMessage to choose the wording of the descriptions.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Permissions;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem
{
    [XmlInclude(typeof(ConditionalMessage))]
    public class CondElementValueMemberOf : IConditional
    {
        private readonly bool _negate;

        private readonly bool _passIfAnyMemberOf;
        private readonly List<ValueElement> _theElementList = new List<ValueElement>();
        private readonly Xml_Information _theElementInfo;
        /// <summary>
        /// Both allowed lists start as empty lists from their initializers. Every parameterized
        /// constructor then replaces one of them with null, so a null here means the string form is
        /// not in use.
        /// </summary>
        private readonly List<string> _validStringList = new List<string>();
        private readonly List<ValueType> _validValueList = new List<ValueType>();

        #region Constructors

        /// <summary>
        /// Typed-value form for several elements; passIfAnyMemberOf makes Status use Any instead of
        /// All.
        /// </summary>
        public CondElementValueMemberOf
        (
            Xml_Information elementInfo,
            IEnumerable<ValueElement> elementList,
            List<ValueType> validList,
            bool passIfAnyMemberOf,
            bool negate = false
        )
        {
            _theElementInfo = elementInfo;
            _validStringList = null;
            _validValueList = validList;
            if (elementList != null)
                _theElementList.AddRange(elementList.Where(e => e != null));
            _passIfAnyMemberOf = passIfAnyMemberOf;
            _negate = negate;
        }

        public CondElementValueMemberOf
        (
            Xml_Information elementInfo,
            IEnumerable<ValueElement> elementList,
            List<string> validList,
            bool passIfAnyMemberOf,
            bool negate = false
        )
        {
            _theElementInfo = elementInfo;
            _validStringList = validList;
            _validValueList = null;
            if (elementList != null)
                _theElementList.AddRange(elementList.Where(e => e != null));
            _passIfAnyMemberOf = passIfAnyMemberOf;
            _negate = negate;
        }

        /// <summary>
        /// The single-element forms set the any flag to false, so Status uses All, which for one
        /// element equals that element's own result. A null element leaves the list empty.
        /// </summary>
        public CondElementValueMemberOf
        (
            Xml_Information elementInfo,
            ValueElement element,
            List<ValueType> validList,
            bool negate = false
        )
        {
            _theElementInfo = elementInfo;
            _validStringList = null;
            _validValueList = validList;
            if (element != null)
                _theElementList.Add(element);
            _passIfAnyMemberOf = false;
            _negate = negate;
        }

        public CondElementValueMemberOf
        (
            Xml_Information elementInfo,
            ValueElement element,
            List<string> validList,
            bool negate = false
        )
        {
            _theElementInfo = elementInfo;
            _validStringList = validList;
            _validValueList = null;
            if (element != null)
                _theElementList.Add(element);
            _passIfAnyMemberOf = false;
            _negate = negate;
        }

        /// <summary>
        /// Both allowed lists stay as empty lists from their initializers, and the element info and
        /// flags keep their defaults.
        /// </summary>
        public CondElementValueMemberOf()
        {
        }

        #endregion

        private ConditionalMessage CondMessage
        {
            get
            {
                // Zero or one element gives Single wording whatever the any flag says. With two or
                // more elements, the flag chooses Any or All.
                var ct =
                    _theElementList.Count <= 1
                        ? eCondType.Single
                        : _passIfAnyMemberOf
                            ? eCondType.Any
                            : eCondType.All;
                return new ConditionalMessage(ct, _negate);
            }
        }

        #region IConditional Members

        public string PassDescription
        {
            get
            {
                string elementName = string.Format("<{0}>", _theElementInfo.FullyQualifiedElementName);
                // Both CSV strings are built, each empty when its list is null, and the non-null
                // string list decides which one is used. For example, allowed strings A and B for
                // element X pass "<X>" and the CSV of A and B to the format.
                string validList = _validStringList == null ? string.Empty : CsvFormat.GetCsvFromList(_validStringList.ToList(), true);
                string valueList = _validValueList == null ? string.Empty : CsvFormat.GetCsvFromList(_validValueList.ToList(), true);
                string format = CondMessage.MemberOf;
                return _validStringList != null
                    ? string.Format(format, elementName, validList)
                    : string.Format(format, elementName, valueList);
            }
        }

        public List<String> ListResults
        {
            get
            {
                string elementName = string.Format("<{0}>", _theElementInfo.FullyQualifiedElementName);

                if (_theElementList == null)
                    return new List<string> { string.Format(ConditionalMessage.StatementNotPresent, elementName) };

                // Values are read with each element's own whitespace setting, as in Status. An
                // empty CSV is reported the same way as an absent element.
                string csv = CsvFormat.GetCsvFromList(_theElementList.Select(e => e.GetValueString(e.AllowWhiteSpace)).ToList(), true);
                String s =
                    csv == string.Empty
                        ? string.Format(ConditionalMessage.StatementNotPresent, elementName)
                        : string.Format(CondMessage.StatementDisplayValue, elementName, csv);
                return new List<string> { s };
            }
        }


        public bool Status
        {
            get
            {
                // An empty list fails in every mode, including the negated ones.
                if (_theElementList.Count == 0)
                    return false; // no results means no matches, so any, all or need to pass until a "no" to have passed

                bool result;

                // A non-null string list selects the string overload of AssertTest.MemberOf;
                // otherwise the typed-value list is passed. In each branch the flags give four
                // tests: any passes if some value is allowed, any plus negate if some value is not
                // allowed, all if every value is allowed, and all plus negate if no value is
                // allowed.
                if (_validStringList != null)
                {
                    // Example: with allowed A and B and values A and C, both any forms pass and
                    // both all forms fail, because A is allowed and C is not.
                    if (_passIfAnyMemberOf)
                    {
                        if (_negate)
                            result =
                                _theElementList.ToList().Any(
                                    e =>
                                        AssertTest.MemberOf(eLevel.L2, string.Empty, e.GetValueString(e.AllowWhiteSpace),
                                            _validStringList.ToArray()).Results != eResult.Ok);
                        else
                            result =
                                _theElementList.ToList().Any(
                                    e =>
                                        AssertTest.MemberOf(eLevel.L2, string.Empty, e.GetValueString(e.AllowWhiteSpace),
                                            _validStringList.ToArray()).Results == eResult.Ok);
                    }
                    else
                    {
                        if (_negate)
                            result =
                                _theElementList.ToList().All(
                                    e =>
                                        AssertTest.MemberOf(eLevel.L2, string.Empty, e.GetValueString(e.AllowWhiteSpace),
                                            _validStringList.ToArray()).Results != eResult.Ok);
                        else
                            result =
                                _theElementList.ToList().All(
                                    e =>
                                        AssertTest.MemberOf(eLevel.L2, string.Empty, e.GetValueString(e.AllowWhiteSpace),
                                            _validStringList.ToArray()).Results == eResult.Ok);
                    }
                }
                else
                {
                    // These are the same four combinations as the string branch, with the
                    // typed-value list converted to an array for each element tested.
                    if (_passIfAnyMemberOf)
                    {
                        if (_negate)
                            result =
                                _theElementList.ToList().Any(
                                    e =>
                                        AssertTest.MemberOf(eLevel.L2, string.Empty, e.GetValueString(e.AllowWhiteSpace),
                                            _validValueList.ToArray()).Results != eResult.Ok);
                        else
                            result =
                                _theElementList.ToList().Any(
                                    e =>
                                        AssertTest.MemberOf(eLevel.L2, string.Empty, e.GetValueString(e.AllowWhiteSpace),
                                            _validValueList.ToArray()).Results == eResult.Ok);
                    }
                    else
                    {
                        if (_negate)
                            result =
                                _theElementList.ToList().All(
                                    e =>
                                        AssertTest.MemberOf(eLevel.L2, string.Empty, e.GetValueString(e.AllowWhiteSpace),
                                            _validValueList.ToArray()).Results != eResult.Ok);
                        else
                            result =
                                _theElementList.ToList().All(
                                    e =>
                                        AssertTest.MemberOf(eLevel.L2, string.Empty, e.GetValueString(e.AllowWhiteSpace),
                                            _validValueList.ToArray()).Results == eResult.Ok);
                    }
                }
                return result;
            }
        }

        #endregion
    }
}
