/*
 * Decides whether a value's string belongs to a given list of allowed strings, and describes that
 * test as text. The constructor stores one value and the list. Status picks string or decimal
 * comparison from both sides and runs a MemberOf test, which carries the negate flag, on each
 * value. PassDescription and ListResults format the list and the current value through
 * ConditionalMessage message templates.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals
{
    [XmlInclude(typeof(ConditionalMessage))]
    public class CondValueMemberOf : IConditional
    {
        private readonly string _VcName;
        private readonly bool _negate;
        /// <summary>
        /// Chooses Any over All across the values; the only constructor with arguments always sets
        /// it to false.
        /// </summary>
        private readonly bool _passIfAnyMemberOf;
        private readonly List<IHasValueTestable> _theVcList = new List<IHasValueTestable>();
        /// <summary>
        /// The constructor replaces this list with the one it is given, which may be null; the
        /// parameterless constructor keeps this empty list.
        /// </summary>
        private readonly List<string> _validStringList = new List<string>();

        /// <summary>
        /// A null value leaves the value list empty and the title null, so Status returns false.
        /// </summary>
        public CondValueMemberOf(IHasValueTestable vc, List<string> validList, bool negate = false)
        {
            _validStringList = validList;
            if (vc != null)
            {
                _theVcList.Add(vc);
                _VcName = vc.TestTitle;
            }
            _passIfAnyMemberOf = false;
            _negate = negate;
        }


        public CondValueMemberOf()
        {
        }


        private ConditionalMessage CondMessage
        {
            get
            {
                eCondType type = _theVcList.Count > 1 ?
                                                          (_passIfAnyMemberOf ? eCondType.Any : eCondType.All) :
                                                          eCondType.Single;
                return new ConditionalMessage(type, _negate);
            }
        }


        public string PassDescription
        {
            get
            {
                // A null list is rendered as an empty string instead of being joined.
                string vString = (_validStringList == null) ? string.Empty : _validStringList.ToList().GetCsvFromList();
                return string.Format(CondMessage.MemberOf, _VcName, vString);
            }
        }


        public List<string> ListResults
        {
            get
            {
                if (_theVcList == null)
                {
                    return new List<string> { string.Format(ConditionalMessage.StatementNotPresent, _VcName) };
                }
                string csvString = _theVcList.Select(vc => vc.GetValueString()).ToList().GetCsvFromList();

                string statementNotPresent = ConditionalMessage.StatementNotPresent;
                string statementDisplayValue = CondMessage.StatementDisplayValue;
                string resultStr = (csvString == string.Empty) ?
                                             string.Format(statementNotPresent, _VcName) :
                                             string.Format(statementDisplayValue, _VcName, csvString);

                // The result holds one line, because only the value side is reported.
                return new List<string> { resultStr };
            }
        }


        public bool Status
        {
            get
            {
                // A missing value or a null list fails outright, even when negated, unlike
                // CondValueCompare, which returns its negate flag in that case.
                if (_theVcList.Count == 0 || _validStringList == null)
                {
                    return false;
                }

                // Negation is applied inside MemberOf rather than to the result here.
                var memberOfTest = new MemberOf(_validStringList, _negate);
                // Values and members compare as numbers unless either side reads as a string.
                var valueType = new ValueSetCompareInfo(_theVcList.Select(vc => vc.GetValueString()).ToList(), _validStringList, true)
                    .CompareAsStrings ? eValueType.String : eValueType.Decimal;
                // Any or All combines the per-value results; with the constructor's single value,
                // both give the same answer.
                return _passIfAnyMemberOf
                             ? _theVcList.ToList().Any(vc => memberOfTest.ValidValue(string.Empty, vc.GetValueString(), valueType).Results == eResult.Ok)
                             : _theVcList.ToList().All(vc => memberOfTest.ValidValue(string.Empty, vc.GetValueString(), valueType).Results == eResult.Ok);

            }
        }
    }
}
