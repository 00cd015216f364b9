/*
 * Turns a finger impression image XML block into typed child elements for record-type checks. The
 * constructor hands the XML root and record type to the base class, sets the cardinality bounds
 * and the required child names, and then calls Refine. Refine walks the block's direct children
 * and appends one wrapper per child to Elements, chosen by fully qualified name. Unknown children
 * are kept as UndefinedElement entries, and comment nodes are skipped. GetIdcCompElement then
 * looks up the finger position child through GetElementsByNameAndType.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.FingerprintImageImpressionCaptureCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.FingerprintImageMajorCasePrint;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.ImageCompressionAlgorithmText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.FingerImpressionImage
{
	public class Type13_FingerImpressionImage : ContainerElement
	{
		#region Constructors
		/// <summary>
		/// Sets no cardinality and no mandatory list here and never calls Refine, so no children
		/// are read from XML.
		/// </summary>
		public Type13_FingerImpressionImage()
		{
		}
		/// <summary>
		/// An image block may appear at most once within its record, and all eleven listed children
		/// must be present.
		/// </summary>
		public Type13_FingerImpressionImage(XElement root, uint recType) : base(root, recType)
		{
			CardinalityMin = 0;
			CardinalityMax = 1;

			// Eleven names are listed. Comment text, major case print and quality are also
			// recognised by Refine but are absent here, so they are optional children.
			MandatoryElements = new List<Xml_Information> {
				BinaryBase64ObjectBase.Info,
				ImageBitsPerPixelQuantityBase.Info,
				Type13_ImageCaptureDetail.Info,
				ImageCompressionAlgorithmTextBase.Info,
				ImageHorizontalLineLengthPixelQuantityBase.Info,
				ImageHorizontalPixelDensityValueBase.Info,
				ImageScaleUnitsCodeBase.Info,
				ImageVerticalLineLengthPixelQuantityBase.Info,
				ImageVerticalPixelDensityValueBase.Info,
				FingerprintImageImpressionCaptureCategoryCodeBase.Info,
				FingerPositionCodeBase.Info
			};

			// Runs after MandatoryElements and the cardinality bounds are set, so every child is
			// built under the final rules.
			Refine();
		}
		#endregion

		#region Xmldoc Properties

		/// <summary>
		/// Also passed to UndefinedElement in Refine as the owner of any unrecognised child.
		/// </summary>
		public static readonly Xml_Information Info = new Xml_Information("FingerImpressionImage", Xml_Namespace.Biom);

		#endregion

		#region Refine
		/// <summary>
		/// Sealed, so the call made from the constructor cannot dispatch to a further override in a
		/// subclass.
		/// </summary>
		public sealed override void Refine()
		{
			// Only direct children are visited, in document order. Elements is never cleared here,
			// so a second call would append every child again, and duplicate XML children each get
			// their own entry.
			foreach (var node in RootNode.Elements())
			{
				if (node.FullyQualifiedName() == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
				{
					// 999 is passed to the binary object as given; the other children take only
					// the record type.
					Elements.Add(new BinaryBase64ObjectBase(node, RecordType, 999));
				}
				else if (node.FullyQualifiedName() == ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName)
				{
					// The plain base classes below apply generic checks, with only the record type
					// passed.
					Elements.Add(new ImageBitsPerPixelQuantityBase(node, RecordType));
				}
				else if (node.FullyQualifiedName() == Type13_ImageCaptureDetail.Info.FullyQualifiedElementName)
				{
					Elements.Add(new Type13_ImageCaptureDetail(node, RecordType));
				}
				else if (node.FullyQualifiedName() == ImageCommentTextBase.Info.FullyQualifiedElementName)
				{
					// Optional comment text. Like the binary object, it takes an extra numeric
					// argument, which is passed as given.
					Elements.Add(new ImageCommentTextBase(node, RecordType, 20));
				}
				else if (node.FullyQualifiedName() == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName)
				{
					// Matching uses the base element name but builds the record-13 subclass, so
					// the record-specific value checks apply.
					Elements.Add(new Type13_ImageCompressionAlgorithmText(node, RecordType));
				}
				else if (node.FullyQualifiedName() == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
				{
					// The four line-length and density children use the base classes unchanged, as
					// do bits per pixel and scale units.
					Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(node, RecordType));
				}
				else if (node.FullyQualifiedName() == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new ImageHorizontalPixelDensityValueBase(node, RecordType));
				}
				else if (node.FullyQualifiedName() == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new ImageScaleUnitsCodeBase(node, RecordType));
				}
				else if (node.FullyQualifiedName() == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(node, RecordType));
				}
				else if (node.FullyQualifiedName() == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new ImageVerticalPixelDensityValueBase(node, RecordType));
				}
				else if (node.FullyQualifiedName() == FingerprintImageImpressionCaptureCategoryCodeBase.Info.FullyQualifiedElementName)
				{
					// Matched on the base element name but built as the record-13 subclass, the
					// same pattern as compression.
					Elements.Add(new Type13_FingerprintImageImpressionCaptureCategoryCode(node, RecordType));
				}
				else if (node.FullyQualifiedName() == FingerPositionCodeBase.Info.FullyQualifiedElementName)
				{
					// Finger position here reports under mnemonic FGP; the same class is reused
					// under quality with FRMP, so the mnemonic is passed in.
					Elements.Add(new Type13_FingerPositionCode(node, RecordType, "FGP"));
				}
				else if (node.FullyQualifiedName() == Type13_FingerprintImageMajorCasePrint.Info.FullyQualifiedElementName)
				{
					// Major case print has its own record-13 Info, so the match and the built
					// class share a name.
					Elements.Add(new Type13_FingerprintImageMajorCasePrint(node, RecordType));
				}
				else if (node.FullyQualifiedName() == Type13_FingerprintImageQuality.Info.FullyQualifiedElementName)
				{
					// Quality is optional here and repeats up to its own maximum of nine. Each
					// entry is parsed into its own Type13_FingerprintImageQuality, which reports
					// finger position as FRMP.
					Elements.Add(new Type13_FingerprintImageQuality(node, RecordType));
				}
				else if (node.FullyQualifiedName() != SharedConstants.CommentId)
				{
					// Anything neither recognised nor a comment node is kept as undefined rather
					// than dropped, so later checks can still report it.
					Elements.Add(new UndefinedElement(node, Info, RecordType));
				}
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Returns the first finger position child, or null when none was parsed; any later
		/// duplicates are ignored.
		/// </summary>
		public ValueElement GetIdcCompElement()
		{
			return GetElementsByNameAndType<ValueElement>(FingerPositionCodeBase.Info).FirstOrDefault();
		}

		#endregion
	}
}
