/*
 * Loads a TOTFields XML document from a path and exposes its parsed root. The overrides supply the
 * root name TOTFields, the collection name TOTField and the schema resource name, and
 * RefineRootElement turns the root element into a TOTFields object that parses and indexes the
 * entries.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Schemas;
using System;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTFields
{
	[Serializable]
	public class TOTFieldsDocument: MrtDocumentXml_Abs
	{
		#region Fields and Properties

		private TOTFields ele_TOTFields;
		public TOTFields TOTFields
		{
			get { return ele_TOTFields; }
			protected set { ele_TOTFields = value; }
		}

		#endregion Fields and Properties

		#region Methods

		public TOTFieldsDocument(string documentPath, bool saveLineNumbers = true)
			: base(documentPath, saveLineNumbers)
		{
		}

		public override string CollectionElementName { get { return TOTField.ElementName; } }

		public override string GetSchemaResourceLocalName { get { return SchemaResources.ResourceName_TOTField; } }

		public override string RootElementName { get { return TOTFields.ElementName; } }

		protected override bool RefineRootElement(XElement ele, out MrtElement_Abs refinedRootEle)
		{
			refinedRootEle = null;
			if (ele == null)
			{
				return false;
			}
			// Uses the TOTFields constructor defaults, so children are parsed and exceptions
			// logged.
			TOTFields = new TOTFields(ele);
			refinedRootEle = TOTFields;
			return true;
		}
		#endregion Methods
	}
}
