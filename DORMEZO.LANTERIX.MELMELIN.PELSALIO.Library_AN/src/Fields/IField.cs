using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields
{
    /// <summary>
    /// Shared contract of traditional fields and NIEM field elements.
    /// </summary>
    public interface IField
    {
        uint RecordType { get; }
        uint FieldNumber { get; }
        string Mnemonic { get; }
        string Guid { get; }
        List<Result> Results { get; }
    }
}
