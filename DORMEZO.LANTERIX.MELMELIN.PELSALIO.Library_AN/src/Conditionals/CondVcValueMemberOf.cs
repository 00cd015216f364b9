/*
 * Decides pass or fail for a membership check: the value string of one or more VCs is tested
 * against either a list of allowed strings or a list of allowed ValueType values, with optional
 * negation. The constructors fix all inputs up front; the one-VC forms always use the all-members
 * rule, while the list forms let the caller choose any or all. Status recomputes the verdict
 * through AssertTest.MemberOf each time it is read. PassDescription and ListResults build the
 * matching text from the same fields through CondMessage, whose Any, All or Single kind follows
 * from how many VCs are held.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals
{
    /// <summary>
    /// This conditional class takes a VC and a valid value list and then provides pass/fail feedback based on whether or not
    /// the VC is "member of" the valid value list.
    /// </summary>
    [XmlInclude(typeof(ConditionalMessage))]
    public class CondVcValueMemberOf : IConditional
    {
        /// <summary>
        /// Title of the first VC held, used as the name in every message; it stays null when no VC
        /// is given.
        /// </summary>
        private readonly string _VcName;
        /// <summary>
        /// Null entries are filtered out before they are added, so every element here can be asked
        /// for its value without a null check.
        /// </summary>
        private readonly List<IHasValueDescription> _theVcList = new List<IHasValueDescription>();
        /// <summary>
        /// Each constructor that takes arguments sets exactly one of these two lists and nulls the
        /// other; Status and PassDescription use the string list whenever it is not null.
        /// </summary>
        private readonly List<string> _validStringList = new List<string>();    // used to compare the IHasValue
        private readonly List<ValueType> _validValueList = new List<ValueType>();
        private readonly bool _negate;
        /// <summary>
        /// True means one matching VC is enough and false means every VC must match; the one-VC
        /// constructors always set it to false.
        /// </summary>
        private readonly bool _passIfAnyMemberOf;

        public CondVcValueMemberOf(IEnumerable<IHasValueDescription> vcList, List<ValueType> validList,
                                   bool passIfAnyMemberOf, bool negate = false)
        {
            _validStringList = null;
            _validValueList = validList;
            if (vcList != null)
            {
                // Example: a list of three entries with one null keeps two VCs, and the name comes
                // from the first of those two.
                _theVcList.AddRange(vcList.Where(e => e != null));
                _VcName = (_theVcList.Count > 0) ? _theVcList[0].TestTitle : null;
            }
            _passIfAnyMemberOf = passIfAnyMemberOf;
            _negate = negate;
        }

        public CondVcValueMemberOf(IEnumerable<IHasValueDescription> vcList, List<string> validList,
                                   bool passIfAnyMemberOf, bool negate = false)
        {
            _validStringList = validList;
            _validValueList = null;
            if (vcList != null)
            {
                _theVcList.AddRange(vcList.Where(e => e != null));
                _VcName = (_theVcList.Count > 0) ? _theVcList[0].TestTitle : null;
            }
            _passIfAnyMemberOf = passIfAnyMemberOf;
            _negate = negate;
        }

        public CondVcValueMemberOf(IHasValueDescription vc, List<ValueType> validList, bool negate = false)
        {
            _validStringList = null;
            _validValueList = validList;
            if (vc != null)
            {
                _theVcList.Add(vc);
                _VcName = vc.TestTitle;
            }
            // A single VC has no any-or-all choice, so the all branch of Status is used; over one
            // element it gives the same verdict as the any branch would.
            _passIfAnyMemberOf = false;
            _negate = negate;
        }

        public CondVcValueMemberOf(IHasValueDescription vc, List<string> validList, bool negate = false)
        {
            _validStringList = validList;
            _validValueList = null;
            if (vc != null)
            {
                _theVcList.Add(vc);
                _VcName = vc.TestTitle;
            }
            _passIfAnyMemberOf = false;
            _negate = negate;
        }

        /// <summary>
        /// Leaves the VC list empty, so Status reads false and the name stays null.
        /// </summary>
        public CondVcValueMemberOf()
        {
        }

        // What type is the check looking for?
        private ConditionalMessage CondMessage
        {
            get
            {
                // Two or more VCs give Any or All according to the flag; one or zero VCs give
                // Single. For example, three VCs with the flag set give Any.
                eCondType condType = (_theVcList.Count > 1)
                                        ? (_passIfAnyMemberOf) ? eCondType.Any : eCondType.All
                                        : eCondType.Single;

                return new ConditionalMessage(condType, _negate);
            }
        }

        public string PassDescription
        {
            get
            {
                string strValidList = (_validStringList == null) ? string.Empty
                                      : CsvFormat.GetCsvFromList(_validStringList.ToList(), true);
                string valValidList = (_validValueList == null) ? string.Empty
                                      : CsvFormat.GetCsvFromList(_validValueList.ToList(), true);

                // The MemberOf format receives the VC name as its first argument and the
                // comma-separated valid list as its second.
                string memberOfFormat = CondMessage.MemberOf;
                return (_validStringList != null)
                           ? string.Format(memberOfFormat, _VcName, strValidList)
                           : string.Format(memberOfFormat, _VcName, valValidList);
            }
        }

        public List<string> ListResults
        {
            get
            {
                if (_theVcList == null)
                {
                    return new List<string>
                               {
                                   string.Format(Library.ConditionalMessage.StatementNotPresent, _VcName)
                               };
                }

                // Each VC's value string is joined into one comma-separated list; when the joined
                // text is empty, the not-present message is shown instead of the values.
                string valList = CsvFormat.GetCsvFromList(_theVcList.Select(vc => vc.GetValueString()).ToList(), true);
                string notPresentFormat = Library.ConditionalMessage.StatementNotPresent;
                string displayValueFormat = CondMessage.StatementDisplayValue;
                string conditionalStatement = (valList == string.Empty)
                                                  ? string.Format(notPresentFormat, _VcName)
                                                  : string.Format(displayValueFormat, _VcName, valList);

                return new List<string> { conditionalStatement };
            }
        }

        public bool Status
        {
            get
            {
                // Holding no VCs means fail, even when negation is on.
                if (_theVcList.Count == 0) return false;
                bool results;
                // compare to string list

                if (_validStringList != null)
                {
                    // any
                    if (_passIfAnyMemberOf)
                    {
                        // With negation, the any rule passes when at least one VC is outside the
                        // list. Example: values A and B against the valid list {A} give true here,
                        // and also true without negation.
                        results = (_negate)
                            ? _theVcList.ToList().Any(vc => AssertTest.MemberOf(eLevel.L1, string.Empty, vc.GetValueString(), _validStringList.ToArray()).Results != eResult.Ok)
                            : _theVcList.ToList().Any(vc => AssertTest.MemberOf(eLevel.L1, string.Empty, vc.GetValueString(), _validStringList.ToArray()).Results == eResult.Ok);
                    }
                    else // all
                    {
                        // With negation, the all rule passes only when no VC is in the list. For
                        // values A and B against {A}, both the plain and the negated forms give
                        // false.
                        results = (_negate)
                                       ? _theVcList.ToList().All(
                                             vc => AssertTest.MemberOf(eLevel.L1, string.Empty, vc.GetValueString(), _validStringList.ToArray()).Results != eResult.Ok)
                                       : _theVcList.ToList().All(
                                             vc => AssertTest.MemberOf(eLevel.L1, string.Empty, vc.GetValueString(), _validStringList.ToArray()).Results == eResult.Ok);
                    }
                }
                // compare to value list
                else
                {
                    // any
                    if (_passIfAnyMemberOf)
                    {
                        // Uses the same any, all and negation logic as the string branch, but
                        // checks each VC's value string against the ValueType list.
                        results = (_negate)
                                       ? _theVcList.ToList().Any(vc => AssertTest.MemberOf(eLevel.L1, string.Empty, vc.GetValueString(), _validValueList.ToArray()).Results != eResult.Ok)
                                       : _theVcList.ToList().Any(vc => AssertTest.MemberOf(eLevel.L1, string.Empty, vc.GetValueString(), _validValueList.ToArray()).Results == eResult.Ok);
                    }
                    else // all
                    {
                        results = (_negate)
                                       ? _theVcList.ToList().All(
                                             vc => AssertTest.MemberOf(eLevel.L1, string.Empty, vc.GetValueString(), _validValueList.ToArray()).Results != eResult.Ok)
                                       : _theVcList.ToList().All(
                                             vc => AssertTest.MemberOf(eLevel.L1, string.Empty, vc.GetValueString(), _validValueList.ToArray()).Results == eResult.Ok);
                    }
                }
                return results;
            }
        }
    }
}
