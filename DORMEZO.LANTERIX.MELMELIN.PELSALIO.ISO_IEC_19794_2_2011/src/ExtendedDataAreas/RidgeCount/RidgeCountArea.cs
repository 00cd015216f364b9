/*
 * Parses a ridge count extended data area into a flat field list and prints it grouped. Parse
 * reads a type code, a length and an extraction method. It then reads as many triples of first
 * index, second index and count as the declared length leaves room for. ToString pairs those back
 * into numbered groups by their position in each list.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.ExtendedDataAreas.RidgeCount.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.ExtendedDataAreas.RidgeCount {
	[XmlInclude( typeof( RidgeCountData_Count ) )]
	[XmlInclude( typeof( RidgeCountData_Index_1 ) )]
	[XmlInclude( typeof( ExtendedDataAreaTypeCode ) )]
	[XmlInclude( typeof( ExtendedDataAreaLength ) )]
	[XmlInclude( typeof( RidgeCountExtractionMethod ) )]
	[XmlInclude( typeof( RidgeCountData_Index_2 ) )]
	public class RidgeCountArea : ExtendedData {
		public RidgeCountArea() {
		}

		public RidgeCountArea( byte[] data, ulong index ) {
			Parse( data, index );
		}

		public sealed override void Parse( byte[] data, ulong index ) {
			// Each field is read at index + Length, the size of the fields already added, so the
			// order of these Add calls is the byte order of the area. The length field is built
			// before it is added so its value is at hand below.
			Fields.Add( new ExtendedDataAreaTypeCode( data, index + Length ) );
			var length = new ExtendedDataAreaLength( data, index + Length );
			Fields.Add( length );
			Fields.Add( new RidgeCountExtractionMethod( data, index + Length ) );

			// This guard keeps the unsigned subtraction below from wrapping when the declared
			// length is smaller than what has been read.
			if( length.NumericValue < Length ) {
				//We done, nothing more to process
			} else {
				ulong dataLength = length.NumericValue - Length;

				// The body is split into 3-byte groups, and integer division drops any remainder:
				// 10 remaining bytes give n = 3, leaving one byte unparsed.
				ulong n = dataLength / 3;
				for( ulong i = 0; i < n; i++ ) {
					Fields.Add( new RidgeCountData_Index_1( data, index + Length ) );
					Fields.Add( new RidgeCountData_Index_2( data, index + Length ) );
					Fields.Add( new RidgeCountData_Count( data, index + Length ) );
				}
			}
		}

		public override string ToString() {
			var sb = new StringBuilder();
			sb.AppendLine( "Begin ExtendedData" );
			sb.AppendLine( ResultListFormatter.PrintResults( Results ) );
			sb.AppendLine();
			sb.AppendLine( GetFirstFieldByType( typeof( RidgeCountExtractionMethod ) ).ToString() );

			var idx1List = GetAllFieldsByType( typeof ( RidgeCountData_Index_1 ) );
			var idx2List = GetAllFieldsByType( typeof ( RidgeCountData_Index_2 ) );
			var countList = GetAllFieldsByType( typeof ( RidgeCountData_Count ) );

			// Taking the smallest of the three counts keeps every index in the loop valid even if
			// the lists differ in length.
			var la = new List<int>() { idx1List.Count, idx2List.Count, countList.Count };
			int n = ListUtilities.FindMinInList( la );

			for( int i = 0; i < n; i++ ) {
				sb.AppendLine( string.Format("Ridge Group {0}", i + 1) );
				sb.AppendLine( idx1List[i].ToString() );
				sb.AppendLine( idx2List[i].ToString() );
				sb.AppendLine( countList[i].ToString() );
				sb.AppendLine( string.Format("End Ridge Group {0}", i + 1) );
				sb.AppendLine();
			}

			sb.AppendLine( "End ExtendedData" );
			sb.AppendLine();
			return sb.ToString();
		}
	}
}
