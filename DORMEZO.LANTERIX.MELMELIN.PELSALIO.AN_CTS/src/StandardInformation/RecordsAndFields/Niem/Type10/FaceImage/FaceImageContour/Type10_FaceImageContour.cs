/*
 * Models the face-image contour field of a Type 10 record. The node constructor fixes the field's
 * number, mnemonic, cardinality bounds and required child kinds, then calls Refine to turn each
 * child element into a typed wrapper. Children receive this element's RecordType and FieldNumber,
 * so both values have to be in place before Refine runs.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageContour
{
	#region Collection class
	/// <summary>
	/// Definition of the element and its metadata.
	/// </summary>
	[XmlInclude(typeof(PositionPolygonVertexQuantityBase))]
	[XmlInclude(typeof(Type10_FaceImageContourCategoryCode))]
	[XmlInclude(typeof(PositionPolygonVertexBase))]
	[XmlInclude(typeof(UndefinedElement))]
	public class Type10_FaceImageContour : FieldTypeElement
	{
		/// <summary />
		public static readonly Xml_Information Info = new Xml_Information("FaceImageContour", Xml_Namespace.Biom);

		/// <summary />
		public Type10_FaceImageContour()
		{
		}

		/// <summary />
        public Type10_FaceImageContour(XElement root, uint recType)
			: base(root, recType)
		{
			// This is assigned before Refine because Refine passes FieldNumber into the
			// vertex-quantity and vertex wrappers. If it were set afterwards, those children would
			// receive the earlier value.
			FieldNumber = 33;
			Mnemonic = "FEC";
			CardinalityMin = 0;
			CardinalityMax=12;
			// Lists the three child kinds that Refine recognises, identified by their Info
			// objects.
			MandatoryElements = new List<Xml_Information> {Type10_FaceImageContourCategoryCode.Info, PositionPolygonVertexQuantityBase.Info, PositionPolygonVertexBase.Info};

            Refine();
		}

		/// <summary>
		/// Initialize the Elements list with the element children that the schema defines
		/// as well as any unknown/undefined elements.
		/// </summary>
        /// <remarks>
		/// This method should be called by each constructor method.
		/// </remarks>
		public sealed override void Refine()
		{
			foreach (XElement xi in RootNode.Elements())
			{
				// Each direct child is matched by fully qualified name, and the first match wins.
				// The vertex wrapper's CardinalityMin is raised to 3 by the object initializer,
				// which runs after its constructor and so overrides any value the constructor set.
				// Comment elements are skipped, and unrecognised children are kept as
				// UndefinedElement tagged with this element's Info and RecordType.
				if (xi.FullyQualifiedName() == Type10_FaceImageContourCategoryCode.Info.FullyQualifiedElementName)
					Elements.Add(new Type10_FaceImageContourCategoryCode(xi, RecordType));
				else if (xi.FullyQualifiedName() == PositionPolygonVertexQuantityBase.Info.FullyQualifiedElementName)
					Elements.Add(new PositionPolygonVertexQuantityBase(xi, RecordType, FieldNumber, 2));
				else if (xi.FullyQualifiedName() == PositionPolygonVertexBase.Info.FullyQualifiedElementName)
					Elements.Add(new PositionPolygonVertexBase(xi, RecordType, FieldNumber){CardinalityMin = 3});
				else if (xi.FullyQualifiedName() == SharedConstants.CommentId)
					continue;
				else
					Elements.Add(new UndefinedElement(xi, Info, RecordType));
			}
		}
	}

	#endregion
}
