/*
 * Instance checks on a ValueElement's whitespace, character count, character type and leading
 * zeros, measured against its CharFormat and its Allow flags. The Test methods return a Result,
 * while the Add methods append to ve.Results and add nothing when the condition they look for does
 * not apply. Count and type are judged on the string from GetValueString, so whether leading and
 * trailing whitespace is counted follows AllowWhiteSpace.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem
{
    public class ValueElementValueTests
    {

        #region Test CharCount
        public const string CharCountTitle = "CharCount";
        public virtual void AddTestWhiteSpace(ValueElement ve, string prefix = null)
        {
            string testName = ve.TestNameFormat("WhiteSpace", prefix);

            string v1 = string.Format("Leading and/or trailing whitespace was detected for value present. ");
            string v2 =
                   string.Format("All other conformance tests performed on this value {0} the leading and trailing whitespace.",
                       ve.AllowWhiteSpace ? "include" : "ignore");
            string result = string.Format("{0} {1}", v1, v2);

            // Despite its name, valid is true when whitespace is present; only then is a Result
            // added, Ok if whitespace is allowed and Warning if not.
            bool valid = ve.HasLeadingOrTrailingWhiteSpace;

            if (valid)
            {
                ve.Results.Add(new Result(eLevel.L1, testName, ve.AllowWhiteSpace ? eResult.Ok : eResult.Warning,
                    result));
            }
        }//End Method



        public virtual Result TestCharCount(ValueElement ve)
        {
            string testName = ve.TestNameFormat(CharCountTitle);

            var valueString = ve.GetValueString(ve.AllowWhiteSpace);
            // A null or empty value counts as 0 characters, so a missing value fails only when the
            // minimum is above 0.
            int count = string.IsNullOrEmpty(valueString) ? 0 : valueString.Length;
            uint? max = ve.CharFormat.CharCountMax;
            // There are three cases: with no maximum the count only has to reach the minimum; with
            // equal minimum and maximum it must match exactly, e.g. min 2, max 2 and "AB" passes;
            // otherwise an inclusive range is used, e.g. min 1, max 5 and "ABCDEF" (6) fails.
            if (max == null)
            {
                return AssertTest.GreaterThanEqual(eLevel.L1, testName,
                    count, ve.CharFormat.CharCountMin);
            }
            else
            {
                if (ve.CharFormat.CharCountMin == max)
                {
                    return AssertTest.Equal(eLevel.L1, testName,
                        count, ve.CharFormat.CharCountMin);
                }
                else
                    return AssertTest.InclusiveRange(eLevel.L1, testName,
                        count, ve.CharFormat.CharCountMin, ve.CharFormat.CharCountMax);
            }

        }//End Method
        #endregion Test CharCount
        
        #region Test CharType
        public const string CharTypeTitle = "CharType";
        public virtual Result TestCharType(ValueElement ve)
        {
            string testName = ve.TestNameFormat(CharTypeTitle);
            string valueString = ve.GetValueString(ve.AllowWhiteSpace);

            // valueString is fetched above but used only after this check, so an element with no
            // value always gets the shared no-value Error.
            if (!ve.HasValue)
            {
                return new Result(eLevel.L1, testName, eResult.Error, NoValueMessage);
            }

            
            string info = string.Format("The character type of the value present shall be {0}.",
                ve.CharFormat.CharType.Description);
            // StringIsOfType alone decides the outcome; Description only supplies the wording of
            // the message.
            bool match = ve.CharFormat.CharType.StringIsOfType(valueString);
                return new Result(eLevel.L1, testName, match ? eResult.Ok : eResult.Error, info);
            
        }//End Method

        #endregion Test CharType
        
        #region Test LeadingZeros

        /// <summary>
        /// TestLeadingZeros
        /// </summary>
        public void AddTestLeadingZeros(ValueElement ve, string prefix = null)
        {
            // Only Numeric and NumericSpecial character types get this test; for any other type no
            // Result is added.
            if (!(ve.CharFormat.CharType is Numeric)
                && !(ve.CharFormat.CharType is NumericSpecial))
            {
                return;
            }
            // The variable takes ValueContainsNoLeadingZeroNumbers, so true selects the "not
            // detected" wording below.
            bool hasLeadingZeros= ve.ValueContainsNoLeadingZeroNumbers;
            string testName = ve.TestNameFormat("LeadingZeros", prefix);
            string info = string.Format(
                "Leading zeros were {0}detected in the Numeric value present; leading zeros are {1}permitted for this element.",
                hasLeadingZeros ? "not " : string.Empty,
                ve.AllowLeadingZeros ? string.Empty : "not " );

            // When leading zeros are allowed the result is always Ok; otherwise it is Error
            // exactly when ValueContainsNoLeadingZeroNumbers is false.
            eResult result = ve.AllowLeadingZeros ? eResult.Ok : hasLeadingZeros? eResult.Ok : eResult.Error;
            ve.Results.Add( new Result(eLevel.L1, testName, result, info ));
        }//End Method
        #endregion Test LeadingZeros

        /// <summary>
        /// This is the same text TestCharType reports when the element has no value.
        /// </summary>
        public const string NoValueMessage = "No value present";
        public const string ValueTitle = "Value";
    }//End Class
}//End Namespace
