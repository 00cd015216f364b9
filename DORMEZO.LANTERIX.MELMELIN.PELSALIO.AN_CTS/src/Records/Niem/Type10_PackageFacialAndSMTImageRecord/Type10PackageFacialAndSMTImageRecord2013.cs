/*
 * Checks one facial and SMT image record that is read from XML. Refine walks the child nodes of
 * RootNode and wraps each recognised node in a typed element added to Elements. Test runs the base
 * checks and then the LPCD/VICD presence rule. The overridden hooks look up elements through their
 * Xml_Information descriptors, build conditional objects (presence, string equality, list
 * membership, numeric comparison, groups) and evaluate them through ConditionalTests. The
 * resulting Result objects go either into the record's Results or into the Results of the element
 * being checked. Many rules branch on the IMT string ("FACE" and related codes) or on the numeric
 * SAP value inside the face image container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ImageQuality;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ProcessAnnotation_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.ImageCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.ImageHashValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.CheiloscopicImageInformation_2013.LipPrintComparisonDescriptiveText_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.DentalVisualImageDataInformation_2013.DentalVisualImageComparisonDescriptiveText_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureReferenceIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple.MultipleFrame;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord
{
	/// <summary>
	/// XmlInclude registers each listed element subclass with XmlSerializer. This lets instances
	/// held through base-typed members be written and read back. A derived type that is not listed
	/// makes XmlSerializer throw when it meets an instance, so any new element class created in
	/// Refine needs an entry here.
	/// </summary>
	[XmlInclude(typeof(Type2CrossReferenceIdentificationBase_2013)), XmlInclude(typeof(Type10_FaceImage_2013)), XmlInclude(typeof(Type10_PhysicalFeatureImage_2013)), XmlInclude(typeof(UndefinedElement)), XmlInclude(typeof(UserDefinedElement)), XmlInclude(typeof(Info_10_028_SHC_2013)), XmlInclude(typeof(RecordCategoryCodeBase)), XmlInclude(typeof(ImageReferenceIdentificationBase)), XmlInclude(typeof(ProcessAnnotationBase_2013)), XmlInclude(typeof(AssociatedContextBase)), XmlInclude(typeof(Type10_ImageHashValue)), XmlInclude(typeof(SourceRepresentationBase))]
	public class Type10PackageFacialAndSMTImageRecord2013 : Type10PackageFacialAndSMTImageRecord
	{
		/// <summary>
		/// Constructor for Reading NR File
		/// </summary>
		/// <param name="root">Node to create element from</param>
		public Type10PackageFacialAndSMTImageRecord2013(XmlNode root)
			: base(root)
		{

		}

		/// <summary>
		/// Default Constructor
		/// </summary>
		public Type10PackageFacialAndSMTImageRecord2013()
		{

		}

		/// <summary>
		/// Base checks run first, so their results come before the two LPCD/VICD results in
		/// Results.
		/// </summary>
		public override void Test()
		{
			base.Test();
			AddTestConditional10_039_LPCD_VICD();
		}

		#region Implemented abstract members of Element
		/// <summary>
		/// Runs the six ImageFeatureTests metadata checks on this whole record. Each runs as a
		/// non-negated test, and all share the test name "Value-Dependent-Image".
		/// </summary>
		protected override void AddImageMetaDataTests()
		{
			ImageFeatureTests.TestMatchesImageMetadataHll(this, negative: false, testName: "Value-Dependent-Image");
			ImageFeatureTests.TestMatchesImageMetadataVll(this, negative: false, testName: "Value-Dependent-Image");
			ImageFeatureTests.TestMatchesImageMetadataSlc(this, negative: false, testName: "Value-Dependent-Image");
			ImageFeatureTests.TestMatchesImageMetadataThps(this, negative: false, testName: "Value-Dependent-Image");
			ImageFeatureTests.TestMatchesImageMetadataTvps(this, negative: false, testName: "Value-Dependent-Image");
			ImageFeatureTests.TestMatchesImageMetadataCga(this, negative: false, testName: "Value-Dependent-Image");
		}

		/// <summary>
		/// Registers one if-then presence test per face field descriptor. Most entries go through
		/// AddConditionalFace, which requires IMT to equal "FACE". The two feature point
		/// descriptors use AddConditionalFaceTypes, which accepts the wider list of IMT codes.
		/// </summary>
		protected override void FaceConditionals()
		{
			AddConditionalFace(FaceImageBoundingSquare.Type10_FaceImageBoundingSquare.Info);
			AddConditionalFace(FaceImageBoundary.Type10_FaceImageBoundary.Info);
			AddConditionalFace(FaceImageLightingArtifactsCode.Type10_FaceImageLightingArtifactsCode.Info);
			AddConditionalFace(FaceImageSubjectPoseCode.Type10_FaceImageSubjectPoseCode.Info);
			AddConditionalFace(FaceImagePoseOffsetAngleMeasure.Type10_FaceImagePoseOffsetAngleMeasure.Info);
			AddConditionalFace(FaceImageAcquisitionSource_2013.Type10_FaceImageAcquisitionSource_2013.Info);
			AddConditionalFace(ImageQualityBase.Info);
			AddConditionalFace(FaceImage3DPoseAngle.Type10_FaceImage3DPoseAngle.Info);
			AddConditionalFace(FaceImageDescriptionCode_2011.Type10_FaceImageDescriptionCode_2011.Info);
			AddConditionalFace(FaceImageDescriptionText_2011.Type10_FaceImageDescriptionText_2011.Info);
			AddConditionalFace(FaceImageEyeColorAttributeCode.Type10_FaceImageEyeColorAttributeCode.Info);
			AddConditionalFace(FaceImageHairColorAttributeCode.Type10_FaceImageHairColorAttributeCode.Info);
			// Feature points are allowed for several IMT codes, not only "FACE", hence the other
			// helper.
			AddConditionalFaceTypes(FaceImageFeaturePoint.Type10_FaceImageFeaturePoint.Info);
			AddConditionalFace(FaceImageFeaturePointTierCode.Type10_FaceImageFeaturePointTierCode.Info);
			AddConditionalFace(FaceImageFeaturePointTierCode.Type10_FaceImageFeaturePointTierNumeric.Info);
			AddConditionalFaceTypes(FaceImage3DFeaturePoint_2011.Type10_FaceImage3DFeaturePoint_2011.Info);
			AddConditionalFace(FaceImageOcclusion.Type10_FaceImageOcclusion.Info);
		}

		/// <summary>
		/// Checks the CGA value against a list of allowed strings that depends on IMT and SAP. The
		/// result is stored on the CGA element as "10.011-CGA-Value-Dependent" at RELATED level. It
		/// is PASS when CGA is in the chosen list and NA when it is not; this method never records
		/// FAIL. Lists by case: non-FACE IMT, missing SAP, unparsable SAP, or SAP below 30 get the
		/// six-value list; SAP 30 or 32 gets NONE/JPEGB/JPEGL; SAP 40 or more gets NONE/JP2/JP2L.
		/// SAP 31 and 33 through 39 match no branch, so nothing is recorded for them.
		/// </summary>
		protected override void AddConditionalValueCga_10_011()
		{
			Xml_Information cgaInfo = ImageCompressionAlgorithmTextBase.Info;
			Xml_Information imtInfo = ImageCategoryCode.Type10_ImageCategoryCode.Info;
			Xml_Information sourceImageInfo = FaceImage.Type10_FaceImage.Info;
			Xml_Information sapInfo = FaceImage.FaceImageAcquisitionProfileCode.Type10_FaceImageAcquisitionProfileCode.Info;
			// Only the first CGA element is tested; any further ones are ignored here.
			var cgaElement = GetElementsByNameAndType<ValueElement>(cgaInfo).FirstOrDefault();
			var imtElement = GetElementsByNameAndType<ValueElement>(imtInfo).FirstOrDefault();
			var sourceImageElement = GetElementsByNameAndType<ContainerElement>(sourceImageInfo, andSubclass: false).FirstOrDefault();
			// With no face image container, sapElement stays null and a FACE record takes the "SAP
			// not defined" branch.
			var sapElement = sourceImageElement == null ? null : sourceImageElement.GetElementsByNameAndType<ValueElement>(sapInfo, andSubclass: false).FirstOrDefault();
			// A missing IMT element becomes the empty string, which sends the record down the
			// non-FACE branch.
			var imt = imtElement == null ? string.Empty : imtElement.GetValueString(imtElement.AllowWhiteSpace);
			// Without a CGA element there is nothing to check, so no result is added at all.
			if (cgaElement == null) { return; }
			var cga = cgaElement.GetValueString(cgaElement.AllowWhiteSpace);
			string[] defaultValues = new []
			{
				"NONE",
				"JPEGB",
				"JPEGL",
				"JP2",
				"JP2L",
				"PNG"
			};
			// The CSV text is only used in the human-readable description; the membership test
			// itself uses the array.
			var defaultValuesCsv = CsvFormat.GetCsvFromList(defaultValues.ToList(), allWhiteSpace: true);
			// string.Equals is ordinal and case-sensitive, so an IMT of "face" counts as non-FACE.
			if (!imt.Equals("FACE"))
			{
				string methodTestDescription = string.Format("For non-FACE types (IMT is {0}), {1} is a member of [{2}]", imt, cga, defaultValuesCsv);
				// A non-member gives NA rather than FAIL, so a wrong CGA here never fails the
				// record on its own.
				eResult isMember = new CondElementValueMemberOf(cgaInfo, cgaElement, defaultValues.ToList()).Status ? eResult.PASS : eResult.NA;
				cgaElement.Results.Add(new Result(eLevel.RELATED, "10.011-CGA-Value-Dependent", isMember, methodTestDescription));
				return;
			}
			// Shared prefix for every FACE-branch description; {0} is the IMT text and {1} the CGA
			// element's TestTitle.
			string format = "For FACE types (IMT is {0}), the {1} value depends on the SAP value present.";
			//cga value depends on the Source Image Sap value
			if (sapElement == null)
			{
				//test cga is in default list
				string methodTestDescription = 
					string.Format("{0} The SAP value is not defined, so {1} value ({2}) is a member of default values [{3}]", 
					              string.Format(format, imt, cgaElement.TestTitle), 
					              cgaElement.TestTitle,
					              cga, 
					              defaultValuesCsv);
				eResult isMember = new CondElementValueMemberOf(cgaInfo, cgaElement, defaultValues.ToList()).Status ? eResult.PASS : eResult.NA;
				cgaElement.Results.Add(new Result(eLevel.RELATED, "10.011-CGA-Value-Dependent", isMember, methodTestDescription));
				return;
			}
			UInt32 sap;
			// GetValueUint reports through its return value whether the SAP text parsed as an
			// unsigned integer.
			bool sapParseOkay = sapElement.GetValueUint(out sap);
			if (!sapParseOkay)
			{
				// The format uses argument {4} for the raw SAP text, so the unparsable value still
				// shows in the message.
				string methodTestDescription = 
					string.Format("{0} The SAP value ({4}) is not valid, so {1} value ({2}) is a member of default values [{3}]", 
					              string.Format(format, imt, cgaElement.TestTitle), 
					              cgaElement.TestTitle, 
					              cga, 
					              defaultValuesCsv, 
					              sapElement.GetValueString(sapElement.AllowWhiteSpace));
				eResult isMember = new CondElementValueMemberOf(cgaInfo, cgaElement, defaultValues.ToList()).Status ? eResult.PASS : eResult.NA;
				cgaElement.Results.Add(new Result(eLevel.RELATED, "10.011-CGA-Value-Dependent", isMember, methodTestDescription));
				return;
			}
			//else sap parse okay
			var testPrefix = string.Format(format, imt, cgaElement.TestTitle);
			// Example: SAP 10 falls here and keeps the full six-value list, so JP2 passes.
			if (sap < 30)
			{
				string methodTestDescription = 
					string.Format("{0} For SAP value ({4}), the {1} value ({2}) is a member of values [{3}]", 
					              testPrefix, 
					              cgaElement.TestTitle, 
					              cga, 
					              defaultValuesCsv,
					              sap);
				eResult isMember = new CondElementValueMemberOf(cgaInfo, cgaElement, defaultValues.ToList()).Status ? eResult.PASS : eResult.NA;
				cgaElement.Results.Add(new Result(eLevel.RELATED, "10.011-CGA-Value-Dependent", isMember, methodTestDescription));
				return;
			}
			// Example: with SAP 32, a CGA of JPEGL gives PASS while JP2 gives NA.
			if (sap == 30 || sap == 32)
			{
				//NONE, JPEGB, JPEGL
				defaultValues = new []
				{
					"NONE",
					"JPEGB",
					"JPEGL"
				};
				// The CSV is rebuilt so the description matches the narrowed list actually tested.
				defaultValuesCsv = CsvFormat.GetCsvFromList(defaultValues.ToList(), allWhiteSpace: true);
				string methodTestDescription = 
					string.Format("{0} For SAP value ({4}), the {1} value ({2}) is a member of values [{3}]", 
					              testPrefix, 
					              cgaElement.TestTitle, 
					              cga, 
					              defaultValuesCsv,
					              sap);
				eResult isMember = new CondElementValueMemberOf(cgaInfo, cgaElement, defaultValues.ToList()).Status ? eResult.PASS : eResult.NA;
				cgaElement.Results.Add(new Result(eLevel.RELATED, "10.011-CGA-Value-Dependent", isMember, methodTestDescription));
				return;
			}
			// Example: with SAP 50, a CGA of JP2L gives PASS while JPEGB gives NA.
			if (sap >= 40)
			{
				//NONE, JP2, JP2L
				defaultValues = new[]
				{
					"NONE",
					"JP2",
					"JP2L",
				};
				defaultValuesCsv = CsvFormat.GetCsvFromList(defaultValues.ToList(), allWhiteSpace: true);
				string methodTestDescription = 
					string.Format("{0} For SAP value ({4}), the {1} value ({2}) is a member of values [{3}]", 
					              testPrefix, 
					              cgaElement.TestTitle, 
					              cga, 
					              defaultValuesCsv,
					              sap);
				eResult isMember = new CondElementValueMemberOf(cgaInfo, cgaElement, defaultValues.ToList()).Status ? eResult.PASS : eResult.NA;
				cgaElement.Results.Add(new Result(eLevel.RELATED, "10.011-CGA-Value-Dependent", isMember, methodTestDescription));
				return;
			}
		}

		/// <summary>
		/// Adds one if-then result to Results when the record holds at least one element for
		/// eleInfo. The "if" part is that element's presence, and the "then" part is IMT equal to
		/// "FACE". Passing negative inverts the equality condition through its extra true argument.
		/// Only one result is added however many matching elements exist, and the test name uses
		/// the first element's Mnemonic, e.g. "Conditional-" plus that mnemonic, passed through
		/// TestNameFormat.
		/// </summary>
		protected override void AddConditionalFace(Xml_Information eleInfo, bool negative = false)
		{
			var elements = this.GetElementsByNameAndType<FieldTypeElement>(eleInfo);
			var imtInfo = ImageCategoryCode.Type10_ImageCategoryCode.Info;
			var imtElement = this.GetElementsByNameAndType<ValueElement>(imtInfo).FirstOrDefault();
			// The IMT condition is built before the early return, so it is created even when no
			// elements are found.
			var condPresent = negative ? new CondElementValueStringEquals(imtInfo, imtElement, "FACE", true) : new CondElementValueStringEquals(imtInfo, imtElement, "FACE");
			// When the descriptor has no elements, the rule does not apply and no result is added.
			if (elements == null || elements.Count == 0) { return; }
			var condFace = new CondElementPresent(eleInfo, elements);

			string testName = TestNameFormat(string.Format("Conditional-{0}", elements[0].Mnemonic));
			var result = ConditionalTests.TestIfThen(testName, condFace, condPresent);
			Results.Add(result);
		}

		/// <summary>
		/// Same pattern as AddConditionalFace, but the "then" part is IMT being one of FACE, HEAD,
		/// LIP, EXTRAORAL or CONDITION. With negative, the membership condition is inverted
		/// instead.
		/// </summary>
		protected void AddConditionalFaceTypes(Xml_Information eleInfo, bool negative = false)
		{
			var elements = this.GetElementsByNameAndType<FieldTypeElement>(eleInfo);
			var imtInfo = ImageCategoryCode.Type10_ImageCategoryCode.Info;
			// Membership is tested against these exact strings; for example, an IMT of "LIP"
			// satisfies the condition for a feature point.
			var faceTypes = new List<string> { "FACE", "HEAD", "LIP", "EXTRAORAL", "CONDITION"};
			var imtElement = this.GetElementsByNameAndType<ValueElement>(imtInfo).FirstOrDefault();
			var condPresent = negative ? new CondElementValueMemberOf(imtInfo, imtElement, faceTypes, true) : new CondElementValueMemberOf(imtInfo, imtElement, faceTypes);
			if (elements == null || elements.Count == 0) { return; }
			var condFace = new CondElementPresent(eleInfo, elements);

			string testName = TestNameFormat(string.Format("Conditional-{0}", elements[0].Mnemonic));
			var result = ConditionalTests.TestIfThen(testName, condFace, condPresent);
			Results.Add(result);
		}
		#endregion

		#region Implemented abstract members of Type10_PackageFacialAndSMTImageRecord

		/// <summary>
		/// Delegates to the base TestConditional_10_013_IMT and records its result under the name
		/// "Conditional-SAP".
		/// </summary>
		public override void AddTestConditional_10_013_IMT()
		{
			Results.Add(TestConditional_10_013_IMT("Conditional-SAP"));
		}
		#endregion

		#region Implemented abstract members of XmlRootNode
		/// <summary>
		/// Turns each child node of RootNode into an element in Elements, in document order. Known
		/// names get their typed class, comment nodes are skipped, and any other node becomes a
		/// UserDefinedElement or an UnsupportedElement depending on its position.
		/// </summary>
		public override void Refine()
		{
			// seenRC and seenIRID, together with localIndex, decide whether an unknown node sits
			// in the slot right after the record category and image reference nodes.
			bool seenRC = false;
			bool seenIRID = false;
			// localIndex counts recognised nodes and comment nodes seen so far. Unknown nodes undo
			// their own increment, so they never advance it.
			int localIndex = 0;
			foreach (XmlNode inode in RootNode)
			{
				localIndex++;
				if (inode.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new RecordCategoryCodeBase(inode, RecordType));
					seenRC = true;
					continue;
				}
				if (inode.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new ImageReferenceIdentificationBase(inode, RecordType));
					// seenIRID only becomes true if the record category node came earlier. With
					// the image reference node first, seenIRID stays false and every unknown node
					// is unsupported.
					seenIRID = seenRC;
					continue;
				}

				if (inode.Name == Type2CrossReferenceIdentificationBase_2013.Info.FullyQualifiedElementName)
				{
					Elements.Add(new Type2CrossReferenceIdentificationBase_2013(inode, RecordType));
					continue;
				}
				if (inode.Name == ProcessAnnotationBase_2013.Info.FullyQualifiedElementName)
				{
					Elements.Add(new ProcessAnnotationBase_2013(inode, RecordType));
					continue;
				}
				if (inode.Name == AssociatedContextBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new AssociatedContextBase(inode, RecordType));
					continue;
				}
				// The name is matched against ImageHashValueBase, but the element created is a
				// Type10_ImageHashValue.
				if (inode.Name == ImageHashValueBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new Type10_ImageHashValue(inode, RecordType));
					continue;
				}
				if (inode.Name == SourceRepresentationBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new SourceRepresentationBase(inode, RecordType));
					continue;
				}
				//Image Types
				if (inode.Name == Type10_FaceImage_2013.Info.FullyQualifiedElementName)
				{
					Elements.Add(new Type10_FaceImage_2013(inode, RecordType));
					continue;
				}
				if (inode.Name == Type10_PhysicalFeatureImage_2013.Info.FullyQualifiedElementName)
				{
					Elements.Add(new Type10_PhysicalFeatureImage_2013(inode, RecordType));
					continue;
				}

				// Comment nodes produce no element but stay counted in localIndex. A comment among
				// the first two nodes therefore pushes later unknown nodes out of the user-defined
				// slot.
				if (inode.Name == SharedConstants.CommentId)
				{
					continue;
				}

				// After this decrement, localIndex is the number of earlier recognised or comment
				// nodes.
				--localIndex; //to get the correct index value.
				// Example: for nodes RC, IRID, X, Y, node X gives localIndex 2 and becomes
				// user-defined. Y also gives 2, because X did not count, so it is user-defined as
				// well. For RC, comment, IRID, X, the index is 3, so X is unsupported.
				if (seenRC && seenIRID && localIndex == 2)
				{
					Elements.Add(new UserDefinedElement(inode, RecordType));
				}
				else
				{
					Elements.Add(new UnsupportedElement(inode, RecordType));
				}
            }
		}

		/// <summary>
		/// Delegates the HPO/VPO value checks entirely to RecordTests.AddValuesHpoVpo, passing this
		/// record.
		/// </summary>
		protected override void AddHpoVpoConstrainedValues()
		{
			//Will not be using the passed IMT parameter (0) as IMT is no longer correlated with HPO/Vpo max
			RecordTests.AddValuesHpoVpo(this, imageDataType: 0, assertIsLessThanOrEqualTo: false);
		}

		/// <summary>
		/// Adds one grouped result to each segment coordinate element. Left values need at least 0
		/// and at most HLL. Right values need at least the first left value and at most HLL. Top
		/// values need at least 0 and at most VLL. Bottom values need at least the first top value
		/// and at most VLL.
		/// </summary>
		protected override void AddValueTests_10_014()
		{
			//HPO <= HLL, VPO <= VLL
			Xml_Information horizontalSegmentInfo = SegmentLeftHorizontalCoordinateValueBase.Info;
			// Despite its name, verticalSegmentInfo holds the right horizontal coordinate
			// descriptor, so vpoElements below are right-edge values.
			Xml_Information verticalSegmentInfo = SegmentRightHorizontalCoordinateValueBase.Info;
			Xml_Information topSegmentInfo = SegmentTopVerticalCoordinateValueBase.Info;
			Xml_Information bottomSegment = SegmentBottomVerticalCoordinateValueBase.Info;
			Xml_Information hllInfo = ImageHorizontalLineLengthPixelQuantityBase.Info;
			Xml_Information vllInfo = ImageVerticalLineLengthPixelQuantityBase.Info;
			var hpoElements = GetElementsByNameAndType<ValueElement>(horizontalSegmentInfo);
			var vpoElements = GetElementsByNameAndType<ValueElement>(verticalSegmentInfo);
			var topElelments = GetElementsByNameAndType<ValueElement>(topSegmentInfo);
			var bottomElements = GetElementsByNameAndType<ValueElement>(bottomSegment);
			// Only the first HLL and the first VLL element serve as upper bounds for every
			// coordinate.
			var hllElement = GetElementsByNameAndType<ValueElement>(hllInfo).FirstOrDefault();
			var vllElement = GetElementsByNameAndType<ValueElement>(vllInfo).FirstOrDefault();
			foreach (ValueElement hpoElement in hpoElements)
			{
				var fieldElement = hpoElement;
				// The lower bound is a UInt32 zero compared with the element's child-node value,
				// without saturation.
				var condHpoCompareGte = new CondElementValueCompare(horizontalSegmentInfo, fieldElement, (int)eOperation.GE, (UInt32)0, valueIsXmlChildNode: true, saturate: false);
				var condHpoLTECompareHll = new CondElementsValueCompare(horizontalSegmentInfo, hllInfo, fieldElement, hllElement, (int)eOperation.LE);
				var hpoGroup = new ConditionGroup(new List<IConditional>()
				                                  {
					condHpoCompareGte,
					condHpoLTECompareHll
				                                  });
				fieldElement.Results.Add(ConditionalTests.TestConditional(fieldElement.TestNameFormat("Value-Dependent"), hpoGroup));
			}
			foreach (ValueElement vpoElement in vpoElements)
			{
				var fieldElement = vpoElement;
				// Each right value is compared with the first left element only. Example: with
				// lefts 10 and 50 and a right of 30, only 30 ≥ 10 is checked.
				var condHpoLTECompareHll = new CondElementsValueCompare(verticalSegmentInfo, horizontalSegmentInfo, fieldElement, hpoElements.FirstOrDefault(), (int)eOperation.GE);
				var condHpoLTECompareHll2 = new CondElementsValueCompare(verticalSegmentInfo, hllInfo, fieldElement, hllElement, (int)eOperation.LE);
				var hpoGroup = new ConditionGroup(new List<IConditional>()
				{
					condHpoLTECompareHll,
					condHpoLTECompareHll2
				});
				fieldElement.Results.Add(ConditionalTests.TestConditional(fieldElement.TestNameFormat("Value-Dependent"), hpoGroup));
			}
			foreach (ValueElement vertexElement in topElelments)
			{
				var fieldElement = vertexElement;
				var condHpoCompareGte = new CondElementValueCompare(topSegmentInfo, fieldElement, (int)eOperation.GE, (UInt32)0, valueIsXmlChildNode: true, saturate: false);
				var condHpoLTECompareHll = new CondElementsValueCompare(topSegmentInfo, vllInfo, fieldElement, vllElement, (int)eOperation.LE);
				var hpoGroup = new ConditionGroup(new List<IConditional>()
				                                  {
					condHpoCompareGte,
					condHpoLTECompareHll
				                                  });
				fieldElement.Results.Add(ConditionalTests.TestConditional(fieldElement.TestNameFormat("Value-Dependent"), hpoGroup));
			}
			foreach (ValueElement vertexElement in bottomElements)
			{
				var fieldElement = vertexElement;
				// Each bottom value is compared with the first top element only, in the same way
				// as the right-edge values.
				var condHpoLTECompareHll = new CondElementsValueCompare(bottomSegment, topSegmentInfo, fieldElement, topElelments.FirstOrDefault(), (int)eOperation.GE);
				var condHpoLTECompareHll2 = new CondElementsValueCompare(bottomSegment, vllInfo, fieldElement, vllElement, (int)eOperation.LE);
				var hpoGroup = new ConditionGroup(new List<IConditional>()
				{
					condHpoLTECompareHll,
					condHpoLTECompareHll2
				});
				fieldElement.Results.Add(ConditionalTests.TestConditional(fieldElement.TestNameFormat("Value-Dependent"), hpoGroup));
			}
		}

		/// <summary>
		/// Adds four if-then results driven by the first SAP element. SAP of 40 or more requires a
		/// PAS element, and SAP of 30 or more drives the other three tests. Example: SAP 35 leaves
		/// the PAS test's "if" false while the other three apply their "then" parts.
		/// </summary>
		public override void AddConditional_10_013_SapValues()
		{
			Xml_Information sapInfo = FaceImageAcquisitionProfileCode.Type10_FaceImageAcquisitionProfileCode.Info;
			// The PAS descriptor here is the 2011 acquisition source, while FaceConditionals uses
			// the 2013 one.
			Xml_Information pasInfo = FaceImageAcquisitionSource.Type10_FaceImageAcquisitionSource_2011.Info;
			Xml_Information secInfo = FaceImageDescriptionCode_2011.Type10_FaceImageDescriptionCode_2011.Info;
			Xml_Information sxsInfo = FaceImageDescriptionText_2011.Type10_FaceImageDescriptionText_2011.Info;
			Xml_Information shcInfo = FaceImageEyeColorAttributeCode.Type10_FaceImageEyeColorAttributeCode.Info;
			Xml_Information scrInfo = FaceImageHairColorAttributeCode.Type10_FaceImageHairColorAttributeCode.Info;
			var sapElement = GetElementsByNameAndType<ValueElement>(sapInfo).FirstOrDefault();
			var pasElements = GetElementsByName(pasInfo);
			var secElements = GetElementsByName(secInfo);
			var sxsElelments = GetElementsByName(sxsInfo);
			var shcElements = GetElementsByName(shcInfo);
			var scrElements = GetElementsByName(scrInfo);


			var testNamePas = TestNameFormat("Conditional-PAS-SAP");
			var testNameSxs = TestNameFormat("Conditional-SXS-SAP");
			var testNameSec = TestNameFormat("Conditional-SEC-SAP");
			var testNameShc = TestNameFormat("Conditional-SHC-SAP");
			var pas40 = new CondElementValueCompare(sapInfo, sapElement, (int)eOperation.GE, (UInt32)40, true);
			var sap30 = new CondElementValueCompare(sapInfo, sapElement, (int)eOperation.GE, (UInt32)30, true);


			//PAS, SEC and SXS are all optional
			var existsSecSxsOrPas = new CondElementPresent(pasInfo, pasElements);
			var existsSec = new CondElementPresent(secInfo, secElements);
			var existsSxs = new CondElementPresent(sxsInfo, sxsElelments);
			// SEC and SXS presence are combined in one ConditionGroup built with false as its
			// second argument, unlike the value groups elsewhere in this class.
			var secSxsSapGroup = new ConditionGroup(new List<IConditional>()
			                                        {
				existsSec,
				existsSxs,
			                                        }, false);
			var existsShc = new CondElementPresent(shcInfo, shcElements);
			var existsScr = new CondElementPresent(scrInfo, scrElements);
			// Each test name is paired with the conditions exactly as written in these four calls.
			// The "Conditional-SEC-SAP" test checks SHC presence, and "Conditional-SHC-SAP" checks
			// SCR presence.
			Results.Add(ConditionalTests.TestIfThen(testNamePas, pas40, existsSecSxsOrPas));
			Results.Add(ConditionalTests.TestIfThen(testNameSxs, sap30, secSxsSapGroup));
			Results.Add(ConditionalTests.TestIfThen(testNameSec, sap30, existsShc));
			Results.Add(ConditionalTests.TestIfThen(testNameShc, sap30, existsScr));
		}
		#endregion

		/// <summary>
		/// Records two if-then results: if any LPCD element is present, a physical feature
		/// reference identification element must be present, and the same rule holds for VICD. The
		/// one presentPhysicalId condition object is shared by both tests, and the lip-print result
		/// is added first.
		/// </summary>
		public void AddTestConditional10_039_LPCD_VICD()
		{
			//Image Type = CHEILOSCOPIC_IMAGE
			//LPCD = Lip Print
			string lipPrint = TestNameFormat("Conditional-T10-LPCD");

			//Image Type = DENTAL_VISUAL_IMAGE
			//VICD = Visual Image
			string dentalVisual = TestNameFormat("Conditional-T10-VICD");
			Xml_Information frieInfo = PhysicalFeatureReferenceIdentification.Type10_PhysicalFeatureReferenceIdentification.Info;
			Xml_Information licdInfo = LipPrintComparisonDescriptiveText_2013.Info;
			Xml_Information pisdInfo = DentalVisualImageComparisonDescriptiveText_2013.Info;
			var frieElements = GetElementsByNameAndType<ValueElement>(frieInfo);
			var licdElements = GetElementsByNameAndType<ValueElement>(licdInfo);
			var pisdElements = GetElementsByNameAndType<ValueElement>(pisdInfo);

			var presentLpcd = new CondElementPresent(licdInfo, licdElements);
			var presentVicd = new CondElementPresent(pisdInfo, pisdElements);
			var presentPhysicalId = new CondElementPresent(frieInfo, frieElements);
			var lipResult = ConditionalTests.TestIfThen(lipPrint, presentLpcd, presentPhysicalId);
			var vicdResult = ConditionalTests.TestIfThen(dentalVisual, presentVicd, presentPhysicalId);
			Results.Add(lipResult);
			Results.Add(vicdResult);
		}
		/// <summary>
		/// Runs the shared 10.028 check with the 2013 hair colour table and a fresh
		/// Info_10_028_SHC_2013 descriptor on every call.
		/// </summary>
		protected override void AddValueDependentTest_10_028()
		{
			ValueDependentTest_10_028(tableHairColorCodes: AnsiPelsalioTables2013.TableHairColorCodes, shcInfo: new Info_10_028_SHC_2013());
		}
		/// <summary>
		/// Checks every feature point, both 2013 and 2011 kinds, that is collected into one list.
		/// For a feature ID, category code 1 means the ID must appear in the eye/nostril table or
		/// the ISO/IEC 14496-2 table, and any other category means it must appear in the
		/// anthropometric landmark table. Horizontal coordinates must lie between 0 and HLL, and
		/// vertical coordinates between 0 and VLL.
		/// </summary>
		protected override void AddValueTests_10_029_032()
		{
			Xml_Information featPointInfo2013 = FaceImageFeaturePoint.Type10_FaceImageFeaturePoint.Info;
			Xml_Information featPointInfo2011 = FaceImage3DFeaturePoint_2011.Type10_FaceImage3DFeaturePoint_2011.Info;
			Xml_Information hllInfo = ImageHorizontalLineLengthPixelQuantityBase.Info;
			Xml_Information vllInfo = ImageVerticalLineLengthPixelQuantityBase.Info;
			Xml_Information horizCoordInfo = FaceImage3DFeaturePoint_2011.FeaturePointHorizontalCoordinateValueBase.Info;
			Xml_Information featIdInfo = FaceImageFeaturePoint.FeaturePointIdentification.Info;
			Xml_Information categoryCodeInfo = FaceImageFeaturePoint.FeaturePointCategoryCode.Info;
			Xml_Information vertCoordInfo = FaceImage3DFeaturePoint_2011.FeaturePointVerticalCoordinateValueBase.Info;
			var hllElement = GetElementsByNameAndType<ValueElement>(hllInfo).FirstOrDefault();
			var vllElement = GetElementsByNameAndType<ValueElement>(vllInfo).FirstOrDefault();
			List<FieldTypeElement> featurePoints = GetElementsByNameAndType<FieldTypeElement>(featPointInfo2013);
			// 2011 feature points are appended after the 2013 ones, so results are produced in
			// that order.
			featurePoints.AddRange(GetElementsByNameAndType<FieldTypeElement>(featPointInfo2011));
			foreach (FieldTypeElement featurePoint in featurePoints)
			{
				// Null entries are skipped so the child lookups below are not called on null.
				if (featurePoint == null) { continue; }
				var categorCodeElement = featurePoint.GetElementsByNameAndType<ValueElement>(categoryCodeInfo, false).FirstOrDefault();
				var featIdElement = featurePoint.GetElementsByNameAndType<ValueElement>(featIdInfo, false).FirstOrDefault();
				if (featIdElement != null)
				{
					// Example: category 1 with an ID from the eye/nostril table passes through the
					// "then" branch. Category 2 with the same ID is checked only against the
					// landmark table.
					var condHorCat = new CondElementValueCompare(categoryCodeInfo, categorCodeElement, (int)eOperation.EQ, 1, valueIsXmlChildNode: true);
					var condInTable = new CondElementValueMemberOfTables(featIdInfo, featIdElement, table: new List<Table<string>>()
					                                                          {
						                                                          AnsiPelsalioTables2013.FigureEyeAndNostrilCenterFeaturePoints,
						                                                          AnsiPelsalioTables2011.FigureFeaturePointCodesDefinedInIsoIec14496_2
					                                                          });
					var condInTable2 = new CondElementValueMemberOfTables(featIdInfo, featIdElement, table: new List<Table<string>>()
					                                                           {
						                                                           AnsiPelsalioTables2013.TableIsoDefinitionsOfAnthropometricLandmarks
					                                                           });
					var testName = featIdElement.TestNameFormat("ValueDependent");
					featIdElement.Results.Add(ConditionalTests.TestIfThenElse(testName, condHorCat, condInTable, condInTable2));
				}
				// Both feature point kinds are searched with the 2011 3D coordinate descriptors. A
				// point without such children gets no coordinate results.
				var elementValueHpo = featurePoint.GetElementsByNameAndType<ValueElement>(horizCoordInfo, false).FirstOrDefault();
				var elementValueVpo = featurePoint.GetElementsByNameAndType<ValueElement>(vertCoordInfo, false).FirstOrDefault();
				if (elementValueHpo != null)
				{
					// Each coordinate gets one grouped result on its own element: at least 0 and
					// at most the record's first HLL or VLL value.
					var hpoCompareGT0 = new CondElementValueCompare(horizCoordInfo, elementValueHpo, (int)eOperation.GE, 0, true);
					var hpoCompareOtherVal = new CondElementsValueCompare(horizCoordInfo, hllInfo, elementValueHpo, hllElement, (int)eOperation.LE);
					var testGroup = new ConditionGroup(new List<IConditional>()
					                                   {
						hpoCompareGT0, hpoCompareOtherVal
					                                   });
					var testName = elementValueHpo.TestNameFormat("ValueDependent");
					elementValueHpo.Results.Add(ConditionalTests.TestConditional(testName, testGroup));
				}
				if (elementValueVpo != null)
				{
					var vpoCompareGT0 = new CondElementValueCompare(vertCoordInfo, elementValueVpo, (int)eOperation.GE, 0, true);
					var vpoCompareOtherVal = new CondElementsValueCompare(vertCoordInfo, vllInfo, elementValueVpo, vllElement, (int)eOperation.LE);
					var testGroup = new ConditionGroup(new List<IConditional>()
					                                   {
						vpoCompareGT0, vpoCompareOtherVal
					                                   });
					var testName = elementValueVpo.TestNameFormat("ValueDependent");
					elementValueVpo.Results.Add(ConditionalTests.TestConditional(testName, testGroup));
				}
			}
		}
		//Common DataDictionary values
		public static Xml_Information Info = new Xml_Information(name: "PackageFacialAndSMTImageRecord", mNamespace: Xml_Namespace.Melmelin);
}
}
