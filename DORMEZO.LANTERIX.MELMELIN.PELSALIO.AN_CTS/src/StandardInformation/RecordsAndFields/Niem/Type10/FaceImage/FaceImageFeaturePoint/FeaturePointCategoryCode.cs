using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageFeaturePoint
{
	#region Collection class
	/// <summary>
	/// Definition of the element and its metadata.
	/// </summary>
	[XmlInclude(typeof(UndefinedElement))]
	[XmlInclude(typeof(Info_10_029_FPT_2011))]
	[XmlInclude(typeof(IdentificationID))]
	public class FeaturePointCategoryCode : Classes.Niem.ElementTypes.ValueElement
	{
		/// <summary />
		public static readonly Xml_Information Info = new Xml_Information("FeaturePointCategoryCode", Xml_Namespace.Biom);

		/// <summary />
		public FeaturePointCategoryCode()
		{
		}

		/// <summary />
        public FeaturePointCategoryCode(XElement root, uint recType)
			: base(root, recType)
		{}

        #region Properties and Methods

        /// <summary>
		/// The Field code descriptions associated with the value.
		/// </summary>
		/// <remarks>
		/// This property should be overridden if the element has a coded value/range recorded 
		/// in the Information.xsd via the f:Info and v:Value elements.
		/// </remarks>
		/// <value>The value description.</value>
		public override Library_AN.Values.ValueDescriptions.ValueDescriptions ValueDescriptions { get { return new Info_10_029_FPT_2011();} }

		/// <summary>
		/// Test the corresponding functions of the element.
		/// </summary>
		/// <remarks>
		/// This method should be overridden by child objects that have tests that
		/// are relative to the element. This method takes the place of multiple
		/// method public bool Test* methods.
		/// </remarks>
		public override void Test()
		{
		    // FieldNumber and Mnemonic are never set here, so the base tests run with the
		    // defaults; the value check uses ValueDescriptions, which returns a new table instance
		    // on each read.
		    base.Test();
		}

		#endregion

		#endregion
	}
}
