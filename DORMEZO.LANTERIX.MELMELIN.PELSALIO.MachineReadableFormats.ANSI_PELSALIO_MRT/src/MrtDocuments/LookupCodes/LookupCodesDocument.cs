/*
 * Binds a lookup-codes XML file to the base document loader. It names the root element, the
 * repeated LookupCode element and the schema resource to use. It also turns the root into a
 * LookupCodes object that parses and groups the entries.
 */
using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Schemas;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.LookupCodes
{
    [Serializable]
    public class LookupCodesDocument : MrtDocumentXml_Abs
    {
        public LookupCodesDocument(string documentPath, bool saveLineNumbers = true) : base(documentPath, saveLineNumbers)
        {
            
        }

        public override string CollectionElementName
        {
            get { return LookupCode.ElementName; }
        }

        public override string GetSchemaResourceLocalName
        {
	        get { return SchemaResources.ResourceName_Lookup; }
        }

	    public override string RootElementName { get { return MrtDocuments.LookupCodes.LookupCodes.ElementName; } }

	    LookupCodes lookupCodes;
	    public LookupCodes LookupCodes { get { return lookupCodes; } protected set{ lookupCodes = value; } }
	    /// <summary>
	    /// Returns false for a null root; otherwise builds LookupCodes with its default settings
	    /// and exposes it both through the property and the out parameter.
	    /// </summary>
	    protected override bool RefineRootElement(XElement ele, out MrtElement_Abs refinedRootEle)
        {
            refinedRootEle = null;
	        if (ele == null)
	        {
		        return false;
	        }

	        this.LookupCodes = new LookupCodes(ele);
	        refinedRootEle = this.LookupCodes;
            return true;
        }
    }
}
