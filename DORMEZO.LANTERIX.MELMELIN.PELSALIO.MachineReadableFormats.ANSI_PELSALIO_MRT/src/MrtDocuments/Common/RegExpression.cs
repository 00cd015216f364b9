/*
 * Wraps a RegExpression element whose text is used as a .NET regular expression. GetValidValue is
 * the single gate: it reads the raw text and accepts it only if the pattern compiles.
 * HasValidValue, PreparseData and Validate all go through it.
 */
using System;
using System.Xml.Linq;
using System.Text.RegularExpressions;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common
{
    [Serializable]
    public class RegExpression : MrtElement_Abs
    {
        public static string ElementName
        {
            get { return "RegExpression"; }
        }

        public RegExpression(XElement regex, bool parseValues = true)
            : base(regex, parseValues) { }

        public override string ExpectedName
        {
            get { return ElementName; }
        }

        public override bool HasValidValue
        {
            get
            {
                string tmp;
                return GetValidValue(out tmp);
            }
        }

        string regexValue;
        public string Value
        {
            get { return regexValue; }
            protected set { regexValue = value; }
        }

        public override void PreparseData()
        {
            string tmp;
            GetValidValue(out tmp);
            Value = tmp;
        }

        /// <summary>
        /// Re-reads and re-checks the pattern on each call; the match is unanchored, so pattern
        /// '\d' accepts 'a1b'.
        /// </summary>
        public bool Validate(string str)
        {
            string regID;
            return GetValidValue(out regID) && Regex.IsMatch(str, regID);
        }

        protected bool GetValidValue(out string regEx)
        {
            // Any failure leaves the out value as an empty string, so Value becomes empty rather
            // than holding a pattern that does not compile.
            regEx = string.Empty;
            string tmp;
            if (!GetValueRaw(out tmp))
            {
                return false;
            }
            try
            {
                // Matching against the empty string forces the pattern to be parsed; a malformed
                // pattern such as '(' throws ArgumentException, which is caught below.
                Regex.Match("", tmp);
            }
            catch (ArgumentException)
            {
                return false;
            }
            regEx = tmp;
            return true;
        }
    }
}
