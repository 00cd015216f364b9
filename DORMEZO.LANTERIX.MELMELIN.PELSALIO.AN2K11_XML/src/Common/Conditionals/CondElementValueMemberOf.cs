namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Conditionals
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

    /// <remarks/>
    [XmlInclude(typeof(ConditionalMessage))]
    public class CondElementValueMemberOf : IConditional
    {
        #region Fields

        /// <summary>
        /// The _negate.
        /// </summary>
        private readonly bool _negate;

        /// <summary>
        /// The _pass if any member of.
        /// </summary>
        private readonly bool _passIfAnyMemberOf;

        /// <summary>
        /// The _element list.
        /// </summary>
        private readonly List<ValueElement> _theElementList = new List<ValueElement>();

        /// <summary>
        /// The _the element info.
        /// </summary>
        private readonly Xml_Information _theElementInfo;

        /// <summary>
        /// The _valid string list.
        /// </summary>
        private readonly List<string> _validStringList = new List<string>();

        /// <summary>
        /// The _valid value list.
        /// </summary>
        private readonly List<ValueType> _validValueList = new List<ValueType>();
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CondElementValueMemberOf"/> class.
        /// </summary>
        /// <param name="elementInfo">
        /// The element info.
        /// </param>
        /// <param name="elementList">
        /// The element list.
        /// </param>
        /// <param name="validList">
        /// The valid list.
        /// </param>
        /// <param name="passIfAnyMemberOf">
        /// The pass if any member of.
        /// </param>
        /// <param name="negate">
        /// The negate.
        /// </param>
        public CondElementValueMemberOf(
            Xml_Information elementInfo,
            IEnumerable<ValueElement> elementList,
            List<ValueType> validList,
            bool passIfAnyMemberOf,
            bool negate = false)
        {
            // Each typed constructor leaves exactly one valid list non-null; this one keeps the
            // value list. Status and PassDescription test _validStringList for null to pick the
            // list, so setting both would leave the value list unused.
            this._theElementInfo = elementInfo;
            // Null, not an empty list, is what marks this instance as value-list based. It also
            // replaces the empty list from the field initializer.
            this._validStringList = null;
            this._validValueList = validList;

            if (elementList != null)
            {
                // Null entries are dropped so the lambdas in Status and ListResults can call
                // GetValueString without a null check. A null or all-null elementList leaves the
                // list empty, and Status then returns false.
                this._theElementList.AddRange(elementList.Where(e => e != null));
            }

            // With several elements, true means one matching element is enough (Any), and false
            // means every element must match (All).
            this._passIfAnyMemberOf = passIfAnyMemberOf;

            // Negate is applied to each element's membership result inside Any or All, not to the
            // overall result.
            this._negate = negate;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CondElementValueMemberOf"/> class.
        /// </summary>
        /// <param name="elementInfo">
        /// The element info.
        /// </param>
        /// <param name="elementList">
        /// The element list.
        /// </param>
        /// <param name="validList">
        /// The valid list.
        /// </param>
        /// <param name="passIfAnyMemberOf">
        /// The pass if any member of.
        /// </param>
        /// <param name="negate">
        /// The negate.
        /// </param>
        public CondElementValueMemberOf(
            Xml_Information elementInfo,
            IEnumerable<ValueElement> elementList,
            List<string> validList,
            bool passIfAnyMemberOf,
            bool negate = false)
        {
            // This mirrors the constructor above with the lists swapped: only the string list is
            // kept, and the value list is nulled.
            this._theElementInfo = elementInfo;
            this._validStringList = validList;
            this._validValueList = null;

            if (elementList != null)
            {
                // As above, null entries are filtered out, and a null elementList leaves the list
                // empty.
                this._theElementList.AddRange(elementList.Where(e => e != null));
            }

            this._passIfAnyMemberOf = passIfAnyMemberOf;

            this._negate = negate;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CondElementValueMemberOf"/> class.
        /// </summary>
        /// <param name="elementInfo">
        /// The element info.
        /// </param>
        /// <param name="element">
        /// The element.
        /// </param>
        /// <param name="validList">
        /// The valid list.
        /// </param>
        /// <param name="negate">
        /// The negate.
        /// </param>
        public CondElementValueMemberOf(
            Xml_Information elementInfo,
            ValueElement element,
            List<ValueType> validList,
            bool negate = false)
        {
            // This is the single-element form for a value list. A null element is skipped, leaving
            // the list empty so Status fails.
            this._theElementInfo = elementInfo;
            this._validStringList = null;
            this._validValueList = validList;

            if (element != null)
            {
                this._theElementList.Add(element);
            }

            // For one element Any and All give the same outcome, so this value does not change the
            // result. The message kind depends only on the element count.
            this._passIfAnyMemberOf = false;

            this._negate = negate;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CondElementValueMemberOf"/> class.
        /// </summary>
        /// <param name="elementInfo">
        /// The element info.
        /// </param>
        /// <param name="element">
        /// The element.
        /// </param>
        /// <param name="validList">
        /// The valid list.
        /// </param>
        /// <param name="negate">
        /// The negate.
        /// </param>
        public CondElementValueMemberOf(
            Xml_Information elementInfo,
            ValueElement element,
            List<string> validList,
            bool negate = false)
        {
            this._theElementInfo = elementInfo;
            this._validStringList = validList;
            this._validValueList = null;

            if (element != null)
            {
                // A null element is not added, so an absent element ends in a failing Status.
                this._theElementList.Add(element);
            }

            // This is fixed to All for the same reason as the value-list form. With a single
            // element the choice cannot change the result.
            this._passIfAnyMemberOf = false;

            this._negate = negate;
        }

        /// <remarks/>
        public CondElementValueMemberOf()
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the cond message.
        /// </summary>
        private ConditionalMessage CondMessage
        {
            get
            {
                // The message kind follows the element count. More than one element gives
                // SpecialMemberOf (any) or SpecialAllMemberOf (all). Zero or one element always
                // gives MemberOf, whatever _passIfAnyMemberOf holds.
                eCondType type = this._theElementList.Count > 1
                                     ? this._passIfAnyMemberOf ? eCondType.Any : eCondType.All
                                     : eCondType.Single;

                // Negate is passed to the message as well as used in Status, so both carry the
                // same flag.
                return new ConditionalMessage(type, this._negate);
            }
        }

        /// <summary>
        /// Gets the pass description.
        /// </summary>
        public string PassDescription
        {
            // This fills the MemberOf template, with {0} as the bracketed element name and {1} as
            // the CSV of the allowed strings or values.
            get
            {
                // get here once value is test
                string id = string.Format("<{0}>", this._theElementInfo.FullyQualifiedElementName);

                // get the string list
                string strings = this._validStringList == null
                                     ? string.Empty
                                     : this._validStringList.ToList().GetCsvFromList(true);
                string values = this._validValueList == null
                                    ? string.Empty
                                    : this._validValueList.ToList().GetCsvFromList(true);

                string msg = this.CondMessage.MemberOf;

                // The string list wins whenever it is non-null. Instances from the typed
                // constructors have only one list non-null.
                return this._validStringList != null
                           ? string.Format(msg, id, strings)
                           : string.Format(msg, id, values);
            }
        }

        /// <summary>
        /// Gets the list results.
        /// </summary>
        public List<string> ListResults
        {
            // This reports the values actually found as one CSV line. When the joined text is
            // empty, the not-present statement is used instead of the display-value template.
            get
            {
                // get here once value is test
                string id = string.Format("<{0}>", this._theElementInfo.FullyQualifiedElementName);

                if (this._theElementList == null)
                {
                    return new List<string> { string.Format(ConditionalMessage.StatementNotPresent, id) };
                }

                // get the string list
                string found =
                    this._theElementList.Select(e => e.GetValueString(e.AllowWhiteSpace))
                        .ToList()
                        .GetCsvFromList(true);

                // default message
                string defaultMsg = ConditionalMessage.StatementNotPresent;

                // get the current string
                string currentString = this.CondMessage.StatementDisplayValue;

                // test for local override for statement string
                string msg = found == string.Empty
                                 ? string.Format(defaultMsg, id)
                                 : string.Format(currentString, id, found);

                return new List<string> { msg };
            }
        }

        /// <summary>
        /// Gets the test status.
        /// </summary>
        public bool Status
        {
            // This passes when elements exist and the membership results satisfy the mode. Take
            // values {A, X} with list {A}: Any gives true, All gives false, Any with negate gives
            // true because X is not a member, and All with negate gives false because A is a
            // member. Only Results is read from AssertTest.MemberOf, and its message is left
            // empty.
            get
            {
                // fail if no element is present
                if (this._theElementList.Count == 0)
                {
                    // An empty element list always fails, also when negate is set, so a negated
                    // rule never passes just because nothing is present.
                    return false;
                }

                // test for type of test bases on string of value type lists
                bool pass = this._validStringList != null
                                ? this._passIfAnyMemberOf
                                      ? this._negate == false
                                            ? this._theElementList.Any(
                                                e =>
                                                AssertTest.MemberOf(
                                                    eLevel.L2,
                                                    string.Empty,
                                                    e.GetValueString(e.AllowWhiteSpace),
                                                    this._validStringList.ToArray()).Results == eResult.Ok)
                                            : this._theElementList.Any(
                                                e =>
                                                AssertTest.MemberOf(
                                                    eLevel.L2,
                                                    string.Empty,
                                                    e.GetValueString(e.AllowWhiteSpace),
                                                    this._validStringList.ToArray()).Results != eResult.Ok)
                                      : this._negate == false
                                            ? this._theElementList.All(
                                                e =>
                                                AssertTest.MemberOf(
                                                    eLevel.L2,
                                                    string.Empty,
                                                    e.GetValueString(e.AllowWhiteSpace),
                                                    this._validStringList.ToArray()).Results == eResult.Ok)
                                            : this._theElementList.All(
                                                e =>
                                                AssertTest.MemberOf(
                                                    eLevel.L2,
                                                    string.Empty,
                                                    e.GetValueString(e.AllowWhiteSpace),
                                                    this._validStringList.ToArray()).Results != eResult.Ok)
                                : this._passIfAnyMemberOf
                                      ? this._negate == false
                                            ? this._theElementList.Any(
                                                e =>
                                                AssertTest.MemberOf(
                                                    eLevel.L2,
                                                    string.Empty,
                                                    e.GetValueString(e.AllowWhiteSpace),
                                                    this._validValueList.ToArray()).Results == eResult.Ok)
                                            : this._theElementList.Any(
                                                e =>
                                                AssertTest.MemberOf(
                                                    eLevel.L2,
                                                    string.Empty,
                                                    e.GetValueString(e.AllowWhiteSpace),
                                                    this._validValueList.ToArray()).Results != eResult.Ok)
                                      : this._negate == false
                                            ? this._theElementList.All(
                                                e =>
                                                AssertTest.MemberOf(
                                                    eLevel.L2,
                                                    string.Empty,
                                                    e.GetValueString(e.AllowWhiteSpace),
                                                    this._validValueList.ToArray()).Results == eResult.Ok)
                                            : this._theElementList.All(
                                                e =>
                                                AssertTest.MemberOf(
                                                    eLevel.L2,
                                                    string.Empty,
                                                    e.GetValueString(e.AllowWhiteSpace),
                                                    this._validValueList.ToArray()).Results != eResult.Ok);

                return pass;
            }
        }
        #endregion
    }
}
