using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageDescriptionCode_2011;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageDescriptionCode_2013
{
	#region Collection class
	/// <summary>
	/// Definition of the element and its metadata.
	/// </summary>
	[XmlInclude(typeof(FieldDescriptions.Type10.Info_10_026_SXS_Niem_2013))]
	public class Type10_FaceImageDescriptionCode_2013 : Type10_FaceImageDescriptionCode_2011
	{
		/// <summary />
		public new static readonly Xml_Information Info = new Xml_Information("FaceImageDescriptionCode", Xml_Namespace.Biom);

		/// <summary />
		public Type10_FaceImageDescriptionCode_2013()
		{
		}

		/// <summary />
		public Type10_FaceImageDescriptionCode_2013(XElement root, uint recType)
			: base(root, recType )
		{
		}

		#region Properties and Methods

		/// <summary>
		/// The Field code descriptions associated with the value.
		/// </summary>
		/// <remarks>
		/// This property should be overridden if the element has a coded value/range recorded 
		/// in the Information.xsd via the f:Info and v:Value elements.
		/// </remarks>
		/// <value>The value description.</value>
		public override Library_AN.Values.ValueDescriptions.ValueDescriptions ValueDescriptions
		{
			// Only the code table differs from the 2011 class; cardinality and the renamed tests
			// are inherited unchanged. A new instance is built on each read.
			get { return new Info_10_026_SXS_Niem_2013(); }
		}
		#endregion

		#endregion
	}
}
