/*
 * Comparison tests applied to values, including a Range test; the default zero value is Invalid.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values
{
    public enum eValueTestType
    {
        Invalid = 0,
        GreaterThan,
        GreaterThanEqualTo,
        LessThan,
        LessThanEqualTo,
        EqualTo,
        NotEqualTo,
        Range
    };
};
