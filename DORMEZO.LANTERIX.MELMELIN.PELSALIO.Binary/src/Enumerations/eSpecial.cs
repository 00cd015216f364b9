namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations
{
	/// <summary>
	/// Enumeration of fields that are connected to other fields.
	/// </summary>
	public enum eSpecial
	{
		/// <summary>
		/// A value representing the overall length of the record, not just the header record.
		/// </summary>
		RecordLength,

		/// <summary>
		/// A value for the representation length (the sum of the representation length and all subsequent data up to the start of the next representation record)
		/// </summary>
		RepresentationLength,

		/// <summary>
		/// A value for the extended data length (the sum of the extended data area length and all subsequent data up to the start of the image data)
		/// </summary>
		ExtendedDataAreaLength,

		/// <summary>
		/// A value for the number of expected representations - always contained in the generalized header
		/// </summary>
		NumberOfRepresentations,

		/// <summary>
		/// The image bit depth. Expect to see this in the extended data area only.
		/// </summary>
		ImageBitDepth,

		/// <summary>
		/// The image height. Expect to see this in the extended data area only.
		/// </summary>
		ImageHeight,

		/// <summary>
		/// The image width. Expect to see this in the extended data area only.
		/// </summary>
		ImageWidth,

		/// <summary>
		/// The image length value, either height or width, depending on what format is requested.
		/// </summary>
		ImageLength,

		/// <summary>
		/// The image data. Expect to see its length based on other field values, or the end of the record.
		/// </summary>
		Image,

		/// <summary>
		/// Default value indicating no special type.
		/// </summary>
		None
	}
}
