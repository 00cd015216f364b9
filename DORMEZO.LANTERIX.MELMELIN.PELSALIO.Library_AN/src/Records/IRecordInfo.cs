using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records
{
    /// <summary>
    /// Which record types a version of the standard parses as binary or tagged, and which it
    /// deprecates, reserves or does not support.
    /// </summary>
    public interface IRecordInfo
    {
        uint[] BinaryTypes { get; }
        uint[] TaggedTypes { get; }
        uint[] DeprecatedTypes { get; }
        uint[] UnsupportedTaggedTypes { get; }
        List<ValueRange> ReservedRanges { get; }
    }
}
