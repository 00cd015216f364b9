namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.Enumerations
{
	/// <summary>
	/// Enumeration defining the column indices in the batch processing DataTable.
	/// </summary>
	public enum eBioCtsBatchColumn
	{
		/// <summary>
		/// Column index for the result icon.
		/// </summary>
		ResultIcon = 0,

		/// <summary>
		/// Column index for the file name.
		/// </summary>
		FileName = 1,

		/// <summary>
		/// Column index for the file path.
		/// </summary>
		Path = 2,

		/// <summary>
		/// Column index for the output/log message.
		/// </summary>
		Output = 3
	}
}
