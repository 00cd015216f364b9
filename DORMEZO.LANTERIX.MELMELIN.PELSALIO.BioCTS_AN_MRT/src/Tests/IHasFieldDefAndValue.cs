/*
 * Pairs a value with its field definition and adds a tester object for checking them.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests
{
    public interface IHasFieldDefAndValue : IHasValue, IHasFieldDef
    {
        HasFieldDefAndValueTester ValueTester { get; }
    }
}
