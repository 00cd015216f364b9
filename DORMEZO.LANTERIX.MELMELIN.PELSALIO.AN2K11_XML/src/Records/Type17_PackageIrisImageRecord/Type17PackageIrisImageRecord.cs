/*
 * Models the iris image record. The constructor names the record category code, image reference
 * identification and iris image as mandatory elements. Parse turns each child node of the record
 * into a typed element, and Test runs the shared record and image checks before three
 * field-dependency checks. Parse keeps two flags and a node count so that an unrecognised node
 * counts as user-defined only in one position after the category code and reference. Other unknown
 * nodes are kept as undefined elements, and comment nodes are skipped. GetIdcCompElement reads
 * through the first iris image element.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage.IrisImageAcquisitionLightingSpectrum;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord
{
    /// <summary>
    /// These XmlInclude entries let XmlSerializer write every element type that Parse can place in
    /// Elements.
    /// </summary>
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(ProcessAnnotationBase))]
    [XmlInclude(typeof(AssociatedContextBase))]
    [XmlInclude(typeof(ImageHashValueBase))]
    [XmlInclude(typeof(SourceRepresentationBase))]
    [XmlInclude(typeof(Type17_IrisImage))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(UserDefinedElement))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type17PackageIrisImageRecord : Record
    {
        /// <summary>
        /// The static RecType of 17 is passed to the base. MandatoryElements names the three
        /// elements this record requires.
        /// </summary>
        public Type17PackageIrisImageRecord(XmlNode root) : base(root, RecType)
        {
            RecordType = RecordType;
            MandatoryElements = new List<Xml_Information>
            {
                RecordCategoryCodeBase.Info,
                ImageReferenceIdentificationBase.Info,
                Type17_IrisImage.Info
            };
        }
        /// <summary>
        /// XmlSerializer needs a parameterless constructor to create instances of a type it
        /// deserialises.
        /// </summary>
        public Type17PackageIrisImageRecord()
        {
        }


        public static Xml_Information Info = new Xml_Information("PackageIrisImageRecord", Xml_Namespace.Melmelin);
        public static readonly uint RecType = 17;

        public override void Test()
        {
            // The base record tests run first, and this record's checks are appended to Results
            // after them.
            base.Test();
            Results.Add(TestMandatoryElementsPresent());
            Results.Add(TestCardinality());
            Results.Add(RecordTests.TestConditionalSlcShpsSvps(this));
            Results.Add(RecordTests.TestConditionalSlcThpsTvps(this));
            // Unlike the checks above, these calls have no return value added to Results here.
            RecordTests.AddValuesHpoVpo(this, 0);
            ImageFeatureTests.TestImageDataUncompressedLength(this, false);
            ImageFeatureTests.TestImageFormatValid(this);
            ImageFeatureTests.TestMatchesImageMetadataHll(this, false);
            ImageFeatureTests.TestMatchesImageMetadataVll(this, false);
            ImageFeatureTests.TestMatchesImageMetadataSlc(this, false);
            ImageFeatureTests.TestMatchesImageMetadataThps(this, false);
            ImageFeatureTests.TestMatchesImageMetadataTvps(this, false);
            ImageFeatureTests.TestMatchesImageMetadataCga(this, false);
            ImageFeatureTests.TestMatchesImageMetadataBpx(this, false);
            RecordTests.AddTestsImagePresentConditional(this, Type17_IrisImage.Info);
            // Dependent tests
            Results.Add(Test_17_015_Dependent());
            Results.Add(Test_17_027_Dependent());
            Results.Add(Test_17_999_Dependent());
        }

        public override void Parse()
        {
            // The elements flag becomes true once a record category code is seen. The
            // imageReferenceId flag records whether the latest reference came after a code.
            bool elements = false;
            bool imageReferenceId = false;
            int count = 0;
            foreach (XmlNode xn in RootNode)
            {
                // Every child increments count, including comment nodes. Only unrecognised
                // non-comment nodes are taken back off.
                count++;
                if (xn.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(xn, RecordType));
                    elements = true;
                }
                else if (xn.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(xn, RecordType));
                    // A reference seen before any category code sets the flag to false. A later
                    // reference after a code sets it back to true.
                    imageReferenceId = elements ? true : false;
                }
                else if (xn.Name == ProcessAnnotationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ProcessAnnotationBase(xn, RecordType));
                }
                else if (xn.Name == AssociatedContextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new AssociatedContextBase(xn, RecordType));
                }
                else if (xn.Name == ImageHashValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHashValueBase(xn, RecordType));
                }
                else if (xn.Name == SourceRepresentationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SourceRepresentationBase(xn, RecordType));
                }
                else if (xn.Name == Type17_IrisImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type17_IrisImage(xn, RecordType));
                }
                else if (xn.Name != An2K11_Xml.CommentId)
                {
                    count--;
                    // An unknown node becomes a UserDefinedElement only when exactly two counted
                    // nodes precede it and the code and reference flags are both set. For example,
                    // code, reference, unknown gives a count of 3, then 2 after the decrement.
                    // Every other unknown node becomes an UndefinedElement.
                    if ((elements && imageReferenceId != false) && ((count == 2)))
                    {
                        Elements.Add(new UserDefinedElement(xn, RecordType));
                    }
                    else
                    {
                        Elements.Add(new UndefinedElement(xn, Info, RecordType));
                    }
                }
            }
        }

        public ValueElement GetIdcCompElement()
        {
            // The false argument is passed through unchanged. Only the first iris image found is
            // used.
            var element =
                GetElementsByNameAndType<Type17_IrisImage>(Type17_IrisImage.Info, false).FirstOrDefault();

            // The call returns null when the record has no iris image element.
            return element != null ? element.GetIdcCompElement() : null;
        }

        /// <summary>
        /// This builds a dependency in which the eye rotation angle's presence is the condition and
        /// the rotation uncertainty's presence is the result. ConditionalTests.TestIfThen evaluates
        /// the pair.
        /// </summary>
        private Result Test_17_015_Dependent()
        {
            var name = TestNameFormat("17.015-CondCode Dependent");
            var iedInfo = Type17_IrisEyeRotationAngleText.Info;
            var ieduInfo = Type17_IrisEyeRotationUncertaintyValueText.Info;
            var ieds = GetElementsByNameAndType<ValueElement>(iedInfo, true);
            var iedus = GetElementsByNameAndType<ValueElement>(ieduInfo, true);
            var typeCondition = new CondElementPresent(iedInfo, ieds);
            var resultCondition = new CondElementPresent(ieduInfo, iedus);
            return ConditionalTests.TestIfThen(name, typeCondition, resultCondition);
        }

        /// <summary>
        /// The presence of both the lower and the upper lighting-spectrum measure is grouped into
        /// one condition. It is combined with the spectrum code's presence and with a check that
        /// the code equals "DEFINED".
        /// </summary>
        private Result Test_17_027_Dependent()
        {
            var name = TestNameFormat("17.027-CondCode Dependent");
            var lctInfo = Type17_AcquisitionLightingSpectrumCode.Info;
            var lltInfo = Type17_AcquisitionLightingSpectrumLowerMeasure.Info;
            var lutInfo = Type17_AcquisitionLightingSpectrumUpperMeasure.Info;
            var lcts = GetElementsByNameAndType<ValueElement>(lctInfo, true);
            var llts = GetElementsByNameAndType<ValueElement>(lltInfo, true);
            var luts = GetElementsByNameAndType<ValueElement>(lutInfo, true);

            var oeCondition = new CondElementPresent(lltInfo, llts);
            var ecCondition = new CondElementPresent(lutInfo, luts);
            var ifCondition = new ConditionGroup(new List<IConditional>()
            {
                oeCondition,
                ecCondition
            });

            var resultCondition = new CondElementPresent(lctInfo, lcts);
            // Only the first spectrum code is compared. When no code is present, FirstOrDefault
            // passes null to the condition.
            var ifCondition2 = new CondElementValueStringEquals(lctInfo, lcts.FirstOrDefault(), "DEFINED");
            return ConditionalTests.TestIfAThenIfBThenC(name, ifCondition, resultCondition, ifCondition2);
        }

        /// <summary>
        /// This pairs the iris image missing-reason code with the base64 binary image object. The
        /// missing-reason condition is the test condition and the image's presence is the result.
        /// </summary>
        private Result Test_17_999_Dependent()
        {
            var name = TestNameFormat("17.999-CondCode Dependent");
            var iriime64Info = BinaryBase64ObjectBase.Info;
            var mrcInfo = Type17_IrisImageMissingReasonCode.Info;
            var iriime64s = GetElementsByNameAndType<ValueElement>(iriime64Info, true);
            var mrcs = GetElementsByNameAndType<ValueElement>(mrcInfo, true);
            // This presence condition takes an extra true argument, unlike every other presence
            // condition in this class.
            var typeCondition = new CondElementPresent(mrcInfo, mrcs, true);
            var resultCondition = new CondElementPresent(iriime64Info, iriime64s);
            return ConditionalTests.TestIfThen(name, typeCondition, resultCondition);
        }
    }
}
