/*
 * Holds a shared check that reports any field-type element as legacy-only.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests
{
    using System.Xml.Serialization;
    
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups;

    
    [XmlInclude(typeof(Result))]
    public static class FieldTypeElementTests
    {
        /// <summary>
        /// Reads nothing from fte except its formatted test name, so it always returns a level-1
        /// Warning, never a failure, whatever the element holds.
        /// </summary>
        public static Result TestLegacyElement(FieldTypeElement fte)
		{
			string name = fte.TestNameFormat("Legacy Element");
			Result result = new Result(eLevel.L1, name, eResult.Warning, "This element is for legacy use only.");

			return result;
		}
    }
}
