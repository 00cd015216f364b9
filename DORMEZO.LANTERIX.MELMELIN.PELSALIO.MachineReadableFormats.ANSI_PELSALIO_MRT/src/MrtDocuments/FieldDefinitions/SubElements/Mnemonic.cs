using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using CommonMnemonic = DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Mnemonic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements
{
    /// <summary>
    /// The mnemonics of a field definition: one, or several separated by commas when the
    /// definition covers several fields or items.
    /// </summary>
    [Serializable]
    public class Mnemonic : MrtElement_Abs
    {
        public static string ElementName { get { return CommonMnemonic.ElementName; } }
        public override string ExpectedName { get { return ElementName; } }
        public List<string> Value { get; protected set; }
        public string ValueFirstMnemonic { get { return Value == null || Value.Count == 0 ? string.Empty : Value[0]; } }
        public Mnemonic(XElement mnem, bool parseValues = true) : base(mnem, parseValues) { }

        public override bool HasValidValue { get { List<string> v; return TryParseMnems(GetValueRaw(false), out v); } }

        public override void PreparseData()
        {
            List<string> v;
            TryParseMnems(GetValueRaw(false), out v);
            Value = v;
        }

        /// <summary>
        /// Splits a comma-separated list of mnemonics; false when the text is empty or any entry
        /// is not a valid mnemonic. The entries are returned either way.
        /// </summary>
        public static bool TryParseMnems(string val, out List<string> mnems)
        {
            mnems = string.IsNullOrEmpty(val)
                ? new List<string>()
                : val.Split(',').Select(m => m.Trim()).Where(m => m.Length != 0).ToList();
            return mnems.Count != 0 && mnems.All(m => m.IsExactMatch(CommonMnemonic.RegexValidMnemonic));
        }
    }
}
