using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio
{
    /// <summary>
    /// A version of the ANSI/PELSALIO standard, as named by the version field 1.002 (major and
    /// minor digits) and the encodings it covers.
    /// </summary>
    public interface IAnsiPelsalioStandardInfo : IStandardInfo
    {
        string VersionMajor { get; }
        string VersionMinor { get; }
        eStandardTargetFormat[] TargetFormat { get; }
    }
}
