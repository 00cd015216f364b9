using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.RecordTypeDesc.SubElements
{
    /// <summary>
    /// Wraps the RecordDescription XML element that holds the free-text description of one record
    /// type.
    /// </summary>
    [Serializable]
    public class RecordDescription : MrtElement_Abs
    {
        /// <summary>
        /// The description text of the record-type.
        /// </summary>
        private string _Value;

        #region required specifications

        /// <summary>
        /// Gets the ExpectedName of the MrtElement_Abs and IMrtElement
        /// </summary>
        public override string ExpectedName
        {
            get { return RecordDescription.ElementName; }
        }

        /// <summary>
        /// This method determines whether or not the IMrtElement and its properties are in a valid and useable condition.
        /// </summary>
        /// <returns></returns>
        public override bool HasValidValue
        {
            get
            {
                string value;
                // This only reports whether the raw value can be read. The result is not stored,
                // so Value changes only in PreparseData.
                return GetValueRaw(out value, false);
            }
        }
        #endregion required specifications

        public string Value
        {
            get
            {
                return _Value;
            }
            protected set
            {
                _Value = value;
            }
        }

        public override void PreparseData()
        {
            string value;
            // Value takes whatever GetValueRaw produced, even when reading fails. Until this runs,
            // Value stays null.
            GetValueRaw(out value, false);
            Value = value;
        }

        public RecordDescription(XElement recordDescription, bool parseValues = true)
            : base(recordDescription, parseValues, false, false, false)
        {

        }

        /// <summary>
        /// ExpectedName returns this string, so it must match the XML element name exactly.
        /// </summary>
        public static string ElementName
        {
            get { return "RecordDescription"; }
        }
    }
}
