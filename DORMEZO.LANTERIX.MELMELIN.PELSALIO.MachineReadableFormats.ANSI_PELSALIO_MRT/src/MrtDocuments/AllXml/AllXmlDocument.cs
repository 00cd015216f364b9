using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.AllXml
{
    /// <summary>
    /// An XML transaction package that holds every element of the XML encoding, in the namespace
    /// given by prefix and xmlns. It is checked for well-formedness and its root; no schema is
    /// embedded for it.
    /// </summary>
    [Serializable]
    public class AllXmlDocument : MrtDocumentXml_Abs
    {
        public AllXmlDocument(string documentPath, bool saveLineNumbers = true, string prefix = null, string xmlns = null)
            : base(documentPath, saveLineNumbers, true, prefix, xmlns)
        {
        }

        public override string CollectionElementName { get { return AllXmlPackage.ElementName; } }
        public override string GetSchemaResourceLocalName { get { return null; } }
        public override string RootElementName { get { return AllXmlPackage.ElementName; } }

        protected override bool RefineRootElement(XElement ele, out MrtElement_Abs refinedRootEle)
        {
            refinedRootEle = ele == null ? null : new AllXmlPackage(ele);
            return refinedRootEle != null;
        }
    }

    /// <summary>The root element of an AllXml package.</summary>
    [Serializable]
    public class AllXmlPackage : MrtElement_Abs
    {
        public AllXmlPackage(XElement package) : base(package) { }
        public static string ElementName { get { return "PELSALIOBiometricInformationExchangePackage"; } }
        public override string ExpectedName { get { return ElementName; } }
    }
}
