using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.ExtendedDataAreas.ZoneQuality.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Exceptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.ExtendedDataAreas.ZoneQuality {
	/// <summary>
	/// These includes let XmlSerializer handle the concrete field types stored in the base field
	/// list. Any new field type added here needs its own include.
	/// </summary>
	[XmlInclude( typeof( ExtendedDataAreaLength ) )]
	[XmlInclude( typeof( ExtendedDataAreaTypeCode ) )]
	[XmlInclude( typeof( CellHeight ) )]
	[XmlInclude( typeof( CellInformationBitDepth ) )]
	[XmlInclude( typeof( CellQualityData ) )]
	[XmlInclude( typeof( ZoneQualityVendorID ) )]
	[XmlInclude( typeof( ZoneQualityAlgorithm ) )]
	[XmlInclude( typeof( CellWidth ) )]
	public class ZoneQualityArea : ExtendedData {
		public ZoneQualityArea() {
		}

		/// <summary>
		/// Parses right away, so an instance built from bytes is fully populated.
		/// </summary>
		public ZoneQualityArea( byte[] data, ulong index ) {
			Parse( data, index );
		}

		/// <summary>
		/// Each field is read at index + Length, which is measured after the fields already added.
		/// Adding them in a different order shifts every later read.
		/// </summary>
		public sealed override void Parse( byte[] data, ulong index ) {
			Fields.Add( new ExtendedDataAreaTypeCode( data, index + Length ) );
			var length = new ExtendedDataAreaLength( data, index + Length );
			Fields.Add( length );
			Fields.Add( new ZoneQualityVendorID( data, index + Length ) );
			Fields.Add( new ZoneQualityAlgorithm( data, index + Length ) );
			Fields.Add( new CellWidth( data, index + Length ) );
			Fields.Add( new CellHeight( data, index + Length ) );
			Fields.Add( new CellInformationBitDepth( data, index + Length ) );
			// If the declared area length is below the bytes already read, there is no room for
			// cell data, so the fixed fields alone form the area.
			if( length.NumericValue < Length ) {
				//We done, nothing more to process
			} else {
				// The rest of the declared length is cell quality data. For example, a declared 20
				// with 9 bytes read leaves 11.
				ulong dataLength = length.NumericValue - Length;
				Fields.Add( new CellQualityData( data, index + Length, dataLength ) );
			}
		}
	}
}
