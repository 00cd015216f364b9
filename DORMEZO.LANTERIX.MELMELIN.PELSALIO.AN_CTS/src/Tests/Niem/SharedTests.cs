using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem
{
    /// <summary>
    /// Tests shared by the NIEM polygon elements.
    /// </summary>
    public static class SharedTests
    {
        /// <summary>
        /// The vertex quantity of a polygon must equal the number of vertices it lists.
        /// </summary>
        public static Result VertexCountTest(FieldTypeElement polygon, string mnemonic)
        {
            string testName = polygon.TestNameFormat(mnemonic + "-VertexCount");
            ValueElement quantity = polygon.GetElementsByNameAndType<ValueElement>(PositionPolygonVertexQuantityBase.Info).FirstOrDefault();
            int vertices = polygon.GetElementsByNameAndType<FieldTypeElement>(PositionPolygonVertexBase.Info).Count;

            uint expected;
            if (quantity == null || !quantity.GetValueUint(out expected))
            {
                return new Result(eLevel.L2, testName, eResult.Message,
                    "Cannot Test (Missing Or Non-Numeric Vertex Quantity)");
            }

            eResult res = expected == vertices ? eResult.Ok : eResult.Error;
            return new Result(eLevel.L2, testName, res,
                string.Format("Vertex Quantity {0} {1} The Number Of Vertices ({2})", expected,
                    res == eResult.Ok ? "Equals" : "Does Not Equal", vertices));
        }
    }
}
