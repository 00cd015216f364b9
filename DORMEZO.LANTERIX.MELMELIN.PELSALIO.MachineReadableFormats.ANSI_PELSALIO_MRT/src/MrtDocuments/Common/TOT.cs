/*
 * Wraps a TOT element whose text is a short code. PreparseData stores the raw text in Value
 * unchecked, while HasValidValue applies the code rules.
 */
using System;
using System.Linq;
using System.Xml.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common
{
    [Serializable]
    public class TOT : MrtElement_Abs
    {
        public static string ElementName
        {
            get { return "TOT"; }
        }

        public const uint MaxValueLength = 10;

        public TOT(XElement tot, bool parseValues = true)
            : base(tot, parseValues) { }

        public override string ExpectedName
        {
            get { return ElementName; }
        }

        public override bool HasValidValue
        {
            get
            {
                string tmp;
                bool result = GetValueRaw(out tmp);
                // Valid means present, at most MaxValueLength (10) characters, and every character
                // an uppercase letter. 'ABC' passes, 'AB1' fails on the digit, and an 11-letter
                // code fails on length; the && order keeps Length from being read when no value
                // was found.
                return result && tmp.Length <= MaxValueLength && tmp.All(Char.IsUpper);
            }
        }
        string totValue;
        public string Value
        {
            get { return totValue; }
            protected set { totValue = value; }
        }

        public override void PreparseData()
        {
            string tmp;
            GetValueRaw(out tmp);
            Value = tmp;
        }
    }
}
