using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem
    {
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;

    using Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using Library;
    using Library.Enumerations;
    using Library.Interfaces;
    using Library.StringFormats;

    using Library_AN.Tables;
    using Library_AN.XElements;

    using Tests.Niem;


    /// <summary>
    /// The message type is declared for XmlSerializer because message objects are built from this
    /// class.
    /// </summary>
    [XmlInclude(typeof(ConditionalMessage))]
    public class CondElementValueMemberOfTables : IConditional
        {
        #region Fields

        private readonly bool _negate;

        private readonly bool _passIfAnyMemberOf;

        private readonly List<ValueElement> _theElementList = new List<ValueElement>();

        private readonly Xml_Information _theElementInfo;

        private readonly List<Table<string>> _validStringTables = new List<Table<string>>();

        private readonly List<Table<ValueType>> _validValueTables = new List<Table<ValueType>>();

        #endregion



        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CondElementValueMemberOfTables"/> class.
        /// </summary>
        /// <param name="elementInfo">
        /// The element info.
        /// </param>
        /// <param name="elementList">
        /// The element List.
        /// </param>
        /// <param name="tables">
        /// The ind tables.
        /// </param>
        /// <param name="passIfAnyMemberOf">
        /// The pass If Any.
        /// </param>
        /// <param name="negate">
        /// The negate.
        /// </param>
        public CondElementValueMemberOfTables(Xml_Information elementInfo, IEnumerable<ValueElement> elementList, List<Table<ValueType>> tables, bool passIfAnyMemberOf, bool negate = false)
            {
            _theElementInfo = elementInfo;
            _validStringTables = null;
            _validValueTables = tables;
            if (elementList != null)
                {
                // Null entries are dropped so the membership tests never see a null element; a
                // null list leaves the condition empty, and Status then fails.
                this._theElementList.AddRange(elementList.Where(e => e != null));
                }

            _passIfAnyMemberOf = passIfAnyMemberOf;
            _negate = negate;
            }

        /// <summary>
        /// Initializes a new instance of the <see cref="CondElementValueMemberOfTables"/> class.
        /// </summary>
        /// <param name="elementInfo">
        /// The element info.
        /// </param>
        /// <param name="elementList">
        /// The element List.
        /// </param>
        /// <param name="tables">
        /// The ind tables.
        /// </param>
        /// <param name="passIfAnyMemberOf">
        /// The pass If Any.
        /// </param>
        /// <param name="negate">
        /// The negate.
        /// </param>
        public CondElementValueMemberOfTables(Xml_Information elementInfo, IEnumerable<ValueElement> elementList, List<Table<string>> tables, bool passIfAnyMemberOf, bool negate = false)
            {
            _theElementInfo = elementInfo;
            _validStringTables = tables;
            _validValueTables = null;
            if (elementList != null)
                {
                this._theElementList.AddRange(elementList.Where(e => e != null));
                }

            _passIfAnyMemberOf = passIfAnyMemberOf;
            _negate = negate;
            }

        /// <summary>
        /// Initializes a new instance of the <see cref="CondElementValueMemberOfTables"/> class.
        /// </summary>
        /// <param name="elementInfo">
        /// The element info.
        /// </param>
        /// <param name="element">
        /// The element.
        /// </param>
        /// <param name="tables">
        /// The ind tables.
        /// </param>
        /// <param name="negate">
        /// The negate.
        /// </param>
        public CondElementValueMemberOfTables(Xml_Information elementInfo, ValueElement element, List<Table<ValueType>> tables, bool negate = false)
            {
            _theElementInfo = elementInfo;
            _validStringTables = null;
            _validValueTables = tables;
            if (element != null)
                {
                // A null single element leaves the list empty, and Status then fails.
                this._theElementList.Add(element);
                }

            // With one element any and all give the same result, so the flag is fixed at false.
            _passIfAnyMemberOf = false;
            _negate = negate;
            }

        /// <summary>
        /// Initializes a new instance of the <see cref="CondElementValueMemberOfTables"/> class.
        /// </summary>
        /// <param name="elementInfo">
        /// The element info.
        /// </param>
        /// <param name="element">
        /// The element.
        /// </param>
        /// <param name="tables">
        /// The ind tables.
        /// </param>
        /// <param name="negate">
        /// The negate.
        /// </param>
        public CondElementValueMemberOfTables(Xml_Information elementInfo, ValueElement element, List<Table<string>> tables, bool negate = false)
            {
            _theElementInfo = elementInfo;
            _validStringTables = tables;
            _validValueTables = null;
            if (element != null)
                {
                this._theElementList.Add(element);
                }

            // With one element any and all give the same result, so the flag is fixed at false.
            _passIfAnyMemberOf = false;
            _negate = negate;
            }

        /// <summary>
        /// Initializes a new instance of the <see cref="CondElementValueMemberOfTables"/> class.
        /// </summary>
        public CondElementValueMemberOfTables()
            {
            }

        #endregion



        #region Public Properties

        /// <summary>
        /// Gets the cond message.
        /// </summary>
        private ConditionalMessage CondMessage
            {
            get
                {
                // A single element, or none, always reports the one-member form, even when
                // any-mode was requested.
                var   et=eCondType.Single;
                // With more than one element, the any or all form follows the flag given to the
                // list constructors.
                if (_theElementList.Count > 1)
                    {
                    et = this._passIfAnyMemberOf ? eCondType.Any : eCondType.All;
                    }

                return new ConditionalMessage(et, _negate);
                }
            }

        /// <summary>
        /// Gets build pass description.
        /// </summary>
        public string PassDescription
            {
            get
                {
                var elementListName = string.Format("<{0}>", this._theElementInfo.FullyQualifiedElementName);
                // Only one of these two names is ever used; the null check picks the same table
                // list that Status tests.
                var strTables = (this._validStringTables == null) ? string.Empty : CsvFormat.GetCsvFromList(this._validStringTables.Select(t => t.GetTableName()).ToList(), true);
                var intTables = (this._validValueTables == null) ? string.Empty : CsvFormat.GetCsvFromList(this._validValueTables.Select(t => t.GetTableName()).ToList(), true);
                var message = this.CondMessage.MemberOf;
                // The message template takes the element name as {0} and the comma-separated table
                // names as {1}.
                return (this._validStringTables != null)
                    ? string.Format(message, elementListName, strTables)
                    : string.Format(message, elementListName, intTables);
                }
            }

        /// <summary>
        /// Gets list results.
        /// </summary>
        public List<string> ListResults
            {
            get
                {
                var elementListName = string.Format("<{0}>", this._theElementInfo.FullyQualifiedElementName);
                // The list is created at construction and never reassigned, so this check does not
                // catch an empty condition; that case is handled by the empty-string test below.
                if (_theElementList == null)
                    {
                    return new List<string>
                               {
                                   string.Format(ConditionalMessage.StatementNotPresent, elementListName)
                               };
                    }

                // Each value is rendered with that element's own whitespace setting, so the text
                // shown matches what is checked against the tables.
                var elementValues = CsvFormat.GetCsvFromList(this._theElementList.Select(e => e.GetValueString(e.AllowWhiteSpace)).ToList(), true);
                var notPresent = ConditionalMessage.StatementNotPresent;
                var displayMsg = this.CondMessage.StatementDisplayValue;

                // When there are no elements the joined text is empty and a not-present statement
                // is reported instead of an empty value list.
                var results = elementValues == string.Empty
                    ? string.Format(notPresent, elementListName)
                    : string.Format(displayMsg, elementListName, elementValues);

                return new List<string>
                           {
                               results
                           };
                }
            }

        /// <summary>
        /// Gets status.
        /// </summary>
        public bool Status
            {
            get
                {
                // With no elements the condition always fails, whatever the negate flag; without
                // this check All over an empty list would return true.
                if (this._theElementList.Count == 0)
                    {
                    return false;
                    }

                bool status;
                // Exactly one table list is non-null after any of the four element constructors;
                // the string tables take precedence when set, and otherwise the value tables are
                // used, so a parameterless instance reaches the value branch with a null table
                // list.
                if (_validStringTables != null)
                    {
                    if (_passIfAnyMemberOf)
                        {
                        // Negation is applied per element: an element counts when no table passes
                        // it. With two tables A and B and a value found only in A, the element
                        // does not count, because it is a member of A.
                        if (_negate)
                            {
                            status = this._theElementList.ToList()
                                .Any(e => this._validStringTables.ToList()
                                    .All(t => ValueElementTests.TestValueInTable(e, string.Empty, t).Results != eResult.Ok));
                            }
                        else
                            {
                            status = this._theElementList.ToList()
                                .Any(e => this._validStringTables.ToList()
                                    .Any(t => ValueElementTests.TestValueInTable(e, string.Empty, t).Results == eResult.Ok));
                            }
                        }
                    else
                        {
                        // No table may pass any element. A value present in any one table makes
                        // this false.
                        if (_negate)
                            {
                            status = this._theElementList.ToList()
                                .All(e => this._validStringTables.ToList()
                                    .All(t => ValueElementTests.TestValueInTable(e, string.Empty, t).Results != eResult.Ok));
                            }
                        else
                            {
                            // Every element must pass at least one table. With values "1" and "9"
                            // and a single table holding only "1", this is false.
                            status = this._theElementList.ToList()
                                .All(e => this._validStringTables.ToList()
                                    .Any(t => ValueElementTests.TestValueInTable(e, string.Empty, t).Results == eResult.Ok));
                            }
                        }
                    }
                else if (_passIfAnyMemberOf)
                    {
                    if (_negate)
                        {
                        // Same per-element negation as the string branch: true when any element is
                        // missing from every one of the value tables.
                        status = this._theElementList.ToList()
                           .Any(e => this._validValueTables.ToList()
                               .All(t => ValueElementTests.TestValueInTable(e, string.Empty, t).Results != eResult.Ok));
                        }
                    else
                        {
                        status = this._theElementList.ToList()
                       .Any(e => this._validValueTables.ToList()
                       .Any(t => ValueElementTests.TestValueInTable(e, string.Empty, t).Results == eResult.Ok));
                        }
                    }
                else
                    {
                    if (_negate)
                        {
                        // Every element must be absent from every value table.
                        status = this._theElementList.ToList()
                               .All(e => this._validValueTables.ToList()
                                   .All(t => ValueElementTests.TestValueInTable(e, string.Empty, t).Results != eResult.Ok));
                        }
                    else
                        {
                        // Every element must pass at least one value table; one element found in
                        // no table fails the whole condition.
                        status = this._theElementList.ToList()
                        .All(e => this._validValueTables.ToList()
                        .Any(t => ValueElementTests.TestValueInTable(e, string.Empty, t).Results == eResult.Ok));
                        }
                    }

                return status;
                }
            }

        #endregion
        }
    }
