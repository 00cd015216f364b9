namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.Enumerations
{
	/// <summary>
	/// Enumeration defining all the main tab items in the BioCTS application.
	/// </summary>
	internal enum eBioCtsTab
	{
		/// <summary>
		/// Binary validation batch testing tab.
		/// </summary>
		BinaryBatch,

		/// <summary>
		/// Binary record editor tab.
		/// </summary>
		BinaryEditor,

		/// <summary>
		/// Placeholder empty tab.
		/// </summary>
		Empty1,

		/// <summary>
		/// XML validation batch testing tab.
		/// </summary>
		XmlBatch,

		/// <summary>
		/// XML explorer navigation tab.
		/// </summary>
		XmlExplorer,

		/// <summary>
		/// XML file converter tab.
		/// </summary>
		XmlFileConverter,

		/// <summary>
		/// Placeholder empty tab.
		/// </summary>
		Empty2,

		/// <summary>
		/// Options configuration tab.
		/// </summary>
		Options,
	}
}
