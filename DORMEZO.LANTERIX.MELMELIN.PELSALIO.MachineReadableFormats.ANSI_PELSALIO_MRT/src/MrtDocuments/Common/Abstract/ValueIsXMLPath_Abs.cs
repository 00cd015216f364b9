/*
 * Base for MRT elements whose value is an XML path: PreparseData wraps the element's raw value in
 * an XmlPathDataHandler exposed as Values, and HasValidValue reports whether that raw value can be
 * read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Abstract
{
    [System.Serializable]
    public abstract class ValueIsXMLPath_Abs : MrtElement_Abs
    {
        protected ValueIsXMLPath_Abs(System.Xml.Linq.XElement xPath, bool parseValues = true) : base(xPath, parseValues, false, false, false)
        {
        }

        public override bool HasValidValue
        {
            get
            {
                string value;
                // The out value is discarded; GetValueRaw's success flag alone decides validity.
                return GetValueRaw(out value, false);
            }
        }

        public XmlPathDataHandler Values { get; protected set; }

        public override void PreparseData()
        {
            Values = new XmlPathDataHandler(GetValueRaw(false));
        }
    }
}
