/*
 * Wraps an XML CodeTable element, reading its text into Value during PreparseData. ExpectedName
 * returns the static ElementName, so instance and static lookups of the element name always agree.
 * The validity check uses GetValueRaw with the out argument alone, like CodeGroup.
 */
using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.LookupCodes.SubElements
{
    [Serializable]
    public class CodeTable : MrtElement_Abs
    {
        public CodeTable(XElement recordDescription, bool parseValues = true)
            : base(recordDescription, parseValues)
        {
        }

        #region Abstract Overrides

        public override string ExpectedName { get { return ElementName; } }

        public override bool HasValidValue
        {
            get
            {
                string invalidMessage;
                // HasValidValue re-runs GetValueRaw on each access instead of caching the result.
                return GetValueRaw(out invalidMessage);
            }
        }

        public string Value { get; protected set; }

        public override void PreparseData()
        {
            string rawValue;
            GetValueRaw(out rawValue);
            Value = rawValue;
        }
        #endregion

        public static string ElementName { get { return "CodeTable"; } }

    }
}
