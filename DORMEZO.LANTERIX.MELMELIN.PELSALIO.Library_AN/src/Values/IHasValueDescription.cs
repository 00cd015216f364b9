using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values
{
    /// <summary>
    /// A value together with the description (character and value constraints) it is tested against.
    /// </summary>
    public interface IHasValueDescription : IHasValue
    {
        ValueDescriptions.ValueDescriptions ValueDescriptions { get; }
        List<Result> Results { get; }
        uint Length { get; }
        string TestTitle { get; }
        string TestNameFormat(string testName, string testPrefix = null);
    }
}
