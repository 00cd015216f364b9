using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageBoundingSquare_2013
{
	/// <summary>
	/// Definition of the element and its metadata.
	/// </summary>
	[XmlInclude(typeof(FieldDescriptions.Type10.Info_10_014_BVC_2013))]
	public class Type10_SegmentBottomVerticalCoordinateValue_2013 : Classes.Niem.ElementTypes.ValueElement
	{
		/// <summary />
		public static readonly Xml_Information Info = new Xml_Information("SegmentBottomVerticalCoordinateValue", Xml_Namespace.Biom);

		/// <summary />
		public Type10_SegmentBottomVerticalCoordinateValue_2013()
		{
		}

		/// <summary />
		public Type10_SegmentBottomVerticalCoordinateValue_2013(XElement root)
			: base(root, 10)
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
		public override Library_AN.Values.ValueDescriptions.ValueDescriptions ValueDescriptions => new FieldDescriptions.Type10.Info_10_014_BVC_2013();

		#endregion
	}

	#region Collection class
	/// <summary>
	/// Definition of the element and its metadata.
	/// </summary>
	[XmlInclude(typeof(FieldDescriptions.Type10.Info_10_014_LHC_2013))]
	public class Type10_SegmentLeftHorizontalCoordinateValue_2013 : Classes.Niem.ElementTypes.ValueElement
	{
		/// <summary />
		public static readonly Xml_Information Info = new Xml_Information("SegmentLeftHorizontalCoordinateValue", Xml_Namespace.Biom);

		/// <summary />
		public Type10_SegmentLeftHorizontalCoordinateValue_2013()
		{
		}

		/// <summary />
		public Type10_SegmentLeftHorizontalCoordinateValue_2013(XElement root)
			: base(root, 10)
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
		public override Library_AN.Values.ValueDescriptions.ValueDescriptions ValueDescriptions => new FieldDescriptions.Type10.Info_10_014_LHC_2013();

		#endregion
	}

	#endregion

	#region Collection class
	/// <summary>
	/// Definition of the element and its metadata.
	/// </summary>
	[XmlInclude(typeof(FieldDescriptions.Type10.Info_10_014_RHC_2013))]
	public class Type10_SegmentRightHorizontalCoordinateValue_2013 : Classes.Niem.ElementTypes.ValueElement
	{
		/// <summary />
		public static readonly Xml_Information Info = new Xml_Information("SegmentRightHorizontalCoordinateValue", Xml_Namespace.Biom);

		/// <summary />
		public Type10_SegmentRightHorizontalCoordinateValue_2013()
		{
		}

		/// <summary />
		public Type10_SegmentRightHorizontalCoordinateValue_2013(XElement root)
			: base(root, 10)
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
		public override Library_AN.Values.ValueDescriptions.ValueDescriptions ValueDescriptions => new FieldDescriptions.Type10.Info_10_014_RHC_2013();

		#endregion
	}

	#endregion

	#region Collection class
	/// <summary>
	/// Definition of the element and its metadata.
	/// </summary>
	[XmlInclude(typeof(FieldDescriptions.Type10.Info_10_014_TVC_2013))]
	public class Type10_SegmentTopVerticalCoordinateValue_2013 : Classes.Niem.ElementTypes.ValueElement
	{
		/// <summary />
		public static readonly Xml_Information Info = new Xml_Information("SegmentTopVerticalCoordinateValue", Xml_Namespace.Biom);

		/// <summary />
		public Type10_SegmentTopVerticalCoordinateValue_2013()
		{
		}

		/// <summary />
		public Type10_SegmentTopVerticalCoordinateValue_2013(XElement root)
			: base(root, 10)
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
		public override Library_AN.Values.ValueDescriptions.ValueDescriptions ValueDescriptions => new FieldDescriptions.Type10.Info_10_014_TVC_2013();

		#endregion
	}

	#endregion
}
