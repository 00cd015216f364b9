using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Schemas;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations
{
	/// <summary>
	/// A <see cref="MrtDocumentXml_Abs" /> with "configurations" as the <see cref="RootElement" />.
	/// </summary>
	[Serializable]
	public class ConfigurationsDocument : MrtDocumentXml_Abs
	{
		/// <param name="documentPath">The path of the document.</param>
		/// <param name="saveLineNumbers">Whether or not to save line numbers with each element read. This incurs a processing penalty.</param>
		public ConfigurationsDocument(string documentPath, bool saveLineNumbers = true)
			: base(documentPath, saveLineNumbers)
		{
		}

		/// <summary>
		/// The name of the collection element in this document.
		/// </summary>
		public override string CollectionElementName
		{
			// The config element is the repeating collection entry under the root.
			get
			{
				return Config.ElementName;
			}
		}

		/// <summary>
		/// The local name of the schema resource that matches this document type.
		/// </summary>
		public override string GetSchemaResourceLocalName
		{
			// Names the embedded schema used for this document type. It must stay in step with the
			// root and collection names below.
			get { return SchemaResources.ResourceName_configurations; }
		}

		/// <summary>
		/// The name of the root element in this document.
		/// </summary>
		public override string RootElementName
		{
			get
			{
				// Fully qualified to avoid a clash with the Configurations property declared in
				// this class.
				return MrtDocuments.Configurations.Configurations.ElementName;
			}
		}

		/// <summary>
		/// The <see cref="Configurations"></see>.
		/// </summary>
		public Configurations Configurations { get; protected set; }

		#region Refine Root Elements
		protected override bool RefineRootElement(XElement ele, out MrtElement_Abs refinedRootEle)
		{
			refinedRootEle = null;

			if (ele == null)
				return false;

			// Default arguments are used, so sub elements are parsed and data problems are logged
			// rather than thrown.
			this.Configurations = new Configurations(ele);
			refinedRootEle = this.Configurations;
			return true;
		}
		#endregion
	}
}
