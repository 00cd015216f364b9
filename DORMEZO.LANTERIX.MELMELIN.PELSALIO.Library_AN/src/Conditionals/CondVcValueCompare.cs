namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;

    using _ct = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eCondType;
    using _lt = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel;
    using _rt = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult;

    /// <summary>
    /// This is a conditional object component that ultimately can be responsible for one of three possible outcomes:  Pass, Fail, or Skip.
    /// The conditional test in question is performed between the value of one or more VCs and the value of another VC.     
    /// </summary>
    [XmlInclude(typeof(ConditionalMessage))]
    public class CondVcValueCompare : IConditional
    {
        // 0: equal, 1: firstVc{i} greater than secondVc, -1: firstVc{i} less than secondVc    
        private readonly int _compareType;

        // Value type of comparison to be performed is either type uint (false) or double (true)
        private readonly bool _doubleType;

        // bool result is inclusive if true, exclusive if false
        private readonly bool _equalToPasses;

        // variable name is stored for messaging purposes
        private readonly string _firstName;

        // bool indicates whether to get the opposite of the status result
        private readonly bool _negate;

        // if only multiple firstVc values exist, this determines pass precedence:
        // either all or any of the firstVc values much comply to the passes rules
        private readonly bool _passIfAnyValid;

        // secondVc value is stored for messaging purposes
        private readonly string _secondName;

        // this is the second variable be compared to the first
        private readonly IHasValueDescription _secondVc;

        /// <summary>
        ///  this contains one or more VCs that will have their value compared to another VC
        /// </summary>
        private readonly List<IHasValueDescription> _theFirstVcs = new List<IHasValueDescription>();

        #region Constructors

        public CondVcValueCompare(IEnumerable<IHasValueDescription> firstVcs, IHasValueDescription secondVc,
            int compareType, bool passIfAnyValid, bool equalToPasses = true, bool doubleType = false,
            bool negate = false)
        {
            if (firstVcs != null)
            {
                _theFirstVcs.AddRange(firstVcs.Where(e => e != null));
                // The display name comes from the first non-null VC. It is empty when every
                // supplied VC was null.
                _firstName = _theFirstVcs.ToList().Any() ? _theFirstVcs[0].TestTitle : string.Empty;
            }
            _compareType = compareType;
            _equalToPasses = equalToPasses;
            _secondVc = secondVc;
            // secondVc is read without a null check in this overload, so callers must pass one
            // here.
            _secondName = secondVc.TestTitle;
            _negate = negate;
            _passIfAnyValid = passIfAnyValid;
            _doubleType = doubleType;
        }

        public CondVcValueCompare(IEnumerable<IHasValueDescription> firstVcs, Values.ValueDescriptions.ValueDescriptions firstVdesc, 
            IHasValueDescription secondVc, Values.ValueDescriptions.ValueDescriptions secondVdesc,
            int compareType, bool passIfAnyValid, bool equalToPasses = true, bool doubleType = false,
            bool negate = false)
        {
            if (firstVcs != null)
            {
                // Null entries are dropped, so the Any/All tests only see real VCs. If all entries
                // are null, Status takes the missing-value path.
                _theFirstVcs.AddRange(firstVcs.Where(e=>e!=null));
            }
            // Names come from the value descriptions rather than the VCs, so a title exists even
            // when no VC does.
            _firstName = firstVdesc.TestTitle();
            _compareType = compareType;
            _equalToPasses = equalToPasses;
            _secondVc = secondVc;
            _secondName = secondVdesc.TestTitle();
            _negate = negate;
            _passIfAnyValid = passIfAnyValid;
            _doubleType = doubleType;
        }

        public CondVcValueCompare(IHasValueDescription firstVc, IHasValueDescription secondVc,
            int compareType, bool equalToPasses = true, bool doubleType = false, bool negate = false)
        {
            if (firstVc != null)
            {
                _theFirstVcs.Add(firstVc);
                _firstName = firstVc.TestTitle;
            }
            _compareType = compareType;
            _equalToPasses = equalToPasses;
            // When secondVc is null, _secondName stays null and Status returns _negate.
            if (secondVc != null)
            {
                _secondVc = secondVc;
                _secondName = secondVc.TestTitle;
            }
            _negate = negate;
            // With a single first VC, any and all give the same outcome, so the flag is fixed to
            // all.
            _passIfAnyValid = false;
            _doubleType = doubleType;
        }

        public CondVcValueCompare(IHasValueDescription firstVc, Values.ValueDescriptions.ValueDescriptions firstVdesc, IHasValueDescription secondVc, 
            Values.ValueDescriptions.ValueDescriptions secondVdesc, int compareType, bool equalToPasses = true,
            bool doubleType = false, bool negate = false)
        {
            if (firstVc != null)
            {
                _theFirstVcs.Add(firstVc);
            }
            _firstName = firstVdesc.TestTitle();
            _compareType = compareType;
            _equalToPasses = equalToPasses;
            _secondVc = secondVc;
            _secondName = secondVdesc.TestTitle();
            _negate = negate;
            _passIfAnyValid = false;
            _doubleType = doubleType;
        }

        /// <summary>
        /// Parameterless constructor kept for XML serialization; every field keeps its default
        /// (compareType 0, all flags false).
        /// </summary>
        public CondVcValueCompare(){}

        #endregion

        #region Non-Public Methods and Properties

        private ConditionalMessage CondMessage
        {
            get
            {
                _ct cond;
                // The any/all wording is only used when more than one first value exists; one
                // value gets NONE.
                if (_theFirstVcs.Count > 1)
                {
                    cond = _passIfAnyValid ? _ct.Any : _ct.All;
                }
                else
                {
                    cond = _ct.Single;
                }
                return new ConditionalMessage(cond, _negate);
            }
        }

        #endregion

        #region IConditional Implementations

        public string PassDescription
        {
            get
            {
                var negation = string.Empty;
                // compareType maps by sign, as in Status: positive reads greater than, zero equal
                // to, negative less than.
                negation = _compareType > 0 ? "greater than"
                    : (_compareType == 0 ? "equal to" : "less than");
                // The inclusive phrase is only added to ordered comparisons, since "equal to or
                // equal to" would be redundant. For example, compareType 1 with equalToPasses and
                // negate reads "not greater than or equal to".
                if (_equalToPasses && _compareType != 0)
                {
                    negation += " or equal to";
                }
                if (_negate)
                {
                    negation = "not " + negation;
                }
                return string.Format("{0} value is {1} {2} value", _firstName, negation, _secondName);
            }
        }

        public List<string> ListResults
        {
            get
            {
                var firstVal = CsvFormat.GetCsvFromList(_theFirstVcs.Select(e => e.GetValueString()).ToList(), true);
                // An empty joined CSV of first values is reported as not present rather than as an
                // empty value.
                var result1 = firstVal == string.Empty
                    ? string.Format(ConditionalMessage.StatementNotPresent, _firstName)
                    : string.Format(CondMessage.StatementDisplayValue, _firstName, firstVal);
                string result2;
                
                // A missing second VC and a second VC with an empty value string produce different
                // messages.
                if (_secondVc == null)
                {
                    result2 = string.Format(ConditionalMessage.StatementNotPresent, _secondName);
                }
                else
                {
                    var secondString = _secondVc.GetValueString();
                    result2 = secondString == string.Empty
                        ? string.Format(CondMessage.StatementNoValue, _secondName)
                        : string.Format(CondMessage.StatementDisplayValue, _secondName, secondString);
                }
                return new List<string> { result1, result2 };
            }
        }

        public bool Status
        {
            get
            {
                if (_theFirstVcs.Count == 0 || _secondVc == null)
                {
                    // With no first values or no second VC there is nothing to compare, so the
                    // result is just the negate flag: a negated rule passes and a plain rule
                    // fails.
                    return _negate;
                }
                var result = false;
                double doubleVal = 0d;
                uint uintVal = 0u;

                // The second value is parsed as double or uint depending on _doubleType. If
                // parsing fails, result stays false whatever _negate is, unlike the missing-value
                // case above.
                var canParse = _doubleType ? _secondVc.GetValueDouble(out doubleVal) : _secondVc.GetValueUint(out uintVal);
                // The parsed value is boxed as a ValueType so the same GreaterThan and LessThan
                // calls serve both numeric types.
                System.ValueType theVal = _doubleType ? doubleVal : uintVal;
                if (canParse)
                {
                        
                    // The equality step compares the value strings of both VCs, not the parsed
                    // number. It runs only for inclusive rules, so an exclusive rule never passes
                    // on equal values.
                    if (_equalToPasses)
                    {
                        // Negation is applied to each element inside Any or All, not to the
                        // combined outcome. With any plus negate, this step holds if at least one
                        // first value fails the equality test. With all plus negate, every first
                        // value must fail it.
                        result = _passIfAnyValid
                            ? !_negate
                                ? _theFirstVcs.ToList().Any( e=> AssertTest.Equal(_lt.L2, string.Empty, e.GetValueString(),
                                    _secondVc.GetValueString()).Results == _rt.Ok)
                                : _theFirstVcs.ToList().Any(e => !(AssertTest.Equal(_lt.L2, string.Empty, e.GetValueString(),
                                    _secondVc.GetValueString()).Results == _rt.Ok))
                            : !_negate
                                ? _theFirstVcs.ToList().All(e => AssertTest.Equal(_lt.L2, string.Empty, e.GetValueString(),
                                    _secondVc.GetValueString()).Results == _rt.Ok)
                                : _theFirstVcs.ToList().All(e => !(AssertTest.Equal(_lt.L2, string.Empty, e.GetValueString(),
                                    _secondVc.GetValueString()).Results == _rt.Ok));
                    }
                    // The ordered test runs only when the equality step gave false, so an
                    // inclusive rule that matched on equality never reaches it. Negated, both tests
                    // must hold, so it runs only if the negated equality step passed or did not
                    // run. A compareType of 0 stops after the equality step.
                    if ((_negate ? result || !_equalToPasses : !result) && _compareType != 0)
                    {
                        // Any positive compareType means greater than, and any negative one means
                        // less than, so the magnitude is ignored.
                        if (_compareType > 0)
                        {
                            result = _passIfAnyValid
                                ? !_negate
                                    ? _theFirstVcs.ToList().Any(e => AssertTest.GreaterThan(_lt.L2, string.Empty,
                                        e.GetValueString(), theVal).Results == _rt.Ok)
                                    : _theFirstVcs.ToList().Any(e => !(AssertTest.GreaterThan(_lt.L2, string.Empty,
                                        e.GetValueString(), theVal).Results == _rt.Ok))
                                : !_negate
                                    ? _theFirstVcs.ToList().All(e => AssertTest.GreaterThan(_lt.L2, string.Empty,
                                        e.GetValueString(), theVal).Results == _rt.Ok)
                                    : _theFirstVcs.ToList().All(e => !(AssertTest.GreaterThan(_lt.L2, string.Empty,
                                        e.GetValueString(), theVal).Results == _rt.Ok));
                        }
                        else
                        {
                            result = _passIfAnyValid
                                ? !_negate
                                    ? _theFirstVcs.ToList().Any(e => AssertTest.LessThan(_lt.L2, string.Empty,
                                        e.GetValueString(), theVal).Results == _rt.Ok)
                                    : _theFirstVcs.ToList().Any(e => !(AssertTest.LessThan(_lt.L2, string.Empty,
                                        e.GetValueString(), theVal).Results == _rt.Ok))
                                : !_negate
                                    ? _theFirstVcs.ToList().All(e => AssertTest.LessThan(_lt.L2, string.Empty,
                                        e.GetValueString(), theVal).Results == _rt.Ok)
                                    : _theFirstVcs.ToList().All(e => !(AssertTest.LessThan(_lt.L2, string.Empty,
                                        e.GetValueString(), theVal).Results == _rt.Ok));
                        }
                        
                    }
                }
                return result;
            }
        }

        #endregion
    }
}
