/*
 * Applies one value test to one or more value containers and reports the outcome as a pass/fail
 * status, a pass-condition description and a display line of the tested values. The constructors
 * build a title from the record number, the zero-padded field number and an optional mnemonic, and
 * collect the containers. Every property reads that shared container list afresh on each call.
 * With no containers stored, Status equals the negation flag.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals
{
    [XmlInclude(typeof(ConditionalMessage))]
    public class CondValueTest : IConditional
    {
        #region Fields

        /// <summary>
        /// Inverts the final status. It is set only by the constructors.
        /// </summary>
        private readonly bool _testNegated;

        protected string _defaultTestTitle;
        /// <summary>
        /// True means one passing container is enough; false means every container must pass.
        /// </summary>
        protected bool _passIfAnyValid;
        protected IValueTest _valueTest;
        protected List<IValueContainer> _vcList = new List<IValueContainer>();

        #endregion Fields

        #region Constructors

        public CondValueTest(IValueTest valueTest, IValueContainer vc, uint recordNumber, uint fieldNumber, string mnem, bool testNegated = false)
        {
            // For record 2, field 5 and mnemonic "NAM" this gives "2.005-NAM"; an empty mnemonic
            // gives "2.005".
            _defaultTestTitle = string.Format("{0}.{1:000}{2}", recordNumber, fieldNumber, mnem == string.Empty ? mnem : string.Format("-{0}", mnem));
            _testNegated = testNegated;
            _passIfAnyValid = false;

            // A null container, or one whose value string is empty, is not stored, so the field is
            // treated as absent.
            if ((vc == null) || (vc.GetValueString(false) == string.Empty))
            {
                _valueTest = valueTest;
            }
            else
            {
                _vcList.Add(vc);
                _valueTest = valueTest;
            }
        }

        public CondValueTest(IValueTest valueTest, IValueContainer vc, IFieldDescriptors valueDesc, bool testNegated = false)
            : this(valueTest, vc, valueDesc.RecordType, valueDesc.FieldNumber, valueDesc.Mnemonic, testNegated)
        {
        }

        public CondValueTest(IValueTest valueTest, IEnumerable<IValueContainer> vcList, uint recordNumber, uint fieldNumber, string mnem, bool passIfAnyValid = false, bool testNegated = false)
        {
            _defaultTestTitle = string.Format("{0}.{1:000}{2}", recordNumber, fieldNumber, mnem == string.Empty ? mnem : string.Format("-{0}", mnem));
            _testNegated = testNegated;
            _passIfAnyValid = passIfAnyValid;

            _valueTest = valueTest;

            if (vcList != null)
            {
                // Null entries are dropped, and a null sequence leaves the list empty.
                _vcList.AddRange(vcList.Where(ls => ls != null));
            }
        }

        public CondValueTest(IValueTest valueTest, IEnumerable<IValueContainer> vcList, IFieldDescriptors valueDesc, bool passIfAnyValid = false, bool testNegated = false)
            : this(valueTest, vcList, valueDesc.RecordType, valueDesc.FieldNumber, valueDesc.Mnemonic, passIfAnyValid, testNegated)
        {
        }

        #endregion Constructors

        #region Properties

        private ConditionalMessage CondMessage
        {
            get
            {
                eCondType condType;

                // Plural any/all wording is used only for more than one container; zero or one
                // container uses singular wording.
                if (_vcList.Count > 1)
                {
                    condType = _passIfAnyValid ? eCondType.ConditionPluralAny : eCondType.ConditionPluralAll;
                }
                else
                {
                    condType = eCondType.ConditionSingular;
                }

                return new ConditionalMessage(condType, _testNegated);
            }
        }

        public string PassDescription
        {
            get
            {
                // Uses the first container's own title and value type when it has value
                // descriptions; otherwise it falls back to the default title.
                var desc = !(_vcList != null && _vcList.ToList().Any() && _vcList[0].ValueDescriptions != null) ?
                _valueTest.PassConditionMessage(_defaultTestTitle) :
                    string.Format(_valueTest.PassConditionMessage(_vcList[0].TestTitle, _vcList[0].ValueDescriptions.ValueConstraints.ValueType));

                // With several containers, a suffix such as "(for all 2.005-NAM)" is added to show
                // the any/all rule.
                return _vcList != null && _vcList.Count > 1 ? string.Format("{0} (for {1} {2})", desc, _passIfAnyValid ? "any" : "all", _defaultTestTitle) : desc;
            }
        }

        public List<string> ListResults
        {
            get
            {
                var vcvals = _vcList != null && _vcList.ToList().Any() ?
                    _vcList.Select(vc => vc.GetValueString(false)).ToList() :
                    new List<string>();

                // Stored values are joined as CSV into the display statement; with no containers,
                // the not-present statement is used instead.
                return new List<string> { _vcList != null && _vcList.ToList().Any() ? string.Format(CondMessage.StatementDisplayValue, _defaultTestTitle, CsvFormat.GetCsvFromList(vcvals, true)) : string.Format(ConditionalMessage.StatementNotPresent, _defaultTestTitle) };
            }
        }

        public bool Status
        {
            get
            {
                bool bRv;

                if (_vcList != null && _vcList.ToList().Any())
                {
                    // Each container is checked against its own value type. Any() stops at the
                    // first pass and All() stops at the first failure.
                    bRv = _passIfAnyValid ?
                        _vcList.ToList().Any(e => _valueTest.ValidValue(_defaultTestTitle, e.GetValueString(false), e.ValueDescriptions.ValueConstraints.ValueType, "value").Results == eResult.Pass) :
                        _vcList.All(e => _valueTest.ValidValue(_defaultTestTitle, e.GetValueString(false), e.ValueDescriptions.ValueConstraints.ValueType, "value").Results == eResult.Pass);
                    // XOR applies the negation: with negation set, all containers passing (true)
                    // reports false, and a failing container (false) reports true.
                    bRv ^= _testNegated;
                }
                else
                {
                    bRv = _testNegated;
                }

                return bRv;
            }
        }

        #endregion Properties
    }
}
