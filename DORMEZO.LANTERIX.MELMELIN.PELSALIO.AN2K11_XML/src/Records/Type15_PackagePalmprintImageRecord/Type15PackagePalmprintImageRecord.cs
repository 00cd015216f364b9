/*
 * Represents a palmprint image record, record type 15, read from XML, and runs its validation
 * tests. The constructor sets the record type and three mandatory elements but does not parse.
 * Parse walks the root's child nodes and builds a typed element for each known name. For each
 * unknown node it uses the node's position to choose between a user-defined and an undefined
 * element. Test runs the base checks, then record-level presence, cardinality and conditional
 * tests, then image feature tests and image-presence tests. GetIdcCompElement reads through the
 * first parsed palmprint image, so it returns null until Parse has added one.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type15_PackagePalmprintImageRecord.PalmprintImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type15_PackagePalmprintImageRecord.PalmprintImage.PalmprintImageMissingArea;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using System.Linq;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type15_PackagePalmprintImageRecord
{
	using System.Xml.Serialization;

	/// <summary>
	/// Palmprint image record.
	/// </summary>
	[XmlInclude( typeof( RecordCategoryCodeBase ) )]
	[XmlInclude( typeof( UndefinedElement ) )]
	[XmlInclude( typeof( Type15_PalmprintImage ) )]
	[XmlInclude( typeof( UserDefinedElement ) )]
	[XmlInclude( typeof( AssociatedContextBase ) )]
	[XmlInclude( typeof( ImageHashValueBase ) )]
	[XmlInclude( typeof( SourceRepresentationBase ) )]
	[XmlInclude( typeof( ProcessAnnotationBase ) )]
	[XmlInclude( typeof( ImageReferenceIdentificationBase ) )]
	public class Type15PackagePalmprintImageRecord : Record
	{
		public static Xml_Information Info = new Xml_Information( "PackagePalmprintImageRecord" , Xml_Namespace.Melmelin );

		/// <summary>
		/// This value is passed to the base constructor and also assigned to RecordType, which
		/// every child element receives during Parse.
		/// </summary>
		public static readonly uint RecType = 15;

		/// <summary>
		/// Parse is not called here, so Elements stays empty until Parse runs.
		/// </summary>
		public Type15PackagePalmprintImageRecord( XmlNode root ) : base( root , RecType )
		{
			RecordType = RecType;

			MandatoryElements = new System.Collections.Generic.List<Xml_Information>
			{
				RecordCategoryCodeBase.Info,
				ImageReferenceIdentificationBase.Info,
				Type15_PalmprintImage.Info
			};
		}

		public Type15PackagePalmprintImageRecord()
		{
		}

		public override void Test()
		{
			base.Test();
			// These four results are added in this fixed order, after whatever the base test
			// added.
			Results.Add( TestMandatoryElementsPresent() );
			Results.Add( TestCardinality() );
			Results.Add( RecordTests.TestConditionalSlcShpsSvps( this ) );
			Results.Add( RecordTests.TestConditionalSlcThpsTvps( this ) );
			ImageFeatureTests.TestImageDataUncompressedLength( this , false );
			ImageFeatureTests.TestImageFormatValid( this );
			ImageFeatureTests.TestMatchesImageMetadataHll( this , false );
			ImageFeatureTests.TestMatchesImageMetadataVll( this , false );
			ImageFeatureTests.TestMatchesImageMetadataSlc( this , false );
			ImageFeatureTests.TestMatchesImageMetadataThps( this , false );
			ImageFeatureTests.TestMatchesImageMetadataTvps( this , false );
			ImageFeatureTests.TestMatchesImageMetadataCga( this , false );
			ImageFeatureTests.TestMatchesImageMetadataBpx( this , false );
			RecordTests.AddTestsImagePresentConditional( this , Type15_PalmprintImage.Info );
			RecordTests.AddTestsImageCondCodeDependent( this , Type15_PalmprintImage.Info , Type15_PalmMissingAreaReasonCode.Info );
		}

		public override void Parse()
		{
			// The two flags and the counter carry positional state across the loop; only the
			// unknown-node branch reads them.
			var hasRecordCategory = false;
			var hasImageReference = false;
			var elementCount = 0;

			// Enumerating an XmlNode yields its child nodes, so this visits the same nodes as
			// ChildNodes.
			foreach (XmlNode node in RootNode)
			{
				// Every node is counted here, comments included; only unknown nodes are uncounted
				// again below.
				elementCount++;

				if (node.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
				{
					Elements.Add( new RecordCategoryCodeBase( node , RecordType ) );
					hasRecordCategory = true;
				}
				else if (node.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
				{
					Elements.Add( new ImageReferenceIdentificationBase( node , RecordType ) );
					// The image reference counts only if a category code came before it, so an
					// image reference that comes first leaves the flag false.
					hasImageReference = hasRecordCategory;
				}
				else if (node.Name == ProcessAnnotationBase.Info.FullyQualifiedElementName)
				{
					Elements.Add( new ProcessAnnotationBase( node , RecordType ) );
				}
				else if (node.Name == AssociatedContextBase.Info.FullyQualifiedElementName)
				{
					Elements.Add( new AssociatedContextBase( node , RecordType ) );
				}
				else if (node.Name == ImageHashValueBase.Info.FullyQualifiedElementName)
				{
					Elements.Add( new ImageHashValueBase( node , RecordType ) );
				}
				else if (node.Name == SourceRepresentationBase.Info.FullyQualifiedElementName)
				{
					Elements.Add( new SourceRepresentationBase( node , RecordType ) );
				}
				else if (node.Name == Type15_PalmprintImage.Info.FullyQualifiedElementName)
				{
					Elements.Add( new Type15_PalmprintImage( node , RecordType ) );
				}
				else if (node.Name != An2K11_Xml.CommentId)
				{
					// After this decrement, elementCount equals the number of earlier nodes that
					// were known elements or comments. For example, category code, image
					// reference, X, Y gives counts 1, 2, 2, 2, so X and Y both become
					// user-defined. Category code, comment, image reference, X gives 3 for X, so X
					// is undefined.
					elementCount--;

					// An unknown node becomes a UserDefinedElement only when a category code, then
					// an image reference, were seen and exactly two counted nodes come before it.
					// In every other position it is reported as undefined.
					if (hasRecordCategory && hasImageReference && elementCount == 2)
					{
						Elements.Add( new UserDefinedElement( node , RecordType ) );
					}
					else
					{
						Elements.Add( new UndefinedElement( node , Info , RecordType ) );
					}
				}
			}
		}

		public ValueElement GetIdcCompElement()
		{
			// Only the first palmprint image found is consulted; a record without one returns null
			// instead of throwing.
			var image = GetElementsByNameAndType<Type15_PalmprintImage>( Type15_PalmprintImage.Info , false ).FirstOrDefault();
			return image != null ? image.GetIdcCompElement() : null;
		}
	}
}
