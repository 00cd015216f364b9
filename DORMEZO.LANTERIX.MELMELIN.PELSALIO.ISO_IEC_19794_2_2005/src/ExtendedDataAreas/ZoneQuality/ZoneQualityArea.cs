/*
 * Parses one zone quality extended data area by reading its fields in a fixed order. The order is
 * type code, length, cell width, cell height, bit depth, then the cell quality bytes. Each field
 * is read at index plus the area's current Length, so every read depends on Length already
 * covering the fields added before it. The declared area length then decides how many bytes are
 * left for the quality data.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas.ZoneQuality {
  /// <summary>
  /// The XmlInclude attributes name the concrete field types held in Fields, so XML serialization
  /// can write and read them through their base type.
  /// </summary>
  [System.Xml.Serialization.XmlInclude (typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas.ZoneQuality.Fields.CellQualityData))][System.Xml.Serialization.XmlInclude (typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas.ZoneQuality.Fields.CellWidth))][System.Xml.Serialization.XmlInclude (typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas.ZoneQuality.Fields.CellInformationBitDepth))][System.Xml.Serialization.XmlInclude (typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas.ExtendedDataAreaTypeCode))][System.Xml.Serialization.XmlInclude (typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas.ZoneQuality.Fields.CellHeight))][System.Xml.Serialization.XmlInclude (typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas.ExtendedDataAreaLength))]public class ZoneQualityArea : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.ExtendedData {
    public ZoneQualityArea ()
    {
    }

    public ZoneQualityArea (byte[] data, ulong index)
    {
      // Parse is sealed, so the constructor always runs this class's version.
      Parse (data, index);
    }

    public sealed override void Parse (byte[] data, ulong index)
    {
      // The order of these calls matches the byte layout, and reordering them would read each
      // field from the wrong offset.
      Fields.Add (new ExtendedDataAreaTypeCode (data, index + Length));
      // The length field is kept in a local as well as added to Fields, because its value sizes
      // the quality data below.
      ExtendedDataAreaLength length = new ExtendedDataAreaLength (data, index + Length);
      Fields.Add (length);
      Fields.Add (new DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas.ZoneQuality.Fields.CellWidth (data, index + Length));
      Fields.Add (new DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas.ZoneQuality.Fields.CellHeight (data, index + Length));
      Fields.Add (new DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas.ZoneQuality.Fields.CellInformationBitDepth (data, index + Length));
      // The header fields take 2 + 2 + 1 + 1 + 1 = 7 bytes. If Length counts those bytes and the
      // declared length is 20, the quality data gets 13 bytes.
      ulong qualityLength = length.NumericValue - Length;
      Fields.Add (new DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas.ZoneQuality.Fields.CellQualityData (data, index + Length, qualityLength));
    }
  }
}
