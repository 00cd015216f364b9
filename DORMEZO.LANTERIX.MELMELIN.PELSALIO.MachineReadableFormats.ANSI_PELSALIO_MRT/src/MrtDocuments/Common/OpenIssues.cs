/*
 * Wraps an OpenIssues element as free text: HasValidValue accepts whatever GetValueRaw reports as
 * present, and PreparseData copies that raw text into Value without checking it.
 */
using System;
using System.Xml.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common
{
    [Serializable]
    public class OpenIssues : MrtElement_Abs
    {
        public static string ElementName
        {
            get { return "OpenIssues"; }
        }

        public OpenIssues(XElement openIssues, bool parseValues = true)
            : base(openIssues, parseValues) { }

        public override string ExpectedName
        {
            get { return ElementName; }
        }

        public override bool HasValidValue
        {
            get
            {
                string tmp;
                return GetValueRaw(out tmp);
            }
        }

        string openIssuesValue;
        public string Value
        {
            get {  return openIssuesValue; }
            protected set { openIssuesValue = value; }
        }

        /// <summary>
        /// The result of GetValueRaw is ignored here, so Value holds whatever its out argument
        /// received, and HasValidValue is the presence check.
        /// </summary>
        public override void PreparseData()
        {
            string tmp;
            GetValueRaw(out tmp);
            Value = tmp;
        }
    }
}
