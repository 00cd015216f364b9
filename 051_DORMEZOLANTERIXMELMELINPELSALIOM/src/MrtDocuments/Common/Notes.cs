using System;
using System.Xml.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Attributes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common
{
    /// <summary>
    /// Holds free text from a Notes element. Any value the base class can read counts as valid, and
    /// the content is not checked.
    /// </summary>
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
        /// The read result is ignored, so Value takes whatever GetValueRaw outputs, even when the
        /// read fails.
        /// </summary>
        public override void PreparseData()
        {
            string tmp;
            GetValueRaw(out tmp);
            Value = tmp;
        }
    }
}
