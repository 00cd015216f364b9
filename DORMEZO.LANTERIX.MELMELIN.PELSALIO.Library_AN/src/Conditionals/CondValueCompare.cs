/*
 * Decides whether one or more first values stand in an ordering or equality relation to one second
 * value, and describes that test as text. The constructors fix the first values, the second value,
 * both titles and the flags once, and nothing changes them afterwards. Status reads each value's
 * string through GetValueString, picks string or decimal comparison for both sides together, and
 * runs an Equals test. When that does not settle the result, it runs a LessThan or GreaterThan
 * test, combining the per-value results with Any or All. PassDescription and ListResults build
 * display text from the same titles and current values, with CondMessage choosing the Single, Any
 * or All message form.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals
{
    /// <summary>
    /// Registers ConditionalMessage as a known type for XmlSerializer when this class is serialized
    /// as XML.
    /// </summary>
    [XmlInclude(typeof(ConditionalMessage))]
    public class CondValueCompare : IConditional
    {
        /// <summary>
        /// Only the sign is read: above zero means greater than, zero means equal to, and below
        /// zero means less than.
        /// </summary>
        private readonly int _compareType;
        private readonly bool _doubleType;
        /// <summary>
        /// When true, equality counts as a pass, which turns a nonzero compare type into "or equal
        /// to".
        /// </summary>
        private readonly bool _equalToPasses;
        private readonly string _firstName;
        private readonly bool _negate;
        /// <summary>
        /// Chooses Any over All when several first values are tested; both single-value
        /// constructors force it to false.
        /// </summary>
        private readonly bool _passIfAnyValid;
        private readonly string _secondName;
        private readonly IHasValueTestable _secondVc;

        /// <summary>
        /// Only the constructors fill this list, and each of them skips null values, so Status and
        /// ListResults never meet a null entry.
        /// </summary>
        private readonly List<IHasValueTestable> _theFirstVcs = new List<IHasValueTestable>();


        /// <summary>
        /// The first title comes from the first non-null value, or is an empty string when no value
        /// remains; the second title comes from secondVc.
        /// </summary>
        public CondValueCompare(IEnumerable<IHasValueTestable> firstVcs, IHasValueTestable secondVc, int compareType,
                                bool passIfAnyValid, bool equalToPasses = true, bool doubleType = false, bool negate = false)
        {
            if (firstVcs != null)
            {
                _theFirstVcs.AddRange(firstVcs.Where(e => e != null));
                _firstName = _theFirstVcs.ToList().Any() ? _theFirstVcs[0].TestTitle : string.Empty;
            }
            _compareType = compareType;
            _equalToPasses = equalToPasses;
            _secondVc = secondVc;
            _secondName = secondVc.TestTitle;
            _negate = negate;
            _passIfAnyValid = passIfAnyValid;
            _doubleType = doubleType;
        }


        /// <summary>
        /// Works like the first constructor, but both titles come from the ValueDescriptions, so a
        /// first title exists even when no first values are given.
        /// </summary>
        public CondValueCompare(IEnumerable<IHasValueTestable> firstVcs, ValueDescriptions firstVdesc,
                                IHasValueTestable secondVc, ValueDescriptions secondVdesc, int compareType,
                                bool passIfAnyValid, bool equalToPasses = true, bool doubleType = false, bool negate = false)
        {
            if (firstVcs != null)
            {
                _theFirstVcs.AddRange(firstVcs.Where(e => e != null));
            }
            _firstName = firstVdesc.TestTitle();
            _compareType = compareType;
            _equalToPasses = equalToPasses;
            _secondVc = secondVc;
            _secondName = secondVdesc.TestTitle();
            _negate = negate;
            _passIfAnyValid = passIfAnyValid;
            _doubleType = doubleType;
        }


        /// <summary>
        /// Either side may be null, which leaves its title null; Status then returns the negate
        /// flag and ListResults reports that side as not present.
        /// </summary>
        public CondValueCompare(IHasValueTestable firstVc, IHasValueTestable secondVc, int compareType,
                                bool equalToPasses = true, bool doubleType = false, bool negate = false)
        {
            if (firstVc != null)
            {
                _theFirstVcs.Add(firstVc);
                _firstName = firstVc.TestTitle;
            }
            _compareType = compareType;
            _equalToPasses = equalToPasses;
            if (secondVc != null)
            {
                _secondVc = secondVc;
                _secondName = secondVc.TestTitle;
            }
            _negate = negate;
            _passIfAnyValid = false;
            _doubleType = doubleType;
        }


        /// <summary>
        /// Titles come from the ValueDescriptions; a null first value leaves the list empty, so
        /// Status returns the negate flag.
        /// </summary>
        public CondValueCompare(IHasValueTestable firstVc, ValueDescriptions firstVdesc, IHasValueTestable secondVc,
                                ValueDescriptions secondVdesc, int compareType, bool equalToPasses = true,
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
        /// Leaves every field at its default: an empty first list, a null second value and titles,
        /// a zero compare type and all flags false, so Status returns false.
        /// </summary>
        public CondValueCompare()
        {
        }


        private ConditionalMessage CondMessage
        {
            get
            {
                // For example, three first values with _passIfAnyValid true give Any, while one
                // value or none gives Single.
                eCondType type = _theFirstVcs.Count > 1 ? (_passIfAnyValid ? eCondType.Any : eCondType.All) : eCondType.Single;
                return new ConditionalMessage(type, _negate);
            }
        }


        public string PassDescription
        {
            get
            {
                // For example, compare type 1 with equality passing reads "A value is greater than
                // or equal to B value"; compare type 0 never gets the suffix.
                string compOperation = _compareType > 0 ? "greater than" : (_compareType == 0 ? "equal to" : "less than");
                if (_equalToPasses && _compareType != 0)
                {
                    compOperation += " or equal to";
                }
                if (_negate)
                {
                    compOperation = "not " + compOperation;
                }
                return $"{_firstName} value is {compOperation} {_secondName} value";
            }
        }


        public List<string> ListResults
        {
            get
            {
                // All current first values are joined into one CSV string; when that string is
                // empty, the first side is shown as not present.
                string csvString = _theFirstVcs.Select(e => e.GetValueString()).ToList().GetCsvFromList();
                string resultStrF = (csvString == string.Empty) ?
                                     string.Format(ConditionalMessage.StatementNotPresent, _firstName) :
                                     string.Format(CondMessage.StatementDisplayValue, _firstName, csvString);

                string resultStrS;
                // A missing second value and a second value with an empty string get different
                // messages.
                if (_secondVc == null)
                {
                    resultStrS = string.Format(ConditionalMessage.StatementNotPresent, _secondName);
                }
                else
                {
                    string vValueS = _secondVc.GetValueString();
                    resultStrS = (vValueS == string.Empty) ?
                                  string.Format(CondMessage.StatementNoValue, _secondName) :
                                  string.Format(CondMessage.StatementDisplayValue, _secondName, vValueS);
                }
                // The result always holds two lines, the first side followed by the second side.
                return new List<string> { resultStrF, resultStrS };
            }
        }


        public bool Status
        {
            get
            {
                // When either side is missing, no test runs, so a negated condition passes and a
                // plain one fails.
                if (_theFirstVcs.Count == 0 || _secondVc == null)
                {
                    return _negate;
                }
                bool passed = false;
                // Both sides compare as numbers unless either reads as a string.
                var valueType = new ValueSetCompareInfo(_theFirstVcs.Select(x => x.GetValueString()).ToList(),
                    new List<string> { _secondVc.GetValueString() }, true).CompareAsStrings ? eValueType.String : eValueType.Decimal;

                // Each first value is tested against the second value's string, with the negate
                // flag handed to Equals; Any or All follows _passIfAnyValid.
                if (_equalToPasses)
                {
                    var equalTest = new Equals(_secondVc.GetValueString(), _negate);
                    passed = _passIfAnyValid ?
                            _theFirstVcs.ToList().Any(x => equalTest.ValidValue(string.Empty, x.GetValueString(), valueType).Results == eResult.Ok) :
                            _theFirstVcs.ToList().All(x => equalTest.ValidValue(string.Empty, x.GetValueString(), valueType).Results == eResult.Ok);

                }
                // Falls through to the ordering test only when the equality test did not pass;
                // negated, both tests must hold, so only when the negated equality test passed or
                // did not run. A zero compare type has no ordering test, so equality alone decides.
                if ((_negate ? passed || !_equalToPasses : passed == false) && (_compareType != 0))
                {
                    // When negated, each value's LessThan result is inverted before Any or All, so
                    // All requires every value to fail the test. For example, compare type -1, not
                    // negated and equality on: if Equals fails, passed becomes the LessThan
                    // outcome alone.
                    if (_compareType < 0)
                    {
                        var lessThanTest = new LessThan(_secondVc.GetValueString());
                        passed = _negate
                                    ? _passIfAnyValid
                                          ? _theFirstVcs.ToList().Any(x => !(lessThanTest.ValidValue(string.Empty, x.GetValueString(), valueType).Results == eResult.Ok))
                                          : _theFirstVcs.ToList().All(x => !(lessThanTest.ValidValue(string.Empty, x.GetValueString(), valueType).Results == eResult.Ok))
                                          : _passIfAnyValid
                                                ? _theFirstVcs.ToList().Any(x => lessThanTest.ValidValue(string.Empty, x.GetValueString(), valueType).Results == eResult.Ok)
                                                : _theFirstVcs.ToList().All(x => lessThanTest.ValidValue(string.Empty, x.GetValueString(), valueType).Results == eResult.Ok);
                    }
                    else
                    {
                        // Mirrors the less-than branch with GreaterThan, including the per-value
                        // inversion when negated.
                        var greaterThanTest = new GreaterThan(_secondVc.GetValueString());
                        passed = _negate ?
                                   _passIfAnyValid ?
                                                          _theFirstVcs.ToList().Any(x => !(greaterThanTest.ValidValue(string.Empty, x.GetValueString(), valueType).Results == eResult.Ok)) :
                                                          _theFirstVcs.ToList().All(x => !(greaterThanTest.ValidValue(string.Empty, x.GetValueString(), valueType).Results == eResult.Ok)) :
                                    _passIfAnyValid ?
                                                            _theFirstVcs.ToList().Any(x => greaterThanTest.ValidValue(string.Empty, x.GetValueString(), valueType).Results == eResult.Ok) :
                                                            _theFirstVcs.ToList().All(x => greaterThanTest.ValidValue(string.Empty, x.GetValueString(), valueType).Results == eResult.Ok);
                    }

                }
                // With equalToPasses false and a zero compare type, neither test runs, so the
                // result is false whether or not the condition is negated.
                return passed;
            }
        }
    }
}
