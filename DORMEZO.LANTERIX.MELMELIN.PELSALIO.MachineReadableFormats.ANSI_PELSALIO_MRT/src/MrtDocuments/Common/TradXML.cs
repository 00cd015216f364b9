/*
 * Wraps a TradXML element whose text must be one of three codes, T, X or TX, held in ValidValues.
 * GetValidValue reads the raw text and tests membership, and HasValidValue and PreparseData both
 * rely on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common
{
    [Serializable]
    public class TradXML : MrtElement_Abs
    {
        public static string ElementName
        {
            get { return "TradXML"; }
        }

        public TradXML(XElement tradXml, bool parseValues = true)
            : base(tradXml, parseValues) { }

        public override string ExpectedName
        {
            get { return ElementName; }
        }


        /// <summary>
        /// The set uses default ordinal, case-sensitive string comparison, so 't' or ' T' is
        /// rejected; readonly stops reassignment but not Add or Remove on the set.
        /// </summary>
        public readonly HashSet<string> ValidValues = new HashSet<string>()
        {
           TValue, XValue, TxValue,
        };

        public const string TValue = "T";
        public const string TxValue = "TX";
        public const string XValue = "X";

        public override bool HasValidValue
        {
            get
            {
                string tmp;
                return GetValidValue(out tmp) && ValidValues.Contains(tmp);
            }
        }

        string tradXmlValue;
        public string Value
        {
            get { return tradXmlValue; }
            protected set { tradXmlValue = value; }
        }

        public override void PreparseData()
        {
            string tmp;
            // The boolean result is dropped, so Value can hold text outside the set, and
            // HasValidValue is the check.
            GetValidValue(out tmp);
            Value = tmp;

        }

        public bool GetValidValue(out string val)
        {
            return GetValueRaw(out val) && ValidValues.Contains(val);
        }
    }

}
