using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Schemas;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTRecords
{
    /// <summary>
    /// A TOT records table file: the record types and counts each type of transaction holds.
    /// </summary>
    [Serializable]
    public class TOTRecordsDocument : MrtDocumentXml_Abs
    {
        public TOTRecordsDocument(string documentPath, bool saveLineNumbers = true)
            : base(documentPath, saveLineNumbers)
        {
        }

        public TOTRecords TOTRecords { get; protected set; }

        public override string CollectionElementName { get { return TOTRecord.ElementName; } }
        public override string GetSchemaResourceLocalName { get { return SchemaResources.ResourceName_TOTRecord; } }
        public override string RootElementName { get { return TOTRecords.ElementName; } }

        protected override bool RefineRootElement(XElement ele, out MrtElement_Abs refinedRootEle)
        {
            refinedRootEle = null;
            if (ele == null) { return false; }
            TOTRecords = new TOTRecords(ele);
            refinedRootEle = TOTRecords;
            return true;
        }
    }
}
