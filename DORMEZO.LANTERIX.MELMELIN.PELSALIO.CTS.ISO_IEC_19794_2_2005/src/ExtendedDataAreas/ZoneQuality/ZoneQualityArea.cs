/*
 * Parses a zonal quality extended data area into fields in a fixed order: type code, area length,
 * cell width, cell height, bit depth, then the cell quality bytes. Each field is read at index
 * plus the current Length, so the order of the Add calls sets where each one starts.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.ZoneQuality
{
    public class ZoneQualityArea : ExtendedData
    {
        public ZoneQualityArea()
            : base()
        {
        }

        public ZoneQualityArea(byte[] data, ulong index)
            : this()
        {
            Parse(data, index);
        }

        public override sealed void Parse(byte[] data, ulong index)
        {
            Fields.Add(new ExtendedDataAreaTypeCode(data, index + Length));
            ExtendedDataAreaLength extendedDataAreaLength = new ExtendedDataAreaLength(data, index + Length);
            Fields.Add(extendedDataAreaLength);
            Fields.Add(new ZoneQuality.Fields.CellWidth(data, index + Length));
            Fields.Add(new ZoneQuality.Fields.CellHeight(data, index + Length));
            Fields.Add(new ZoneQuality.Fields.CellInformationBitDepth(data, index + Length));
            // For example, if Length covers the 7 bytes of the five fixed fields, an area length
            // of 20 leaves 13 bytes of cell quality data.
            ulong dataLength = extendedDataAreaLength.NumericValue - Length;
            Fields.Add(new ZoneQuality.Fields.CellQualityData(data, index + Length, dataLength));
        }
    }
}
