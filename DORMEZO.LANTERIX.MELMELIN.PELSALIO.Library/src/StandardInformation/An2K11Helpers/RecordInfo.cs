/*
 * Fixed arrays of record type numbers grouped by category; the groups overlap, since 4, 7 and 8
 * appear in both BinaryTypes and ImageTypes.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers
{
    public static class RecordInfo
    {
        public static readonly int[] BinaryTypes = {4, 7, 8};

        public static readonly int[] DepricatedTypes = {3, 5, 6};

        public static readonly int[] FutureReservedTypes = {11, 12};

        public static readonly int[] TaggedTypes = {1, 2, 9, 10, 13, 14, 15, 16, 17, 18, 19, 20, 21, 98, 99};

        public static readonly int[] ImageTypes = {4, 7, 8, 10, 13, 14, 15, 16, 17, 19};
    }
}
