/*
 * Builds the 2013 face-image bounding-square element from its XML node by turning each child
 * element into a typed wrapper. The constructor that takes a node passes the node and the record
 * type to the base class. Refine then walks the node's direct children and appends one entry per
 * child to Elements. Because it reads RootNode and RecordType, both must already be set when it
 * runs.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageBoundingSquare;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageBoundingSquare_2013
{
    #region Collection class

    /// <summary>
    /// Definition of the element and its metadata.
    /// </summary>
    [XmlInclude(typeof (Type10_FaceImageBoundingCategoryCode_2013))]
	[XmlInclude(typeof(Type10_SegmentBottomVerticalCoordinateValue_2013))]
	[XmlInclude(typeof(Type10_SegmentLeftHorizontalCoordinateValue_2013))]
	[XmlInclude(typeof(Type10_SegmentRightHorizontalCoordinateValue_2013))]
	[XmlInclude(typeof(Type10_SegmentTopVerticalCoordinateValue_2013))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type10_FaceImageBoundingSquare_2013 : Type10_FaceImageBoundingSquare
    {
        /// <summary />
        public static readonly Xml_Information Info = new Xml_Information("FaceImageBoundingSquare", Xml_Namespace.Biom);

        /// <summary />
        public Type10_FaceImageBoundingSquare_2013()
        {
        }

         /// <summary />
		 public Type10_FaceImageBoundingSquare_2013(XElement root, uint recType)
			: base(root, recType)
		{
		 }   

		#region Properties and Methods

        /// <summary>
		/// Initialize the Elements list with the element children that the schema defines
		/// as well as any unknown/undefined elements.
		/// </summary>
        /// <remarks>
		/// This method should be called by each constructor method.
		/// </remarks>
		public sealed override void Refine()
		{

			// Only direct children are visited, in document order, and each one adds at most one
			// entry. Elements is appended to and never cleared here, so a second call would add
			// every child again.
			foreach (XElement xi in RootNode.Elements())
			{
                // Names are compared as fully qualified names, so a child with a matching local
                // name in another namespace falls through to UndefinedElement. The first matching
                // branch wins. For example, a SegmentTopVerticalCoordinateValue child in the Biom
                // namespace becomes a Type10_SegmentTopVerticalCoordinateValue_2013. Comment
                // elements are dropped without an entry, and any other child is kept as an
                // UndefinedElement tagged with this element's Info and RecordType.
                if (xi.FullyQualifiedName() == Type10_FaceImageBoundingCategoryCode_2013.Info.FullyQualifiedElementName)
					Elements.Add(new Type10_FaceImageBoundingCategoryCode_2013(xi));
				else if (xi.FullyQualifiedName() == Type10_SegmentBottomVerticalCoordinateValue_2013.Info.FullyQualifiedElementName)
					Elements.Add(new Type10_SegmentBottomVerticalCoordinateValue_2013(xi));
				else if (xi.FullyQualifiedName() == Type10_SegmentLeftHorizontalCoordinateValue_2013.Info.FullyQualifiedElementName)
					Elements.Add(new Type10_SegmentLeftHorizontalCoordinateValue_2013(xi));
				else if (xi.FullyQualifiedName() == Type10_SegmentRightHorizontalCoordinateValue_2013.Info.FullyQualifiedElementName)
					Elements.Add(new Type10_SegmentRightHorizontalCoordinateValue_2013(xi));
				else if (xi.FullyQualifiedName() == Type10_SegmentTopVerticalCoordinateValue_2013.Info.FullyQualifiedElementName)
					Elements.Add(new Type10_SegmentTopVerticalCoordinateValue_2013(xi));
				else if (xi.FullyQualifiedName() == SharedConstants.CommentId)
					continue;
				else
					Elements.Add(new UndefinedElement(xi, Info, RecordType));
			}
		}
		#endregion
	}

	#endregion
}
