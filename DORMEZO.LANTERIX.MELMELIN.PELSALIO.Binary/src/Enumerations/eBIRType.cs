namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations
{
	/// <summary>
	/// Enumeration of BIR types.
	/// </summary>
	public enum eBIRType
	{
		/// <summary>
		/// Default returned by SecurityFormat.BIRType unless a subclass overrides it.
		/// </summary>
		None,
		CBEFFHeaderPatronFormatPIV
	}
}
