/*
 * Defines a document type whose expected name is the fixed text "XmlToTraditional", with
 * everything else coming from the base document.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.XmlToTraditional
{
    /// <summary>
    /// The path goes unchanged to the base constructor, and this class adds no state of its own.
    /// </summary>
    [Serializable]
    public class XmlToTraditionalDocument : MrtDocument_Abs
    {
        /* Constructors. ******************************************************/
        public XmlToTraditionalDocument(string documentPath)
            : base(documentPath) { }

        /* Properties. ********************************************************/
        public override string ExpectedName { get { return "XmlToTraditional"; } }
    }
}
