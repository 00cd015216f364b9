/*
 * Loads a record type description file from a path and ties it to the RecordTypeDesc model. The
 * overrides name the expected root element, the repeated RecordDesc element and the schema
 * resource. RefineRootElement turns the root XML element into a RecordTypeDesc and keeps it in the
 * property of that name.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.RecordTypeDesc
{
	using Abstract;
	using Schemas;
	using System;
    using System.Xml.Linq;

    [Serializable]
	public class RecordTypeDescDocument : MrtDocumentXml_Abs
	{
		#region Constructors

		public RecordTypeDescDocument(string documentPath, bool saveLineNumbers = true)
			: base(documentPath, saveLineNumbers, true, null, null)
        {
        }
		#endregion Constructors

		#region Overrides

		public override string CollectionElementName
		{
			get { return RecordDesc.ElementName; }
		}

		public override string GetSchemaResourceLocalName
		{
			get { return SchemaResources.ResourceName_RecordTypeDesc; }
		}

		public override string RootElementName
		{
			get { return RecordTypeDesc.ElementName; }
		}

		#endregion Overrides

		#region Properties

		public RecordTypeDesc RecordTypeDesc { get; protected set; }

		#endregion Properties

		#region Methods

		protected override bool RefineRootElement(XElement ele, out MrtElement_Abs refinedRootEle)
		{
			refinedRootEle = null;
			if (ele == null)
			{
				return false;
			}
			else
			{
				// Built with default arguments, so its children are parsed and logExceptions is
				// true.
				this.RecordTypeDesc = new RecordTypeDesc(ele);
				refinedRootEle = RecordTypeDesc;
			}

			return true;
		}

		#endregion Methods
	}
}
