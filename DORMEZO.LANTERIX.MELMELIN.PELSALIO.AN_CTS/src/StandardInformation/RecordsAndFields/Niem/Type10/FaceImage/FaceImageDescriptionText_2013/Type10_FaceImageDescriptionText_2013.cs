using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageDescriptionText_2011;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageDescriptionText_2013
{
	#region Collection class
	/// <summary>
	/// Definition of the element and its metadata.
	/// </summary>
	[XmlInclude(typeof(FieldDescriptions.Type10.Info_10_026_SXS_2013))]
	public class Type10_FaceImageDescriptionText_2013 : Type10_FaceImageDescriptionText_2011
	{
		/// <summary />
		public new static readonly Xml_Information Info = new Xml_Information("FaceImageDescriptionText", Xml_Namespace.Biom);

		/// <summary />
		public Type10_FaceImageDescriptionText_2013()
		{
		}

        /// <summary />
        public Type10_FaceImageDescriptionText_2013(XElement root, uint recType)
			: base(root, recType)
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
			// The 2013 variant changes only this description table and inherits the 2011
			// cardinality and test naming.
			get { return new FieldDescriptions.Type10.Info_10_026_SXS_2013(); }
		}
		#endregion

        #endregion
    }
}
