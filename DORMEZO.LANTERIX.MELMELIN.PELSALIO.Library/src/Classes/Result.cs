/*
 * Holds one test outcome as a level, a test name, a result kind and an optional message, and
 * renders it as a line of text or an HTML list item. Equals, GetHashCode and the == operator
 * compare the same four fields, so two separately built results with equal fields count as equal.
 * Symbol derives a marker from the result kind, and ToString puts that marker at both ends of the
 * line.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes
{
    public class Result
    {
        /// <summary>
        /// A default-built result reports Critical at level L3, so an unset result never reads as a
        /// pass.
        /// </summary>
        public Result()
        {
            Test = "Default";
            Results = eResult.Critical;
            Message = "Default Result";
            Level = eLevel.L3;
        }

        /// <summary>
        /// Leaving message empty selects the shorter ToString format.
        /// </summary>
        public Result(eLevel level, string test, eResult results, string message = "")
        {
            Test = test;
            Results = results;
            Message = message;
            Level = level;
        }

        public eLevel Level { get; set; }
        public string Message { get; set; }
        public eResult Results { get; set; }

        public string Symbol
        {
            get
            {
                // Ok and Message get no marker.
                switch (Results)
                {
                    case eResult.Warning:
                        return "(?)";
                    case eResult.Error:
                        return "(X)";
                    case eResult.Critical:
                        return "(!)";

                    default:
                        return string.Empty;
                }
            }
        }

        public string Test { get; set; }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            // The exact-type check means an instance of a class derived from Result never equals a
            // plain Result.
            return obj.GetType() == typeof (Result) && Equals((Result) obj);
        }

        public override int GetHashCode()
        {
            int hashCode = Level.GetHashCode();
            hashCode = (hashCode*397) ^ Test.GetHashCode();
            hashCode = (hashCode*397) ^ Results.GetHashCode();
            hashCode = (hashCode*397) ^ Message.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// The result line as an HTML list item, its text HTML-encoded.
        /// </summary>
        public string ToHtml()
        {
            return "<li>" + System.Net.WebUtility.HtmlEncode(ToString()) + "</li>";
        }

        public override string ToString()
        {
            // Placeholder {4} (the message) comes before {3} (the result kind). For example, an
            // Error at L2 for test "WSQ Footer Present" with no message gives "(X) L2 WSQ Footer
            // Present - Test Result = Error (X)".
            var str = Message.Length > 0
                          ? "{0} {1} {2} : {4} - Test Result = {3} {0}"
                          : "{0} {1} {2} - Test Result = {3} {0}";

            var retStr = string.Format(str,
                                       Symbol,
                                       Level,
                                       Test,
                                       Results,
                                       Message);
            // Trim drops the spaces left at both ends when Symbol is empty, as for Ok results.
            return retStr.Trim();
        }

        public bool Equals(Result other)
        {
            if (ReferenceEquals(null, other))
                return false;

            if (ReferenceEquals(this, other))
                return true;

            return Equals(other.Level, Level)
                   && Equals(other.Test, Test)
                   && Equals(other.Results, Results)
                   && Equals(other.Message, Message);
        }

        public static bool operator ==(Result a, Result b)
        {
            if (ReferenceEquals(a, b))
                return true;

            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
                return false;

            return a.Level == b.Level &&
                   a.Test == b.Test &&
                   a.Message == b.Message &&
                   a.Results == b.Results;
        }

        public static bool operator !=(Result a, Result b)
        {
            return !(a == b);
        }
    }
}
