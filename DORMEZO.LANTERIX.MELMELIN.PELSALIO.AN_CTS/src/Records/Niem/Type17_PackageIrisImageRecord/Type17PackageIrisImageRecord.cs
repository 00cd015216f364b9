/*
 * Models an iris image package record (record type 17) read from XML. Refine turns each child node
 * of the root into a typed element object in Elements, and Test then checks that list, so Refine
 * has to run before Test; the constructor shown here does not call it. Test runs the base checks,
 * mandatory-element and cardinality checks, the Slc/Shps/Svps and Slc/Thps/Tvps conditional
 * checks, and image metadata comparisons, then three record-specific dependency rules built from
 * condition objects. MandatoryElements, set in the constructor, lists the three element kinds this
 * record requires.
 */
#region	Includes
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type17_PackageIrisImageRecord.IrisImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type17_PackageIrisImageRecord.IrisImage.IrisImageAcquisitionLightingSpectrum;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Xsd;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Extensions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Imaging;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Imaging.EbtsBaseTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Utility;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type17_PackageIrisImageRecord
{
	/// <summary>
	/// Organization of an Iris image representation for transmission.
	/// </summary>
	[XmlInclude(typeof(ProcessAnnotationBase_2011))]
	[XmlInclude(typeof(RecordCategoryCodeBase))]
	[XmlInclude(typeof(AssociatedContextBase))]
	[XmlInclude(typeof(ImageHashValueBase))]
	[XmlInclude(typeof(SourceRepresentationBase))]
	[XmlInclude(typeof(Type17_IrisImage))]
	[XmlInclude(typeof(UndefinedRecord.UndefinedElement))]
	[XmlInclude(typeof(UserDefinedElement))]
	[XmlInclude(typeof(ImageReferenceIdentificationBase))]
	public class Type17PackageIrisImageRecord : RecordElement
	{
		public static Xml_Information Info = new Xml_Information("PackageIrisImageRecord", Xml_Namespace.Melmelin);

		/// <summary>
		/// Record type number handed to the base constructor.
		/// </summary>
		public static readonly uint RecType = 17;

		/// <inheritdoc />
		public Type17PackageIrisImageRecord(XmlNode root) : base(root, RecType)
		{
			RecordType = RecordType;
			// The required set is the record category code, the image reference identification and
			// the iris image container.
			MandatoryElements = new List<Xml_Information>()
							{
								RecordCategoryCodeBase.Info,
								ImageReferenceIdentificationBase.Info,
								Type17_IrisImage.Info
							};
		}

		/// <summary>
		/// XmlSerializer needs a public parameterless constructor; this one leaves RootNode and
		/// MandatoryElements unset.
		/// </summary>
		public Type17PackageIrisImageRecord() {}

		/// <inheritdoc />
		public override void Test()
		{
			base.Test();

			// Each of these checks returns a Result that is appended to Results in this order.
			Results.Add(TestMandatoryElementsPresent());
			Results.Add(TestCardinality());
			Results.Add(RecordTests.TestConditionalSlcShpsSvps(this));
			Results.Add(RecordTests.TestConditionalSlcThpsTvps(this));

			// Registers the HPO and VPO value constraints through a virtual hook, so a derived
			// record can supply different ones before the image checks below run.
			AddHpoVpoConstrainedValues();

			// Any return values from these image feature calls are not added to Results here.
			ImageFeatureTests.TestImageDataUncompressedLength(this, false);
            ImageFeatureTests.TestImageFormatValid(this);
            ImageFeatureTests.TestMatchesImageMetadataHll(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataVll(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataSlc(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataThps(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataTvps(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataCga(this, false, "Matches Image Metadata");
			ImageFeatureTests.TestMatchesImageMetadataBpx(this, false, "Matches Image Metadata");

			RecordTests.AddTestsImagePresentConditional(this, Type17_IrisImage.Info, true);

			// The three dependency rules run last and each contributes one Result.
			Results.Add(Test_17_015_Dependent());
			Results.Add(Test_17_027_Dependent());
			Results.Add(Test_17_999_Dependent());
		}

        public override void Refine()
		{
			// The second flag becomes true only when an image reference identification node
			// arrives after a record category code node.
			bool recordCategoryCodeBeforeImageReferenceIdentification = false;
			bool imageReferenceIdentificationAfterRecordCategoryCode = false;
			int i = 0;
			// Enumerating an XmlNode walks its child nodes in document order, so the flags and the
			// counter follow the sequence in the file.
			foreach (XmlNode node in RootNode)
			{
				i++;
				if (node.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new RecordCategoryCodeBase(node, RecordType));
					recordCategoryCodeBeforeImageReferenceIdentification = true;
				}
				else if (node.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new ImageReferenceIdentificationBase(node, RecordType));
                    // This copies the first flag instead of setting true, so an image reference
                    // identification seen before any category code leaves the flag false even if a
                    // category code follows later.
                    imageReferenceIdentificationAfterRecordCategoryCode = recordCategoryCodeBeforeImageReferenceIdentification;
				}
				else if (node.Name == ProcessAnnotationBase_2011.Info.FullyQualifiedElementName)
				{
					Elements.Add(new ProcessAnnotationBase_2011(node, RecordType));
				}
				else if (node.Name == AssociatedContextBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new AssociatedContextBase(node, RecordType));
				}
				else if (node.Name == ImageHashValueBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new ImageHashValueBase(node, RecordType));
				}
				else if (node.Name == SourceRepresentationBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new SourceRepresentationBase(node, RecordType));
				}
				else if (node.Name == Type17_IrisImage.Info.FullyQualifiedElementName)
				{
					Elements.Add(new Type17_IrisImage(node, RecordType));
				}
				else if (node.Name != SharedConstants.CommentId)
				{
					// The increment is undone for an unrecognized node, so i holds the number of
					// earlier nodes that were recognized or were comments; comment nodes never
					// reach this branch and keep their increment.
					i--;
					// An unknown node counts as user-defined only when the category code came
					// before the image reference identification and exactly two counted nodes
					// precede it. For example, category code, image reference, unknown gives i =
					// 1, 2, then 3 back to 2, so it is user-defined, and a second unknown right
					// after it is too. A comment or any other recognized node in front of it makes
					// i 3 and sends it to UndefinedElement.
					if (recordCategoryCodeBeforeImageReferenceIdentification  && imageReferenceIdentificationAfterRecordCategoryCode != false && i == 2)
					{
						Elements.Add(new UserDefinedElement(node, RecordType));
					}
					else
					{
						// Every other unknown node is kept as an undefined element tied to this
						// record's Info instead of being dropped.
						Elements.Add(new UndefinedRecord.UndefinedElement(node, Info, RecordType));
					}
				}
			}
		}
		/// <summary>
		/// Returns the X-IDC-COMP ValueElement of the record, or null if not present.
		/// </summary>
		/// <returns></returns>
		public ValueElement GetIdcCompElement()
        {
			// Only the first iris image element is consulted; when there is none, the
			// null-conditional call returns null.
			Type17_IrisImage activeImage = GetElementsByNameAndType<Type17_IrisImage>(Type17_IrisImage.Info).FirstOrDefault();
			return activeImage?.GetIdcCompElement();
		}

		protected virtual void AddHpoVpoConstrainedValues()
		{
			RecordTests.AddValuesHpoVpo(this, 0, true);
		}

		/// <summary>
		///		17.015-CondCode Dependent
		///		Dependency between Iris eye rotation text instructions and Uncertainty value text per Iris eye rotation angle text.
		///		Per EFTS- Whenever an Iris Eye Rotation Angle Text (Av.16) is present, an Iris Eye Rotation Uncertainty Value Text
		///		(Av.17) shall be present.
		/// </summary>
		/// <returns></returns>
		private Result Test_17_015_Dependent()
        {
			string description = TestNameFormat("17.015-CondCode Dependent");

			Xml_Information angleInfo = Type17_IrisEyeRotationAngleText.Info;
			Xml_Information uncertaintyInfo = Type17_IrisEyeRotationUncertaintyValueText.Info;

			List<ValueElement> eyeRotationAngleTexts = GetElementsByNameAndType<ValueElement>(angleInfo, true);
			List<ValueElement> uncertaintyValueTexts = GetElementsByNameAndType<ValueElement>(uncertaintyInfo, true);


			// p is the presence of the angle text and q the presence of the uncertainty text;
			// TestIfThen receives p as the condition and q as the consequence.
			CondElementPresent p = new CondElementPresent(angleInfo, eyeRotationAngleTexts);
			CondElementPresent q = new CondElementPresent(uncertaintyInfo, uncertaintyValueTexts);

			return ConditionalTests.TestIfThen(description, p, q);
		}

		/// <summary>
		///		17.027-CondCode Dependent
		///		Dependency Iris image acquisition lighting spectrum data.
		///		Per iris biometric standards, if the Iris Acquisition Lighting Spectrum Code (Av.33) is "DEFINED", then lighting spectrum lower (Av.34)
		///		and lighting spectrum upper (Av.35) shall contain a value.  Shall be ISO/IEC 19794-6 Table 29 Code.
		/// </summary>
		/// <returns></returns>
		private Result Test_17_027_Dependent ()
		{
			string description = TestNameFormat("17.027-CondCode Dependent");

			Xml_Information irisImageAcquisitionLightingSpectrumCodeInfo = Type17_AcquisitionLightingSpectrumCode.Info;
			Xml_Information acquisitionLightingSpectrumLowerMeasureInfo = Type17_AcquisitionLightingSpectrumLowerMeasure.Info;
			Xml_Information acquisitionLightingSpectrumUpperMeasureInfo = Type17_AcquisitionLightingSpectrumUpperMeasure.Info;

			List<ValueElement> irisImageAcquisitionLightingSpectrumCodes = GetElementsByNameAndType<ValueElement>(irisImageAcquisitionLightingSpectrumCodeInfo, true);
			List<ValueElement> acquisitionLightingSpectrumLowerMeasureTexts  = GetElementsByNameAndType<ValueElement>(acquisitionLightingSpectrumLowerMeasureInfo, true);
			List<ValueElement> acquisitionLightingSpectrumUpperMeasureTexts  = GetElementsByNameAndType<ValueElement>(acquisitionLightingSpectrumUpperMeasureInfo, true);


			// q and r record whether the lower and upper measures are present and are joined into
			// one group, with the group's false flag passed as given.
			CondElementPresent q = new CondElementPresent(acquisitionLightingSpectrumLowerMeasureInfo, acquisitionLightingSpectrumLowerMeasureTexts);
			CondElementPresent r = new CondElementPresent(acquisitionLightingSpectrumUpperMeasureInfo, acquisitionLightingSpectrumUpperMeasureTexts);
			ConditionGroup qr = new ConditionGroup(new List<IConditional>() {q, r}, false);
			CondElementPresent p = new CondElementPresent(irisImageAcquisitionLightingSpectrumCodeInfo, irisImageAcquisitionLightingSpectrumCodes);
			// Only the first lighting spectrum code element is compared with "DEFINED". The
			// null-conditional guards a null list, and an empty list yields a null element.
			CondElementValueStringEquals s = new CondElementValueStringEquals(irisImageAcquisitionLightingSpectrumCodeInfo, irisImageAcquisitionLightingSpectrumCodes?.FirstOrDefault(), "DEFINED");

			// The measures group is passed first, code presence second and the DEFINED comparison
			// third, so the comparison is the innermost consequence.
			return ConditionalTests.TestIfAThenIfBThenC(description, qr, p, s);
		}

		/// <summary>
		///		17.999-CondCode Dependent
		///		The Base64-encoded binary image file excluded (no Av.44) shall be accompanied by an Iris Missing Reason Code (Av.29), explaining why the
		///		file is missing.
		/// </summary>
		/// <returns></returns>
		private Result Test_17_999_Dependent ()
		{
			string description = TestNameFormat("17.999-CondCode Dependent");

			// The image is looked up through the shared BinaryBase64ObjectBase element, not
			// through a type 17 class.
			Xml_Information irisImageInfo = Common.Simple.BinaryBase64ObjectBase.Info;
			Xml_Information irisImageMissingReasonCodeInfo = Type17_IrisImageMissingReasonCode.Info;

			List<ValueElement> irisImages = GetElementsByNameAndType<ValueElement>(irisImageInfo, true);
			List<ValueElement>irisImageMissingReasonCodes = GetElementsByNameAndType<ValueElement>(irisImageMissingReasonCodeInfo, true);

			// The reason code is the condition and image presence the consequence; the two
			// presence conditions are built with opposite third arguments, true for the reason
			// code and false for the image.
			CondElementPresent missingReason = new CondElementPresent(irisImageMissingReasonCodeInfo, irisImageMissingReasonCodes, true);
			CondElementPresent iris = new CondElementPresent(irisImageInfo, irisImages, false);

			return ConditionalTests.TestIfThen(description, missingReason, iris);
		}
    }
}
