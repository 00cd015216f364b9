/*
 * Models the PhysicalFeatureImage container in the Biom namespace. The XML constructor sets its
 * cardinality and the children it requires, then calls Refine. Refine walks the node's direct
 * children and wraps each recognized one in its matching element class inside Elements. Children
 * with unknown names become UndefinedElement entries, and comment nodes are dropped. The
 * XmlInclude list names the runtime types Elements can hold so that XmlSerializer can handle them.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageCompressionAlgorithmText_2011;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage.PhysicalFeatureRALSAVIACode_2011;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage.PhysicalFeatureSize;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureReferenceIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageTransformationCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage
{
    /// <summary>
    /// The list covers every type Refine creates, including UndefinedElement. It also names
    /// ImageCompressionAlgorithmTextBase, which Refine never builds here.
    /// </summary>
    [XmlInclude(typeof (ImageHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof (BinaryBase64ObjectBase))]
    [XmlInclude(typeof (Type10_ImageCaptureDetail))]
    [XmlInclude(typeof (ImageColorSpaceCodeBase))]
    [XmlInclude(typeof (ImageCommentTextBase))]
    [XmlInclude(typeof (Type10_ImageCompressionAlgorithmText_2011))]
    [XmlInclude(typeof (ImageCompressionAlgorithmTextBase))]
    [XmlInclude(typeof (ImageHorizontalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof (UndefinedElement))]
    [XmlInclude(typeof (ImageScaleUnitsCodeBase))]
    [XmlInclude(typeof (Type10_ImageCategoryCode))]
    [XmlInclude(typeof (ImageVerticalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof (ImageVerticalPixelDensityValueBase))]
    [XmlInclude(typeof (Type10_PhysicalFeatureDescriptionDetail))]
    [XmlInclude(typeof (Type10_PhysicalFeatureRALSAVIACode_2011))]
    [XmlInclude(typeof (Type10_PhysicalFeatureSize))]
    [XmlInclude(typeof (Type10_PhysicalFeatureReferenceIdentification))]
    [XmlInclude(typeof (Type10_ImageTransformationCode))]
	public class Type10_PhysicalFeatureImage : ContainerElement
	{
        /// <summary>
        /// This name and namespace are also handed to each UndefinedElement, to identify the
        /// container the unknown child was found in.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("PhysicalFeatureImage", Xml_Namespace.Biom);

        /// <summary>
        /// XmlSerializer needs a parameterless constructor. This one leaves MandatoryElements and
        /// Elements as the base class sets them.
        /// </summary>
        public Type10_PhysicalFeatureImage()
		{
		}

		public Type10_PhysicalFeatureImage( XElement root, uint recType)
            : base( root, recType)
		{
			// A minimum of 0 and a maximum of 1 make the container optional, and it may appear at
			// most once.
			CardinalityMin = 0;
			CardinalityMax = 1;

			// Ten children are mandatory. Comment text, description detail, the RALSAVIA code,
			// size, reference identification and transformation code are accepted by Refine but
			// are not required. For compression, the _2011 type is the one required, not
			// ImageCompressionAlgorithmTextBase.
			MandatoryElements.Add( BinaryBase64ObjectBase.Info);
			MandatoryElements.Add( Type10_ImageCaptureDetail.Info);
			MandatoryElements.Add( ImageColorSpaceCodeBase.Info);
			MandatoryElements.Add(Type10_ImageCompressionAlgorithmText_2011.Info);
			MandatoryElements.Add( ImageHorizontalLineLengthPixelQuantityBase.Info);
			MandatoryElements.Add( ImageHorizontalPixelDensityValueBase.Info);
			MandatoryElements.Add( ImageScaleUnitsCodeBase.Info);
			MandatoryElements.Add(Type10_ImageCategoryCode.Info);
			MandatoryElements.Add( ImageVerticalLineLengthPixelQuantityBase.Info);
			MandatoryElements.Add( ImageVerticalPixelDensityValueBase.Info);

			// Refine runs last so that cardinality and MandatoryElements are already set. Because
			// Refine is sealed, this call from the constructor cannot dispatch to an override in a
			// subclass whose constructor has not run yet.
			Refine();
		}

		/// <summary>
		/// Each call appends to Elements without clearing it, and the constructor calls it once.
		/// </summary>
		public sealed override void Refine()
		{
			// Only direct children are visited, in document order, so Elements keeps the XML
			// order. A child whose name repeats produces one element per occurrence. Each name is
			// compared with the branches in turn, and the first match decides the wrapper class.
			foreach (XElement e in RootNode.Elements())
			{
				if (e.FullyQualifiedName() == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
				{
					// The numbers passed as the third argument here and for the color space and
					// comment text entries vary per element and go unchanged to those classes.
					Elements.Add(new BinaryBase64ObjectBase(e, RecordType, 999));
				}

				else if(e.FullyQualifiedName() == Type10_ImageCaptureDetail.Info.FullyQualifiedElementName)
				{
					Elements.Add(new Type10_ImageCaptureDetail(e, RecordType));
				}
				else if(e.FullyQualifiedName() == ImageColorSpaceCodeBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new ImageColorSpaceCodeBase(e, RecordType, 12));
				}
				else if(e.FullyQualifiedName() == ImageCommentTextBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new ImageCommentTextBase(e, RecordType, 38));
				}
				else if(e.FullyQualifiedName() == Type10_ImageCompressionAlgorithmText_2011.Info.FullyQualifiedElementName)
				{
					// Unlike its siblings, this wrapper receives only the node and no record type.
					Elements.Add(new Type10_ImageCompressionAlgorithmText_2011(e));
				}
				else if(e.FullyQualifiedName() == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(e, RecordType));
				}
				else if(e.FullyQualifiedName() == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new ImageHorizontalPixelDensityValueBase(e, RecordType));
				}
				else if(e.FullyQualifiedName() == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new ImageScaleUnitsCodeBase(e, RecordType));
				}
				else if(e.FullyQualifiedName() == Type10_ImageCategoryCode.Info.FullyQualifiedElementName)
				{
					Elements.Add(new Type10_ImageCategoryCode(e, RecordType));
				}
				else if(e.FullyQualifiedName() == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(e, RecordType));
				}
				else if(e.FullyQualifiedName() == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new ImageVerticalPixelDensityValueBase(e, RecordType));
				}
				else if(e.FullyQualifiedName() == Type10_PhysicalFeatureDescriptionDetail.Info.FullyQualifiedElementName)
				{
					Elements.Add(new Type10_PhysicalFeatureDescriptionDetail(e, RecordType));
				}
				else if(e.FullyQualifiedName() == Type10_PhysicalFeatureRALSAVIACode_2011.Info.FullyQualifiedElementName)
				{
					Elements.Add(new Type10_PhysicalFeatureRALSAVIACode_2011(e, RecordType));
				}
				else if(e.FullyQualifiedName() == Type10_PhysicalFeatureSize.Info.FullyQualifiedElementName)
				{
					Elements.Add(new Type10_PhysicalFeatureSize(e, RecordType));
				}
				else if(e.FullyQualifiedName() == Type10_PhysicalFeatureReferenceIdentification.Info.FullyQualifiedElementName)
				{
					Elements.Add(new Type10_PhysicalFeatureReferenceIdentification(e, RecordType));
				}
				else if(e.FullyQualifiedName() == Type10_ImageTransformationCode.Info.FullyQualifiedElementName)
				{
					Elements.Add(new Type10_ImageTransformationCode(e, RecordType));
				}
				else if(e.FullyQualifiedName() != SharedConstants.CommentId)
				{
					Elements.Add(new UndefinedElement(e, Info, RecordType));
				}
			}
		}
	}
}
