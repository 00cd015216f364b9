/*
 * Parses and checks the Type-19 plantar image record. Parse follows the same scheme as the DNA
 * record, adds image hash values and source representations to the recognised names, and applies
 * the same counting rule to sort unknown nodes into user-defined or undefined. Test runs the base
 * checks first and then two conditional checks whose results it adds to Results. It ends with a
 * series of image feature checks that compare the record's image with its metadata.
 * GetIdcCompElement reaches into the first plantar image element for its value.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type19_PackagePlantarImageRecord.PlantarImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type19_PackagePlantarImageRecord
{
    // TYPE-19 (001) PackagePlantarImage
    // - Versioning document has no distinct tier-two subordinate element.
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1403:FileMayOnlyContainASingleNamespace", Justification = "Reviewed. Suppression is OK here.")]
    [SuppressMessage("ReSharper", "ClassCanBeSealed.Global", Justification="Class deliberately left open for third-party inheritance.")]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(ImageHashValueBase))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(ProcessAnnotationBase))]
    [XmlInclude(typeof(AssociatedContextBase))]
    [XmlInclude(typeof(Type19_PlantarImage))]
    [XmlInclude(typeof(SourceRepresentationBase))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(UserDefinedElement))]
    public class Type19PackagePlantarImageRecord : UnsupportedRecord.UnsupportedRecord
    {
        /// <summary>
        /// Name and namespace of this record; Parse passes it as the parent of each
        /// UndefinedElement.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("PackagePlantarImageRecord", Xml_Namespace.Melmelin);
        public static readonly uint RecType = 19;
        public Type19PackagePlantarImageRecord(XmlNode root) : base(root, RecType)
        {
        }

        public Type19PackagePlantarImageRecord()
        {

        }

        public override void Test()
        {
            // Base checks run first, so any results they add come before those added below.
            base.Test();
            // These two results go straight into Results, in the order of these lines: the Slc,
            // Shps and Svps check, then the Slc, Thps and Tvps check.
            Results.Add(RecordTests.TestConditionalSlcShpsSvps(this));
            Results.Add(RecordTests.TestConditionalSlcThpsTvps(this));

            // CXE570
            ImageFeatureTests.TestImageDataUncompressedLength(this, false);
            // Each feature check takes the whole record rather than one element. They are grouped
            // as image length and format, horizontal and vertical line lengths, the Slc, Thps and
            // Tvps metadata, then Cga and Bpx.
            ImageFeatureTests.TestImageFormatValid(this);
            ImageFeatureTests.TestMatchesImageMetadataHll(this, false);
            ImageFeatureTests.TestMatchesImageMetadataVll(this, false);

            ImageFeatureTests.TestMatchesImageMetadataSlc(this, false);
            ImageFeatureTests.TestMatchesImageMetadataThps(this, false);
            ImageFeatureTests.TestMatchesImageMetadataTvps(this, false);

            ImageFeatureTests.TestMatchesImageMetadataCga(this, false);
            ImageFeatureTests.TestMatchesImageMetadataBpx(this, false);
        }

        public override void Parse()
        {
            var foundRecordCategoryCode = false;
            var foundSourceImageReference = false;
            var elementCount = 0;

            foreach (XmlNode node in RootNode)
            {
                // Counting works as in the DNA record: comments are counted and unknown nodes are
                // not, so a comment between the known elements pushes a later unknown to
                // undefined.
                elementCount ++;
                if (node.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(node, RecordType));
                    foundRecordCategoryCode = true;
                }
                else if (node.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(node, RecordType));
                    // An image reference before the category code does not set the flag. Image
                    // reference, category code, unknown reaches a count of 2, but the flag is
                    // false, so the unknown becomes undefined.
                    foundSourceImageReference = foundRecordCategoryCode;
                }
                else if (node.Name == ProcessAnnotationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ProcessAnnotationBase(node, RecordType));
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
                else if (node.Name == Type19_PlantarImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type19_PlantarImage(node, RecordType));
                }
                else if (node.Name == An2K11_Xml.CommentId)
                {
                    continue;
                }
                else
                {
                    elementCount --;
                    // User-defined only if exactly two counted nodes came before this one and they
                    // include the category code followed by the image reference. For example,
                    // category code, image reference, unknown gives user-defined. Adding a hash
                    // value before the unknown makes the count 3, so it becomes undefined.
                    if (foundRecordCategoryCode && foundSourceImageReference && elementCount == 2)
                    {
                        Elements.Add(new UserDefinedElement(node, RecordType));
                    }
                    else
                    {
                        Elements.Add(new UndefinedElement(node, Info, RecordType));
                    }
                }
            }
        }

        /// <summary>
        /// Returns the element supplied by the first plantar image found by name and type, or null
        /// when the record holds no plantar image; any further plantar images are ignored.
        /// </summary>
        public ValueElement GetIdcCompElement()
        {
            var img = GetElementsByNameAndType<Type19_PlantarImage>(Type19_PlantarImage.Info).FirstOrDefault();
            return img?.GetIdcCompElement();
        }
    }
}
