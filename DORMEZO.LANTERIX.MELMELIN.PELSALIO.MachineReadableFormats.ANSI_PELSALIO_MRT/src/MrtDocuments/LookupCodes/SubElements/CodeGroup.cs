/*
 * Wraps an XML CodeGroup element, with its text read into Value by PreparseData. It is built the
 * same way as the Code and CodeTable wrappers, but its validity check calls GetValueRaw without
 * the extra flag that Code passes.
 */
using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.LookupCodes.SubElements
{
    [Serializable]
    public class CodeGroup : MrtElement_Abs
    {
        public CodeGroup(XElement recordCodeGroup, bool parseValues = true)
            : base(recordCodeGroup, parseValues)
        {
        }

        #region Abstract Overrides

        public override string ExpectedName { get { return ElementName; } }

        public override bool HasValidValue
        {
            get
            {
                string invalidMessage;
                // Validity is simply the boolean result of GetValueRaw; the out message is
                // discarded.
                return GetValueRaw(out invalidMessage);
            }
        }

        public string Value { get; protected set; }

        public override void PreparseData()
        {
            string rawValue;
            // Value takes the raw out text, whatever the validity result.
            GetValueRaw(out rawValue);
            Value = rawValue;
        }
        #endregion

        public static string ElementName { get { return "CodeGroup"; } }

    }
}
