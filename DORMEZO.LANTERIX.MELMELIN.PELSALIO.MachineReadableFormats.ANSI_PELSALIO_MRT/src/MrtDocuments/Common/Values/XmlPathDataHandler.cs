/*
 * Keeps a raw string as Value and, on construction, breaks it into path tokens in ValuePaths.
 * GetPaths removes braced and bracketed sections and the conditional keywords, then splits what
 * remains on whitespace and wraps each token in an XmlSinglePathInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values
{
    [Serializable]
    public class XmlPathDataHandler
    {
        #region Fields

        private readonly string _rawValue;

        #endregion //Fields

        #region Constructor(s)

        public XmlPathDataHandler(string val)
        {
            _rawValue = val;
            PreparseData();
        }

        #endregion //Constructor(s)

        #region Methods

        protected List<XmlSinglePathInfo> GetPaths(string pathWithConditionals, bool removeDuplicates = true)
        {
            if (pathWithConditionals == null)
                return new List<XmlSinglePathInfo>();

            // Each keyword is removed only as a whole word and regardless of case, so "IF" goes
            // but "Inner" keeps its "in".
            string[] stopWords = { "or", "endif", "if", "in", "then", "else", "elseif" };
            string replaceSubStep = String.Empty;
            // The match is lazy. It removes each braced section on a line from its opening brace
            // to the nearest closing brace, and the bracket pattern below does the same.
            replaceSubStep = Regex.Replace(pathWithConditionals, "{.*?}", replaceSubStep);
            replaceSubStep = Regex.Replace(replaceSubStep, @"\[.*?\]", String.Empty);

            replaceSubStep = 
                stopWords.Aggregate(replaceSubStep, (current, word) => Regex.Replace(current, string.Format(@"\b{0}\b", word), String.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase));

            // A null separator array splits on any whitespace, and dropping empty entries means an
            // input of only keywords, such as "if then", yields an empty list.
            string[] results = replaceSubStep.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (removeDuplicates)
                results = results.Distinct().ToArray();
            return results.Select(ps => new XmlSinglePathInfo(ps)).ToList();
        }

        /// <summary>
        /// The constructor calls this, so ValuePaths is filled before any caller can read it, and a
        /// null value gives an empty list.
        /// </summary>
        protected void PreparseData()
        {
            Value = _rawValue;
            ValuePaths = GetPaths(Value);
        }

        #endregion //Methods

        #region Properties

        public string Value { get; protected set; }

        public List<XmlSinglePathInfo> ValuePaths { get; protected set; }

        #endregion //Properties
    }
}
