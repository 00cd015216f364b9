namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations
{
	/// <summary>
	/// Describes the data format that is supported.
	/// </summary>
	public enum eFormatSupported
	{
		/// <summary>
		/// Values are bit flags, so BinaryAndXml is 3 and a format supporting both can be tested
		/// with a bitwise AND against Binary or Xml.
		/// </summary>
		None = 0,

		/// <summary>
		/// The binary format is supported.
		/// </summary>
		Binary = 1,

		/// <summary>
		/// The XML format is supported.
		/// </summary>
		Xml = 2,

		/// <summary>
		/// Both the binary and XML formats are supported.
		/// </summary>
		BinaryAndXml = Binary | Xml
	}
}
