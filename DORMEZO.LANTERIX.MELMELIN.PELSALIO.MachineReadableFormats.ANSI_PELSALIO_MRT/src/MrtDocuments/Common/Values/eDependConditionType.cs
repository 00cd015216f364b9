/*
 * Kinds of dependency condition; zero is Invalid, so an unset value reads as invalid.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values
{
    public enum eDependConditionType
    {
        Invalid = 0,
        Set,
        Equality,
        InEquality,
        Comparison,
        DoubleComparison
    };
};
