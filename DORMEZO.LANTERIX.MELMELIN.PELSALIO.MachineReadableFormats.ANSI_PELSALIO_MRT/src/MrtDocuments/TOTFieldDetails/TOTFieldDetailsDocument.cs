/*
 * Represents one XML file of TOT field details and gives the base document class the root name,
 * collection element name and schema resource it needs. Through RefineRootElement it builds the
 * parsed TOTFieldDetails root and exposes it as a property.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Schemas;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using System;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTFieldDetails
{
    [Serializable]
    public class TOTFieldDetailsDocument : MrtDocumentXml_Abs
    {
        #region Constructor(s)

        public TOTFieldDetailsDocument(string documentPath, bool saveLineNumbers = true)
            : base(documentPath, saveLineNumbers, true) {}

        #endregion // Constructor(s)

        #region Overrides / Overloads

        public override string CollectionElementName { get { return TOTFieldDetail.ElementName; } }

        public override string GetSchemaResourceLocalName { get { return SchemaResources.ResourceName_TOTFieldDetail; } }

        public override string RootElementName { get { return TOTFieldDetails.ElementName; } }

        public TOTFieldDetails TOTFieldDetails { get; protected set; }

        /// <summary>
        /// Builds the root with the TOTFieldDetails defaults, parsing its children with logging on.
        /// A null element returns false and leaves the property unset.
        /// </summary>
        protected override bool RefineRootElement(XElement ele, out MrtElement_Abs refinedRootEle)
        {
            refinedRootEle = null;
            if (ele == null) { return false; }

            TOTFieldDetails = new TOTFieldDetails(ele);
            refinedRootEle = TOTFieldDetails;
            return true;
        }

        #endregion // Overrides / Overloads
    }
}
