/*
 * Four condition kinds: Single, Any, All and General.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations
{
    public enum eCondType
    {
        Single,
        Any,
        All,
        General
    }
}
