/*
 * Builds the validation elements for one finger impression image container in a Type 14 NIEM
 * record, and adds a conditional rule on top of the base checks. The XML-node constructor first
 * sets the three mandatory child names. It then calls Refine, which walks the child nodes once and
 * wraps each one in its matching element class, with that child's cardinality or value ranges. Any
 * unrecognised child that is not a comment becomes an UndefinedElement. Test runs the base checks
 * and then the 14.021 rule, which reads the finger position code and segment position square
 * elements that Refine has already put into Elements, so Refine must run before Test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageFingerMissing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageImpressionCaptureCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageMajorCasePrint;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImagePELSALIOQuality;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageSegmentationQuality;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageSegmentPositionPolygon;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageSegmentPositionSquare;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type14_PackageFingerprintImageRecord.FingerImpressionImage.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type14_PackageFingerprintImageRecord.FingerImpressionImage
{
	/// <summary>
	/// Each XmlInclude names a concrete type that can sit in Elements, so XmlSerializer can write
	/// and read the list when it holds these derived types.
	/// </summary>
	[XmlInclude(typeof(ImageScaleUnitsCodeBase))]
	[XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
	[XmlInclude(typeof(ImageHorizontalPixelDensityValueBase))]
	[XmlInclude(typeof(Type14_FingerprintImageAcquisitionProfileCode))]
	[XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase))]
	[XmlInclude(typeof(ImageVerticalPixelDensityValueBase))]
	[XmlInclude(typeof(Type14_FingerPositionCode))]
	[XmlInclude(typeof(Type14_FingerprintImageMajorCasePrint))]
	[XmlInclude(typeof(ImageCompressionAlgorithmTextBase))]
	[XmlInclude(typeof(Type14_FingerprintImagePELSALIOQuality))]
	[XmlInclude(typeof(Type14_FingerprintImageQuality))]
	[XmlInclude(typeof(Type14_FingerprintImageFingerMissing))]
	[XmlInclude(typeof(Type14_FingerprintImageStitchedIndicator))]
	[XmlInclude(typeof(UndefinedElement))]
	[XmlInclude(typeof(ImageBitsPerPixelQuantityBase))]
	[XmlInclude(typeof(ImageCommentTextBase))]
	[XmlInclude(typeof(BinaryBase64ObjectBase))]
	[XmlInclude(typeof(ImageCaptureDetail.Type14_ImageCaptureDetail))]
	[XmlInclude(typeof(Type14_FingerprintImageSegmentPositionSquare))]
	[XmlInclude(typeof(Type14_FingerprintImageSegmentPositionPolygon))]
	[XmlInclude(typeof(Type14_FingerprintImageSegmentationQuality))]
	[XmlInclude(typeof(Type14_FingerprintImageImpressionCaptureCategoryCode))]
	public class Type14_FingerImpressionImage : ContainerElement
	{
		/// <summary>
		/// Element name and namespace used to match this container, and given to every
		/// UndefinedElement created in Refine as its parent information.
		/// </summary>
		public static readonly Xml_Information Info = new Xml_Information("FingerImpressionImage", Xml_Namespace.Biom);

		/// <summary>
		/// Leaves everything at defaults so XmlSerializer can create the object; it does not call
		/// Refine, so Elements stays unparsed.
		/// </summary>
		public Type14_FingerImpressionImage()
		{}

		public Type14_FingerImpressionImage(XmlNode root, uint recType) : base(root, recType)
		{
			// Set before Refine runs, so the list is in place while the children are parsed; only
			// these three child names are mandatory, and most other children get a minimum
			// cardinality of 0 in Refine.
			MandatoryElements = new List<Xml_Information>
			{
				ImageCaptureDetail.Type14_ImageCaptureDetail.Info,
				Common.Simple.FingerprintImageImpressionCaptureCategoryCodeBase.Info,
				Common.Simple.FingerPositionCodeBase.Info

			};

			// Called from the constructor, which is why Refine is sealed: no subclass override can
			// run here before the subclass itself has been built.
			Refine();
		}

		public override void Test()
		{
			base.Test();
			// Runs after base.Test, so the conditional result is appended to Results after the
			// base results.
			AddTest_14_021_Dependent();
		}

		/// <summary>
		/// Walks the direct child nodes in document order, and each node goes to the first matching
		/// branch only. A child name that repeats yields one element per occurrence.
		/// </summary>
		public sealed override void Refine()
		{
			foreach (XmlNode xn in RootNode.ChildNodes)
			{
				// Branches with an object initializer give that child a cardinality of 0 to 1. The
				// finger position branch passes field 13, mnemonic FGP and its own ranges 0 to 19,
				// 33, 36 and 40 to 50, which replace the defaults in Type14_FingerPositionCode; so
				// a value of 12 passes here though it would fail the defaults. A node named
				// SharedConstants.CommentId matches no branch and is dropped, and any other
				// unknown name becomes an UndefinedElement.
				if (xn.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
					Elements.Add(new BinaryBase64ObjectBase(xn, RecordType, 999) { CardinalityMin = 0, CardinalityMax = 1 });
				else if (xn.Name == ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName)
					Elements.Add(new ImageBitsPerPixelQuantityBase(xn, RecordType){ CardinalityMin = 0, CardinalityMax = 1 });
				else if (xn.Name == ImageCaptureDetail.Type14_ImageCaptureDetail.Info.FullyQualifiedElementName)
					Elements.Add(new ImageCaptureDetail.Type14_ImageCaptureDetail(xn, RecordType));
				else if (xn.Name == ImageCommentTextBase.Info.FullyQualifiedElementName)
					Elements.Add(new ImageCommentTextBase(xn, RecordType, 20));
				else if (xn.Name == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName)
					Elements.Add(new ImageCompressionAlgorithmTextBase(xn, RecordType) { CardinalityMin = 0, CardinalityMax = 1 });
				else if (xn.Name == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
					Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(xn, RecordType) { CardinalityMin = 0, CardinalityMax = 1 });
				else if (xn.Name == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
					Elements.Add(new ImageHorizontalPixelDensityValueBase(xn, RecordType) { CardinalityMin = 0, CardinalityMax = 1 });
				else if (xn.Name == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
					Elements.Add(new ImageScaleUnitsCodeBase(xn, RecordType) { CardinalityMin = 0, CardinalityMax = 1 });
				else if (xn.Name == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
					Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(xn, RecordType) { CardinalityMin = 0, CardinalityMax = 1 });
				else if (xn.Name == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
					Elements.Add(new ImageVerticalPixelDensityValueBase(xn, RecordType) { CardinalityMin = 0, CardinalityMax = 1 });
				else if (xn.Name == FingerprintImageImpressionCaptureCategoryCodeBase.Info.FullyQualifiedElementName)
					Elements.Add(new Type14_FingerprintImageImpressionCaptureCategoryCode(xn, RecordType));
				else if (xn.Name == FingerPositionCodeBase.Info.FullyQualifiedElementName)
					Elements.Add(new Type14_FingerPositionCode(xn, RecordType, 13, "FGP", new List<ValueRange>
					{
						new ValueRange(0, 19),
						new ValueRange(33, 33),
						new ValueRange(36, 36),
						new ValueRange(40, 50)
					}));
				else if (xn.Name == Type14_FingerprintImageMajorCasePrint.Info.FullyQualifiedElementName)
					Elements.Add(new Type14_FingerprintImageMajorCasePrint(xn, RecordType));
				else if (xn.Name == Type14_FingerprintImageFingerMissing.Info.FullyQualifiedElementName)
					Elements.Add(new Type14_FingerprintImageFingerMissing(xn, RecordType));
				else if (xn.Name == Type14_FingerprintImageSegmentPositionSquare.Info.FullyQualifiedElementName)
					Elements.Add(new Type14_FingerprintImageSegmentPositionSquare(xn, RecordType));
				else if (xn.Name == Type14_FingerprintImagePELSALIOQuality.Info.FullyQualifiedElementName)
					Elements.Add(new Type14_FingerprintImagePELSALIOQuality(xn, RecordType));
				else if (xn.Name == Type14_FingerprintImageSegmentationQuality.Info.FullyQualifiedElementName)
					Elements.Add(new Type14_FingerprintImageSegmentationQuality(xn, RecordType));
				else if (xn.Name == Type14_FingerprintImageQuality.Info.FullyQualifiedElementName)
					Elements.Add(new Type14_FingerprintImageQuality(xn, RecordType));
				else if (xn.Name == Type14_FingerprintImageSegmentPositionPolygon.Info.FullyQualifiedElementName)
					Elements.Add(new Type14_FingerprintImageSegmentPositionPolygon(xn, RecordType));
				else if (xn.Name == Type14_FingerprintImageAcquisitionProfileCode.Info.FullyQualifiedElementName)
					Elements.Add(new Type14_FingerprintImageAcquisitionProfileCode(xn, RecordType));
				else if (xn.Name == Type14_FingerprintImageStitchedIndicator.Info.FullyQualifiedElementName)
					Elements.Add(new Type14_FingerprintImageStitchedIndicator(xn, RecordType));
				else if (xn.Name != SharedConstants.CommentId)
					Elements.Add(new UndefinedElement(xn, Info, RecordType));
			}
		}

		/// <summary>
		/// Returns the first finger position code among the parsed Elements as a ValueElement, or
		/// null when Refine found none; any later ones are ignored.
		/// </summary>
		public ValueElement GetIdcCompElement()
		{
			return GetElementsByNameAndType<ValueElement>(FingerPositionCodeBase.Info).FirstOrDefault();
		}

		/// <summary>
		/// Builds an if-then rule: when the finger position value is in the list built from 13 to
		/// 15 and 40 to 50, a segment position square element must be present. For example, a value
		/// of 14 or 45 calls for the square, while a value of 2 does not trigger the rule.
		/// </summary>
		private void AddTest_14_021_Dependent()
		{
			string testName = SharedConstants.Niem + "-Type14-14.021-CondCode Dependent";
			Xml_Information thenInfo = Type14_FingerprintImageSegmentPositionSquare.Info;
			Xml_Information ifInfo = FingerPositionCodeBase.Info;

			// Collects every square element; the list is empty when none were parsed, and it is
			// passed to the presence condition as it is.
			List<FieldTypeElement> thenElements = GetElementsByNameAndType<FieldTypeElement>(thenInfo);
			// FirstOrDefault gives null when no finger position code exists, and that null goes
			// straight into CondElementValueMemberOf.
			ValueElement ifElement = GetElementsByNameAndType<ValueElement>(ifInfo).FirstOrDefault();

			List<ValueType> positions = ListUtilities.GetListFromRange(13, 15);
			positions.AddRange(ListUtilities.GetListFromRange(40, 50));

			CondElementPresent cep = new CondElementPresent(thenInfo, thenElements);
			CondElementValueMemberOf ifValue = new CondElementValueMemberOf(ifInfo, ifElement, positions);
			// The single combined if-then result is appended to Results.
			Results.Add(ConditionalTests.TestIfThen(testName, cep, ifValue));
		}
	}
}
