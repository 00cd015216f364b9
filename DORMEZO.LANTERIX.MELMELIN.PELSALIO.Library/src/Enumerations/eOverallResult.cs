/*
 * Four overall outcomes, with None as the zero default.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations
{
    public enum eOverallResult
    {
        None,
        Pass,
        Fail,
        Warning
    }
}
