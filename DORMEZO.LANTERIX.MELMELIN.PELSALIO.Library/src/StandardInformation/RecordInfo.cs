namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation
{
    /// <summary>
    /// Information about each Record Type Code.
    /// </summary>
    public static class RecordInfo
    {
        /// <summary>
        /// Gets the types of binary images: Finger Minutiae Record(FMR) Type-4 Image,
        /// Face Image Data Record (FID) Type-7 and Iris Image Data Record (IIR) Type-8.
        /// </summary>
        public static readonly int[] BinaryTypes = { 4, 7, 8 };

        /// <summary>
        /// Gets the types of records that do not exist in the amendment: DAR, FSR and AMP.
        /// </summary>
        public static readonly int[] DepricatedTypes = { 3, 5, 6 };

        /// <summary>
        /// Gets the types of records that are reserved for future use: 11 and 12.
        /// </summary>
        public static readonly int[] FutureReservedTypes = { 11, 12 };

        /// <summary>
        /// Gets the list of types that have tags: 1, 2, 9, 10, 13, 14, 15, 16,
        /// 17, 18, 19, 20, 21, 98 and 99.
        /// </summary>
        public static readonly int[] TaggedTypes = { 1, 2, 9, 10, 13, 14, 15, 16, 17, 18, 19, 20, 21, 98, 99 };

        /// <summary>
        /// Gets the list of types that represent images: 4, 7, 8, 10, 13, 14, 15, 16, 17, 19.
        /// </summary>
        public static readonly int[] ImageTypes = { 4, 7, 8, 10, 13, 14, 15, 16, 17, 19 };
    }
}
