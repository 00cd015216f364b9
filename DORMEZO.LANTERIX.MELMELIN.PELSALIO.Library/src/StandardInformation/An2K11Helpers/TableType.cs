/*
 * Two-value enumeration of table versus figure, used by Table<T> in this namespace.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers
{
    public enum TableType
    {
        Table,
        Figure  
    }
}
