/*
 * Parses the face image bounding square field, field number 14 under mnemonic FIP. Its children
 * are four edge coordinates and an optional category code. The constructor lists the four
 * coordinates as mandatory and calls Refine, which matches each child XML element by fully
 * qualified name, wraps it in the matching value class, keeps unknown children as UndefinedElement
 * and skips comments. Each value class fixes its own cardinality, takes its allowed values from an
 * Info_10_014 description class and passes record type 10 to its base.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageBoundingSquare
{
	[XmlInclude(typeof(Type10_SegmentBottomVerticalCoordinateValue))]
	[XmlInclude(typeof(Type10_FaceImageBoundingCategoryCode))]
	[XmlInclude(typeof(Type10_SegmentTopVerticalCoordinateValue))]
	[XmlInclude(typeof(UndefinedElement))]
	[XmlInclude(typeof(Type10_SegmentLeftHorizontalCoordinateValue))]
	[XmlInclude(typeof(Type10_SegmentRightHorizontalCoordinateValue))]
	public class Type10_FaceImageBoundingSquare : FieldTypeElement
	{
		public new static readonly Xml_Information Info = new Xml_Information("FaceImageBoundingSquare", Xml_Namespace.Biom);

		public Type10_FaceImageBoundingSquare()
		{
		}
		public Type10_FaceImageBoundingSquare(XElement root, UInt32 recType)
			: base(root, recType)
		{
			FieldNumber = 14;
			Mnemonic = "FIP";
			CardinalityMin = 0;
			CardinalityMax = 1;
			// The category code is left out of this list and declared 0..1 below, so only the four
			// coordinates are required here; each coordinate is declared 1..1.
			MandatoryElements = new List<Xml_Information>() { Type10_SegmentBottomVerticalCoordinateValue.Info, Type10_SegmentLeftHorizontalCoordinateValue.Info, Type10_SegmentRightHorizontalCoordinateValue.Info, Type10_SegmentTopVerticalCoordinateValue.Info };
			Refine();
		}
        /// <summary>
        /// This override is not sealed, so a derived class may replace it, and C# dispatches the
        /// call in the constructor to the most derived override.
        /// </summary>
        public override void Refine()
        {
            foreach (XElement node in RootNode.Elements())
            {
                string fqn = XNode_Ext.FullyQualifiedName(node);
                if (fqn == Type10_FaceImageBoundingCategoryCode.Info.FullyQualifiedElementName)
                {
                    // Children are built from the node alone, because their constructors supply
                    // record type 10 themselves. This field's RecordType is not passed on to them,
                    // whereas UndefinedElement below does receive it.
                    Elements.Add(new Type10_FaceImageBoundingCategoryCode(node));
                }
                else if (fqn == Type10_SegmentBottomVerticalCoordinateValue.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_SegmentBottomVerticalCoordinateValue(node));
                }
                else if (fqn == Type10_SegmentLeftHorizontalCoordinateValue.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_SegmentLeftHorizontalCoordinateValue(node));
                }
                else if (fqn == Type10_SegmentRightHorizontalCoordinateValue.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_SegmentRightHorizontalCoordinateValue(node));
                }
                else if (fqn == Type10_SegmentTopVerticalCoordinateValue.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_SegmentTopVerticalCoordinateValue(node));
                }
                else if (fqn != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
	}
	[XmlInclude(typeof(Info_10_014_BBC_2011))]
	public class Type10_FaceImageBoundingCategoryCode : ValueElement
	{
		public new static readonly Xml_Information Info = new Xml_Information("FaceImageBoundingCategoryCode", Xml_Namespace.Biom);

		public Type10_FaceImageBoundingCategoryCode()
		{
		}
		/// <summary>
		/// Passes record type 10 to ValueElement. Field number and mnemonic are not set here,
		/// unlike the value elements of the attribute and boundary fields.
		/// </summary>
		public Type10_FaceImageBoundingCategoryCode(XElement root)
			: base(root, 10)
		{
			CardinalityMin = 0;
			CardinalityMax = 1;
		}
		/// <summary>
		/// Returns a new Info_10_014_BBC_2011 on every read, so no description object is shared
		/// between elements.
		/// </summary>
		public override ValueDescriptions ValueDescriptions { get { return new Info_10_014_BBC_2011(); } }
	}
	[XmlInclude(typeof(Info_10_014_BVC_2011))]
	public class Type10_SegmentBottomVerticalCoordinateValue : ValueElement
	{
		public new static readonly Xml_Information Info = new Xml_Information("SegmentBottomVerticalCoordinateValue", Xml_Namespace.Biom);

		public Type10_SegmentBottomVerticalCoordinateValue()
		{
		}
		/// <summary>
		/// Required exactly once per bounding square, like the other three coordinates; only the
		/// description class changes between them.
		/// </summary>
		public Type10_SegmentBottomVerticalCoordinateValue(XElement root)
			: base(root, 10)
		{
			CardinalityMin = 1;
			CardinalityMax = 1;
		}
		public override ValueDescriptions ValueDescriptions  { get { return new Info_10_014_BVC_2011(); } }
	}
	/// <summary>
	/// The left, right and top coordinates follow the same pattern as the bottom one, each pointing
	/// at its own Info_10_014 description class.
	/// </summary>
	[XmlInclude(typeof(Info_10_014_LHC_2011))]
	public class Type10_SegmentLeftHorizontalCoordinateValue : ValueElement
	{
		public new static readonly Xml_Information Info = new Xml_Information("SegmentLeftHorizontalCoordinateValue", Xml_Namespace.Biom);

		public Type10_SegmentLeftHorizontalCoordinateValue()
		{
		}
		public Type10_SegmentLeftHorizontalCoordinateValue(XElement root)
			: base(root, 10)
		{
			CardinalityMin = 1;
			CardinalityMax = 1;
		}
		public override ValueDescriptions ValueDescriptions { get { return new Info_10_014_LHC_2011(); } }
	}
	[XmlInclude(typeof(Info_10_014_RHC_2011))]
	public class Type10_SegmentRightHorizontalCoordinateValue : ValueElement
	{
		public new static readonly Xml_Information Info = new Xml_Information("SegmentRightHorizontalCoordinateValue", Xml_Namespace.Biom);

		public Type10_SegmentRightHorizontalCoordinateValue()
		{
		}
		public Type10_SegmentRightHorizontalCoordinateValue(XElement root)
			: base(root, 10)
		{
			CardinalityMin = 1;
			CardinalityMax = 1;
		}
		public override ValueDescriptions ValueDescriptions { get { return new Info_10_014_RHC_2011(); } }
	}
	[XmlInclude(typeof(Info_10_014_TVC_2011))]
	public class Type10_SegmentTopVerticalCoordinateValue : ValueElement
	{
		public new static readonly Xml_Information Info = new Xml_Information("SegmentTopVerticalCoordinateValue", Xml_Namespace.Biom);

		public Type10_SegmentTopVerticalCoordinateValue()
		{
		}
		public Type10_SegmentTopVerticalCoordinateValue(XElement root)
			: base(root, 10)
		{
			CardinalityMin = 1;
			CardinalityMax = 1;
		}
		public override ValueDescriptions ValueDescriptions { get { return new Info_10_014_TVC_2011(); } }
	}
}
