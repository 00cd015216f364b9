/*
 * Builds composite format strings that describe a condition in test messages; nothing is filled in
 * here, and the caller supplies {0}, {1} and {2} through string.Format. An instance fixes a
 * condition type and a negation flag. ValueDesc picks the subject phrase, LinkingVerb picks "is"
 * or "is not", and ValueDescription joins them. Most public properties then append a predicate
 * whose {1} and {2} stand for the compared values.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library
{
    /// <summary>
    /// For standardizing consistent messages across the profile test harness.
    /// Provides these messages dynamically so that they are consistently, clearly
    /// stated.
    /// </summary>
    public class ConditionalMessage
    {
        /// <summary>
        /// Static, so it ignores the instance's condition type and negation.
        /// </summary>
        public const string StatementValueNotUint = "{0} value ({1}) is not a positive Integer";

        /// <summary>
        /// Set only by the constructor with parameters. A call with no arguments binds to the
        /// parameterless constructor, which leaves this at the enum's zero value and _negate false.
        /// </summary>
        readonly eCondType _condType;
        readonly bool _negate;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="condType"></param>
        /// <param name="negate"></param>
        public ConditionalMessage(eCondType condType = eCondType.Single, bool negate = false)
        {
            _negate = negate;
            _condType = condType;
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ConditionalMessage()
        {
        }

        private string LinkingVerb
        {
            get
            {
                // Negation reaches only the messages built from ValueDescription or ValueUint; the
                // Statement properties keep their fixed wording.
                return _negate ? "is not" : "is";
            }
        }

        private string ValueDesc
        {
            get
            {
                // Any condition type not listed falls back to a bare "{0}" subject.
                switch (_condType)
                {
                    case eCondType.Single:
                        return "{0} value";
                    case eCondType.Any:
                        return "any of the {0} values";
                    case eCondType.All:
                        return "each of the {0} values";
                    default:
                        return "{0}";
                }
            }
        }

        private string ValueDescription
        {
            get
            {
                // ValueDesc is passed as an argument, not as the format, so its "{0}" survives
                // literally. For example, Single with negate true gives "{0} value is not ".
                return string.Format("{0} {1} ", ValueDesc, LinkingVerb);
            }
        }

        public string EnitityValuesEqual
        {
            get
            {
                // Here {1} names a second entity whose value is the comparison target, rather than
                // holding a literal value.
                return ValueDescription + "equal to {1} value";
            }
        }

        public string EqualValue
        {
            get
            {
                return ValueDescription + "equal to ({1})";
            }
        }

        public string ExclusiveRange
        {
            get
            {
                return ValueDescription + "in the exclusive range ({1} to {2})";
            }
        }

        public string GreaterThan
        {
            get
            {
                return ValueDescription + " greater than ({1})";
            }
        }

        public string GreaterThanEqual
        {
            get
            {
                return ValueDescription + "greater than or equal to ({1})";
            }
        }

        public string InclusiveRange
        {
            get
            {
                return ValueDescription + "in the inclusive range ({1} to {2})";
            }
        }

        public string InclusiveRangeUpperEntity
        {
            get
            {
                return ValueDescription + "in the inclusive range ({1} to {2} value)";
            }
        }

        public string LessThan
        {
            get
            {
                return ValueDescription + "less than ({1})";
            }
        }

        public string LessThanEqual
        {
            get
            {
                return ValueDescription + "less than or equal to ({1})";
            }
        }

        public string MemberOf
        {
            get
            {
                return ValueDescription + "a member of ({1})";
            }
        }

        public string Present
        {
            get
            {
                return ValueDescription + "present";
            }
        }

        /// <summary>
        /// Static, so the wording is the same for every condition type and negation.
        /// </summary>
        public static string StatementCountPresent
        {
            get
            {
                return "{0} {1} present";
            }
        }

        public string StatementDisplayValue
        {
            get
            {
                // A single value is shown in parentheses; for Any or All, {1} is shown as a
                // bracketed list.
                return _condType == eCondType.Single ? "{0} contains value ({1})" : "{0} values present [{1}]";
            }
        }

        public static string StatementNotPresent
        {
            get
            {
                return "{0} is not present";
            }
        }

        public string StatementNoValue
        {
            get
            {
                // Fixed wording: negation is not applied here.
                return _condType == eCondType.Single ? "{0} does not contain a value" : "no {0} contains a value";
            }
        }

        public string ValueUint
        {
            get
            {
                // Uses ValueDesc directly so the value sits between the subject and the verb. For
                // example, Any without negation gives "any of the {0} values [{1}] is a positive
                // Integer".
                string condition = _condType == eCondType.Single ? " ({1}) " : " [{1}] ";
                return ValueDesc + condition + LinkingVerb + " a positive Integer";
            }
        }
    }
}
