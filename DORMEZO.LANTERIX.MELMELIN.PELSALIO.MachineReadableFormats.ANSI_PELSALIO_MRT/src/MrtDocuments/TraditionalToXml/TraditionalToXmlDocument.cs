/*
 * Declares a serializable MRT document type that is built from a file path and reports the
 * constant "TraditionalToXml" as its expected name.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TraditionalToXml
{
    [Serializable]
    public class TraditionalToXmlDocument : Abstract.MrtDocument_Abs
    {
        /// <summary>
        /// Hands the path unchanged to the base constructor and does no further setup of its own.
        /// </summary>
        public TraditionalToXmlDocument(string documentPath) : base(documentPath) { }

        public override string ExpectedName
        {
            get
            {
                return "TraditionalToXml";
            }
        }
    }
}
