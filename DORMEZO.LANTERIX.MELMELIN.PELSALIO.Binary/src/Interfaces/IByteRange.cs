namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces
{
	/// <summary>
	/// Interface to describe a structure that is defined by a range of bytes in a larger array.
	/// </summary>
	public interface IByteRange
	{
		/// <summary>
		/// Gets the length of this structure.
		/// </summary>
		ulong Length { get; }

		/// <summary>
		/// Gets or sets the start index, or offset, of where this structure starts in a larger array.
		/// </summary>
		ulong StartIdx { get; set; }
	}
}
