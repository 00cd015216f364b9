/*
 * Wraps a Notes element. PreparseData stores the text from the base class's GetValueRaw in Value.
 * HasXmlMin and HasXmlMax both delegate to HasXmlLimit, which searches Value for an XML limit
 * phrase, so they find nothing until PreparseData has run.
 */
using System;
using System.Xml.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common
{
    [Serializable]
    public class Notes : MrtElement_Abs
    {
        public static string ElementName
        {
            get { return "Notes"; }
        }

        public Notes(XElement notes, bool parseValues = true)
            : base(notes, parseValues) { }

        public override string ExpectedName
        {
            get { return ElementName; }
        }

        /// <summary>
        /// Any value that GetValueRaw reports as present counts as valid, and the note's content is
        /// not checked.
        /// </summary>
        public override bool HasValidValue
        {
            get
            {
                string tmp;
                return GetValueRaw(out tmp);
            }
        }

        string notesValue;
        public string Value
        {
            get { return notesValue; }
            protected set { notesValue = value; }
        }

        /// <summary>
        /// True when the note gives the XML encoding its own least count, as in "XML Min=2".
        /// </summary>
        public bool HasXmlMin(out uint min)
        {
            return HasXmlLimit("Min", out min);
        }

        /// <summary>
        /// True when the note gives the XML encoding its own most count, as in "XML Max=5".
        /// </summary>
        public bool HasXmlMax(out uint max)
        {
            return HasXmlLimit("Max", out max);
        }

        /// <summary>
        /// Matches 'XML', the limit word, then '=' or ':' with optional spaces, ignoring case, so
        /// 'xml max : 12' yields 12. A null Value, no match, or digits too large for uint return
        /// false with value left at 0.
        /// </summary>
        protected bool HasXmlLimit(string limit, out uint value)
        {
            value = 0;
            var match = System.Text.RegularExpressions.Regex.Match(Value ?? string.Empty,
                string.Format(@"XML\s*{0}\s*[=:]\s*(\d+)", limit), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            return match.Success && uint.TryParse(match.Groups[1].Value, out value);
        }

        public override void PreparseData()
        {
            string tmp;
            GetValueRaw(out tmp);
            Value = tmp;
        }
    }
}
