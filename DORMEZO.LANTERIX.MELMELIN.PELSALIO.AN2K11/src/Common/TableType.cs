/*
 * Distinguishes a table from a figure; Table is the default value.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common
{
    public enum TableType
    {
        Table,
        Figure
    }
}
