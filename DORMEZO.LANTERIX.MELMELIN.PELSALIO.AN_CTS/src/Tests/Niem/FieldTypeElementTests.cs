/*
 * Builds a fixed level-1 warning result that marks a field type element as legacy-only, titled by
 * the element's own test-name formatting.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem
{
    [XmlInclude(typeof(Result))]
    public static class FieldTypeElementTests
    {
        public static Result TestLegacyElement(FieldTypeElement fte)
        {
            string name = fte.TestNameFormat("Legacy Element");
            // The element's content is never inspected, so every element passed in gets this same
            // warning.
            return new Result(eLevel.L1, name, eResult.Warning, "This element is for legacy use only.");
        }
    }
}
