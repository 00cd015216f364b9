using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields
{
    /// <summary>
    /// One value inside a subfield, which keeps its own Results separate from those of its field.
    /// </summary>
    public interface IInformationItem : IHasValue
    {
        byte[] Data { get; set; }
        string DataString { get; set; }
        string Mnemonic { get; set; }
        uint Length { get; }
        uint ParentRecordType { get; set; }
        uint ParentFieldNumber { get; set; }
        List<Result> Results { get; set; }
        string TestNameFormat(string testName, string testPrefix = null);
        void Test();
    }
}
