/*
 * Wraps an XML Code element, parsing it through the shared base class and exposing its text as
 * Value once PreparseData has run.
 */
using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.LookupCodes.SubElements
{
    [Serializable]
    public class Code : MrtElement_Abs
    {
        public Code(XElement recordName, bool parseValues = true)
            : base(recordName, parseValues)
        {
        }

        #region Abstract Overrides

        public override string ExpectedName { get { return ElementName; } }

        public override bool HasValidValue
        {
            get
            {
                string invalidMessage;
                // The extra true argument sets this check apart from CodeGroup and CodeTable,
                // which call GetValueRaw with the out argument alone.
                return GetValueRaw(out invalidMessage, true);
            }
        }

        public string Value { get; protected set; }

        public override void PreparseData()
        {
            string rawValue;
            // Only the out value is kept here, and the boolean result is not checked; validity is
            // reported separately through HasValidValue.
            GetValueRaw(out rawValue);
            Value = rawValue;
        }
        #endregion

        public static string ElementName { get { return "Code"; } }

    }
}
