/*
 * Parses a ridge-count extended data area: type code, length and extraction method, then as many
 * three-field triples of index, index and count as the declared length leaves room for. It adds no
 * test beyond the inherited one.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.RidgeCount.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.RidgeCount
{
    public class RidgeCountArea : ExtendedData
    {
        #region Objects and Variables
        #endregion

        #region Accessors
        #endregion

        #region Constructors
        public RidgeCountArea()
        {
        }

        public RidgeCountArea(byte[] data, ulong index)
        {
            Parse(data, index);
        }
        #endregion

        #region Methods
        public sealed override void Parse(byte[] data, ulong index)
        {
            Fields.Add(new ExtendedDataAreaTypeCode(data, index + Length));
            ExtendedDataAreaLength extendedDataAreaLength = new ExtendedDataAreaLength(data, index + Length);
            Fields.Add(extendedDataAreaLength);
            Fields.Add(new RidgeCountExtractionMethod(data, index + Length));
            // Here Length covers the three header fields, and the remaining bytes divided by 3
            // give the number of whole triples. If the header took 5 bytes and the declared length
            // is 21, then (21 - 5) / 3 = 5 triples, and the one leftover byte is not read. A
            // declared length not greater than the header gives 0 triples.
            ulong ridgeCounts = extendedDataAreaLength.NumericValue > Length ? (extendedDataAreaLength.NumericValue - Length) / 3 : 0;
            for (ulong i = 0; i < ridgeCounts; i++)
            {
                Fields.Add(new RidgeCountData_Index_1(data, index + Length));
                Fields.Add(new RidgeCountData_Index_2(data, index + Length));
                Fields.Add(new RidgeCountData_Count(data, index + Length));
            }
        }
        #endregion
    }
}
