/*
 * Wraps a Summary element that holds free text. HasValidValue accepts any value that GetValueRaw
 * can obtain, without checking its content, and PreparseData copies that raw text into Value.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using System;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements
{
    [Serializable]
    public class Summary : MrtElement_Abs
    {
        public Summary(XElement summary, bool parseValues = true)
            : base(summary, parseValues)
        {
        }

        public override string ExpectedName { get { return ElementName; } }

        public override bool HasValidValue
        {
            get
            {
                String val;
                return GetValueRaw(out val);
            }
        }

        public string Value { get; protected set; }

        public override void PreparseData()
        {
            GetValueRaw(out var val);

            Value = val;
        }

        // Statics
        public static String ElementName { get { return "Summary"; } }
    }
}
