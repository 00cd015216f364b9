/*
 * Four result levels; a default-built Result uses L3.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations
{
    public enum eLevel
    {
        Parse,
        L1,
        L2,
        L3
    }
}
