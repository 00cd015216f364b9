/*
 * Applies an IValueTest to one or more value holders and reports a status, a pass description and
 * a results line. Holders with an empty value string or null entries are not stored, and an empty
 * list means the value is absent. With several holders, _passIfAnyValid chooses any-or-all, and
 * _testNegated then inverts the outcome. Output is labelled with a title built from record, field
 * and mnemonic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using RC = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eCondType;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals
{
    [System.Xml.Serialization.XmlInclude(typeof(ConditionalMessage))]
    public class CondValueTest : IConditional
    {
        
        private readonly bool _testNegated;
        protected string _defaultTestTitle;
        /// <summary>
        /// Empty means absent, which Status treats as a pass only for a negated test.
        /// </summary>
        protected List<IHasValueDescription> _vcList = new List<IHasValueDescription>();
        protected bool _passIfAnyValid;
        protected IValueTest _valueTest;

        public CondValueTest(IValueTest valueTest, IHasValueDescription vc, uint recordNumber, uint fieldNumber, string mnem, bool testNegated = false)
        {
            // Record 10, field 5, mnemonic "ABC" gives "10.005-ABC"; an empty mnemonic gives
            // "10.005" with no dash.
            _defaultTestTitle = String.Format("{0}.{1:000}{2}", recordNumber, fieldNumber,
                mnem == String.Empty ? mnem : String.Format("-{0}", mnem));
            _testNegated = testNegated;
            _passIfAnyValid = false;
            
            // An empty value string counts as absent, so the holder is not stored.
            if (vc == null || vc.GetValueString() == String.Empty) { _valueTest = valueTest; }
            else
            {
                _vcList.Add(vc);
                _valueTest = valueTest;
            }
        }

        public CondValueTest(IValueTest valueTest, IHasValueDescription vc, IFieldDescriptors valueDesc, bool testNegated = false)
            : this(valueTest, vc, valueDesc.RecordType, valueDesc.FieldNumber, valueDesc.Mnemonic, testNegated)
        { }

        public CondValueTest(IValueTest valueTest, IEnumerable<IHasValueDescription> vcList, uint recordNumber, uint fieldNumber, string mnem,
           bool passIfAnyValid = false, bool testNegated = false)
        {
            _defaultTestTitle = String.Format("{0}.{1:000}{2}", recordNumber, fieldNumber,
                mnem == String.Empty ? mnem : String.Format("-{0}", mnem));
            _testNegated = testNegated;
            _passIfAnyValid = passIfAnyValid;
            _valueTest = valueTest;
            if (vcList != null)
                _vcList.AddRange(vcList.Where(ls => ls != null));
        }

        
        
        public CondValueTest(IValueTest valueTest, IEnumerable<IHasValueDescription> vcList, IFieldDescriptors valueDesc,
            bool passIfAnyValid = false, bool testNegated = false)
            : this(valueTest, vcList, valueDesc.RecordType, valueDesc.FieldNumber, valueDesc.Mnemonic, passIfAnyValid, testNegated)
        { }

        

        private ConditionalMessage CondMessage
        {
            get
            {
                // Zero or one value counts as Single; with two or more, Any or All follows
                // _passIfAnyValid.
                RC cType = (_vcList.Count <= 1 ? RC.Single
                    : _passIfAnyValid ?
                    RC.Any : RC.All);
                return new ConditionalMessage(cType, _testNegated);
            }
        }

        public string PassDescription
        {
            get
            {
                // Uses the first holder's title and value type when it has descriptions, otherwise
                // the default title; that message then goes through String.Format with no
                // arguments.
                string retVal = (_vcList == null || !_vcList.ToList().Any() || _vcList[0].ValueDescriptions == null) ?
                    _valueTest.PassConditionMessage(_defaultTestTitle)
                    : String.Format(_valueTest.PassConditionMessage(_vcList[0].TestTitle,
                        _vcList[0].ValueDescriptions.ValueConstraints.ValueType));
                // With several values a suffix names the mode, for example "(for all 10.005-ABC)".
                return _vcList == null || _vcList.Count <= 1 ?
                    retVal
                    : String.Format("{0} (for {1} {2})", retVal, _passIfAnyValid ? "any" : "all", _defaultTestTitle);
            }
        }

        public List<string> ListResults
        {
            get
            {

                List<string> vList = (_vcList != null && _vcList.ToList().Any()) ? _vcList.Select(vc => vc.GetValueString()).ToList() : new List<string>();
                // The list always has one line: the not-present statement when nothing is held,
                // otherwise the display statement with the title and values joined as CSV.
                return new List<string>()
                       {   _vcList == null || ! _vcList.ToList().Any() ? String.Format(ConditionalMessage.StatementNotPresent, _defaultTestTitle)
                           : String.Format(CondMessage.StatementDisplayValue, _defaultTestTitle, Library.StringFormats.CsvFormat.GetCsvFromList(vList))

                       };
            }
        }

        public bool Status
        {
            get
            {
                // With no values the result is the negation flag alone: a plain test fails and a
                // negated one passes.
                if (_vcList == null || !_vcList.ToList().Any()) { return _testNegated; }

                // Each value is checked against the type from its own descriptions and counts only
                // when the result is Ok.
                bool retVal = _passIfAnyValid ?
                    _vcList.ToList()
                        .Any(e => _valueTest.ValidValue(_defaultTestTitle, e.GetValueString(), e.ValueDescriptions.ValueConstraints.ValueType, "value").Results == Library.Enumerations.eResult.Ok)
                    : //pass if all are valid;
                    _vcList.ToList()
                        .All(e => _valueTest.ValidValue(_defaultTestTitle, e.GetValueString(), e.ValueDescriptions.ValueConstraints.ValueType, "value").Results == Library.Enumerations.eResult.Ok);

                // In All mode with one of two values failing, retVal is false, so a negated test
                // returns true.
                return retVal ^ _testNegated;


            }
        }

    }
}
