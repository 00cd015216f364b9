using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.Fields.Representation
{
	/// <summary>
	/// Specifies the raw Iris Image.
	/// </summary>
	public class ImageData : Field
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ImageData()
		{
			FieldName="Iris Image Data";
			// The field must hold at least one byte, matching the lower bound checked on the image
			// length.
			MinLength=1;
			MaxLength=4294967226;
			// The length of this field comes from the image length field, passed in to the
			// three-argument constructor.
			SpecialType=eSpecial.Image;
		}
		
		/// <summary>
		/// Assigned Constructor
		/// </summary>
		/// <param name="data">Data being tested</param>
		/// <param name="index">Current index within data</param>
		/// <param name="length">Length of the field (if data in a container)</param>
		public ImageData(byte[] data, ulong index, ulong length) : this() {Data=Parse(data,index,length);}
	}
}
