namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records
{
    /// <summary>
    /// A record class that only serves to hold some convenient static collections of record information
    /// </summary>
    public static class RecordInfo
    {
        /// <summary>
        /// The lists overlap. Types 4, 7 and 8 are in both BinaryTypes and ImageTypes, so a type
        /// can match more than one list.
        /// </summary>
        public static readonly int[] BinaryTypes = new int[] { 4, 7, 8 };
        public static readonly int[] DepricatedTypes = new int[] { 3, 5, 6 };
        public static readonly int[] FutureReservedTypes = new int[] { 11, 12 };
        public static readonly int[] TaggedTypes = new int[] { 1, 2, 9, 10, 13, 14, 15, 16, 17, 18, 19, 20, 21, 98, 99 };
        public static readonly int[] ImageTypes = new int[] { 4, 7, 8, 10, 13, 14, 15, 16, 17, 19 }; 
    }
}
