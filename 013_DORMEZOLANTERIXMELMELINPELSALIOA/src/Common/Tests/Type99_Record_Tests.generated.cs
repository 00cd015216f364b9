namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests
{
    using System.Xml.Serialization;
    
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Codes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.DomainElements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Lookups;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Proxy;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.CryptographicDataSimpleTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.MelmelinCustom.Color;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.MelmelinCustom.Compression;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.MelmelinCustom.HAF;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.MelmelinCustom.OperatorWork;

    
    /// <summary>
    /// Listed so that XML serialisation of results returned from here knows the Result type.
    /// </summary>
    [XmlInclude(typeof(Result))]
    public static class FieldTypeElementTests
    {
        /// <summary>
        /// This always returns a warning and never an error. A legacy element is reported but still
        /// accepted. The fte argument is used only to build the reported name.
        /// </summary>
        public static Result TestLegacyElement(FieldTypeElement fte)
		{
			// The name is built through the element's own formatter so that the warning carries
			// its field identity.
			string name = fte.TestNameFormat("Legacy Element");
			Result result = new Result(eLevel.FIELD, name, eResult.WARNING, "This element is for legacy use only.");

			return result;
		}
    }
}
