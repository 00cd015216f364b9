/*
 * Data types a value may hold; the default zero value is Invalid.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values
{
    public enum eValueDataType
    {
        Invalid = 0,
        String,
        NonnegativeInteger,
        Integer,
        Decimal
    };
};
