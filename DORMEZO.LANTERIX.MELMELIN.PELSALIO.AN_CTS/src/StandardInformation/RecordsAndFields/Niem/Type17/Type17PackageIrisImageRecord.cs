/*
 * Builds a type-17 iris image record from its XML node and checks it for conformance. The XElement
 * constructor stores the node and the list of mandatory children. Refine walks the node's direct
 * children and wraps each one in a typed element object in Elements. Test appends the results of
 * cardinality, image and conditional-dependency checks to Results. The three private Test_17_*
 * methods express dependency rules as presence and value conditions and hand them to
 * ConditionalTests.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage.IrisImageAcquisitionLightingSpectrum;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17
{
	/// <summary>
	/// Lists the nine concrete element types that Refine can place in Elements, so XmlSerializer
	/// recognizes each derived type when it serializes the record.
	/// </summary>
	[XmlInclude(typeof(UndefinedElement))]
	[XmlInclude(typeof(RecordCategoryCodeBase))]
	[XmlInclude(typeof(ImageReferenceIdentificationBase))]
	[XmlInclude(typeof(ProcessAnnotationBase_2011))]
	[XmlInclude(typeof(AssociatedContextBase))]
	[XmlInclude(typeof(ImageHashValueBase))]
	[XmlInclude(typeof(SourceRepresentationBase))]
	[XmlInclude(typeof(Type17_IrisImage))]
	[XmlInclude(typeof(UserDefinedElement))]
	public class Type17PackageIrisImageRecord : RecordElement
	{
		/// <summary>
		/// Gives the record's XML name and namespace; Refine also passes it to UndefinedElement, so
		/// every unrecognized child carries this record's identity.
		/// </summary>
		public static Xml_Information Info = new Xml_Information("PackageIrisImageRecord", Xml_Namespace.Melmelin);

		/// <summary>
		/// Record type number handed to the base constructor and used by the XElement constructor.
		/// </summary>
		public static readonly uint RecType = 17;

		public Type17PackageIrisImageRecord(XElement root) : base(root, RecType)
		{
			RecordType = RecordType;
			// Children a conforming record must contain; this class sets the list only in the
			// XElement constructor.
			MandatoryElements = new List<Xml_Information>()
			{
				RecordCategoryCodeBase.Info,
				ImageReferenceIdentificationBase.Info,
				Type17_IrisImage.Info,
			};
		}

		/// <summary>
		/// Gives XmlSerializer the parameterless constructor it requires; it sets nothing itself.
		/// </summary>
		public Type17PackageIrisImageRecord()
		{
		}

		public override void Refine()
		{
			// rcc and irb record whether the category code and image reference fields have been
			// seen, and icount counts the children handled so far.
			var rcc = false;
			var irb = false;
			var icount = 0;

			// Only direct children are matched here; nested content is left to the element classes
			// that wrap each child.
			foreach (var element in RootNode.Elements())
			{
				icount++;

				// Order is important, since fields will be created first, then fgps

				// Fields

				if (element.FullyQualifiedName() == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new RecordCategoryCodeBase(element, RecordType));
					rcc = true;
				}
				else if (element.FullyQualifiedName() == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new ImageReferenceIdentificationBase(element, RecordType));
					irb = rcc;
				}
				// FGPs
				else if (element.FullyQualifiedName() == ProcessAnnotationBase_2011.Info.FullyQualifiedElementName)
				{
					Elements.Add(new ProcessAnnotationBase_2011(element, RecordType));
				}
				else if (element.FullyQualifiedName() == AssociatedContextBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new AssociatedContextBase(element, RecordType));
				}
				else if (element.FullyQualifiedName() == ImageHashValueBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new ImageHashValueBase(element, RecordType));
				}
				else if (element.FullyQualifiedName() == SourceRepresentationBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new SourceRepresentationBase(element, RecordType));
				}
				// Groups
				else if (element.FullyQualifiedName() == Type17_IrisImage.Info.FullyQualifiedElementName)
				{
					Elements.Add(new Type17_IrisImage(element, RecordType));
				}
				else if (element.FullyQualifiedName() == SharedConstants.CommentId)
				{
					// Do not add comments to the list of elements.
				}
				else
				{
					// Unrecognized children are taken back out of the count, so icount becomes the
					// number of earlier children that were recognized or were comments. For
					// example, with a category code, then an image reference, then an unknown X,
					// icount reaches 3 at X and drops to 2, so X becomes a UserDefinedElement. If
					// an iris image came before X, icount would stay at 3 and X would become an
					// UndefinedElement.
					icount--;
					if (rcc && irb && icount == 2)
					{
						Elements.Add(new UserDefinedElement(element, RecordType));
					}
					else
					{
						Elements.Add(new UndefinedElement(element, Info, RecordType));
					}
				}
			}
		}

		/// <summary>
		/// Each check adds a Result to Results; the image feature tests get the record itself and
		/// do their own reporting.
		/// </summary>
		public override void Test()
		{
			// The base checks run first, so their results come before this record's results.
			base.Test();

			Results.Add(TestMandatoryElementsPresent());
			Results.Add(TestCardinality());

			Results.Add(RecordTests.TestConditionalSlcShpsSvps(this));
			Results.Add(RecordTests.TestConditionalSlcThpsTvps(this));

			// Constrained values for HPO and VPO
			AddHpoVpoConstrainedValues();

			// IMAGE TESTS
			ImageFeatureTests.TestImageDataUncompressedLength(this, false);
			ImageFeatureTests.TestImageFormatValid(this);
			ImageFeatureTests.TestMatchesImageMetadataHll(this, false, "Matches Image Metadata");
			ImageFeatureTests.TestMatchesImageMetadataVll(this, false, "Matches Image Metadata");
			ImageFeatureTests.TestMatchesImageMetadataSlc(this, false, "Matches Image Metadata");
			ImageFeatureTests.TestMatchesImageMetadataThps(this, false, "Matches Image Metadata");
			ImageFeatureTests.TestMatchesImageMetadataTvps(this, false, "Matches Image Metadata");
			ImageFeatureTests.TestMatchesImageMetadataCga(this, false, "Matches Image Metadata");
			ImageFeatureTests.TestMatchesImageMetadataBpx(this, false, "Matches Image Metadata");
			// The Type17_IrisImage group is given to the shared test that adds the conditional
			// image-present checks.
			RecordTests.AddTestsImagePresentConditional(this, Type17_IrisImage.Info, true);

			// Checks for conditionals defined in the specification
			Results.Add(Test_17_015_Dependent());
			Results.Add(Test_17_027_Dependent());
			Results.Add(Test_17_999_Dependent());
		}

		public ValueElement GetIdcCompElement()
		{
			// Uses only the first iris image group and returns null when the record has none.
			return GetElementsByNameAndType<Type17_IrisImage>(Type17_IrisImage.Info, false).FirstOrDefault()?.GetIdcCompElement();
		}

		/// <summary>
		/// Virtual so that a derived record can add different HPO and VPO constrained values.
		/// </summary>
		protected virtual void AddHpoVpoConstrainedValues()
		{
			RecordTests.AddValuesHpoVpo(this, 0, true);
		}

		/// <summary>
		/// Makes the presence of the eye rotation angle the condition and the presence of its
		/// uncertainty value the consequence.
		/// </summary>
		private Result Test_17_015_Dependent()
		{
			var name = TestNameFormat("17.015-CondCode Dependent");

			var condEyeRotationAngle = Type17_IrisEyeRotationAngleText.Info;
			var condEyeRotationAngleUncertainty = Type17_IrisEyeRotationUncertaintyValueText.Info;

			var eyeRotationAnglePresent = GetElementsByNameAndType<ValueElement>(condEyeRotationAngle, true);
			var eyeUncertaintyPresent = GetElementsByNameAndType<ValueElement>(condEyeRotationAngleUncertainty, true);

			var condit1 = new CondElementPresent(condEyeRotationAngle, eyeRotationAnglePresent);
			var condit2 = new CondElementPresent(condEyeRotationAngleUncertainty, eyeUncertaintyPresent);

			// TestIfThen combines the two presence conditions into a single Result under the
			// formatted 17.015 name.
			return ConditionalTests.TestIfThen(name, condit1, condit2);
		}

		/// <summary>
		/// Makes the presence of both lighting spectrum measures the outer condition; the inner
		/// rule depends on the spectrum code.
		/// </summary>
		private Result Test_17_027_Dependent()
		{
			var name = TestNameFormat("17.027-CondCode Dependent");

			var condLightSpectrumCode = Type17_AcquisitionLightingSpectrumCode.Info;
			var condMeasurementLower = Type17_AcquisitionLightingSpectrumLowerMeasure.Info;
			var condMeasurementUpper = Type17_AcquisitionLightingSpectrumUpperMeasure.Info;

			var present1 = GetElementsByNameAndType<ValueElement>(condLightSpectrumCode, true);
			var present2 = GetElementsByNameAndType<ValueElement>(condMeasurementLower, true);
			var present3 = GetElementsByNameAndType<ValueElement>(condMeasurementUpper, true);

			var condit11 = new CondElementPresent(condMeasurementLower, present2);
			var condit12 = new CondElementPresent(condMeasurementUpper, present3);
			// The lower and upper measures are grouped, so together they form the first condition.
			var condit1 = new ConditionGroup(new List<IConditional>() {condit11, condit12});

			var condit2 = new CondElementPresent(condLightSpectrumCode, present1);

			// Only the first spectrum code element is compared with "DEFINED"; when no code is
			// present, the comparison receives null.
			var condit3 = new CondElementValueCompareString(condLightSpectrumCode, present1.FirstOrDefault(), "DEFINED");

			// Condition A is the measure group, B is the presence of the code, and C is the code
			// having the value "DEFINED".
			return ConditionalTests.TestIfAThenIfBThenC(name, condit1, condit2, condit3);
		}

		/// <summary>
		/// Makes the presence of the image-missing reason code the condition and the presence of
		/// the base64 binary object the consequence.
		/// </summary>
		private Result Test_17_999_Dependent()
		{
			var name = TestNameFormat("17.999-CondCode Dependent");

			var condBinaryBase64 = BinaryBase64ObjectBase.Info;
			var condMissingReasonCode = Type17_IrisImageMissingReasonCode.Info;

			var present1 = GetElementsByNameAndType<ValueElement>(condBinaryBase64, true);
			var present2 = GetElementsByNameAndType<ValueElement>(condMissingReasonCode, true);

			var condit1 = new CondElementPresent(condMissingReasonCode, present2, true);
			var condit2 = new CondElementPresent(condBinaryBase64, present1);

			// Returns one Result under the formatted 17.999 name.
			return ConditionalTests.TestIfThen(name, condit1, condit2);
		}
	}
}
