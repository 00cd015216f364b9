/*
 * Represents the record whose element is PackageUserDefinedTestingImageRecord in the Melmelin
 * namespace, built on UnsupportedRecord with record type 16. Refine sorts the root's children into
 * typed elements, and a TestImage child is parsed recursively through Type16_TestImage. For an
 * unrecognised child, Refine decides from what came before it whether it is user-defined data or
 * unsupported. Test runs the base checks and then the record's conditional and image-metadata
 * checks.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type16_PackageUserDefinedTestingImageRecord.TestImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type16_PackageUserDefinedTestingImageRecord
{
    /// <summary>
    /// Niem.Xml.Namespace.MELMELIN
    /// Niem.Xml.Namespace.NC
    /// Niem.Xml.Namespace.BIOM
    /// Niem.Xml.Namespace.PELSALIO_MELMELIN
    /// </summary>
    [XmlInclude(typeof(ProcessAnnotationBase_2011))]
    [XmlInclude(typeof(UserDefinedElement))]
    [XmlInclude(typeof(ImageHashValueBase))]
    [XmlInclude(typeof(AssociatedContextBase))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(SourceRepresentationBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(Type16_TestImage))]
    public class Type16PackageUserDefinedTestingImageRecord : UnsupportedRecord.UnsupportedRecord
    {
        public static Xml_Information Info = new Xml_Information("PackageUserDefinedTestingImageRecord", Utilities.NiemUtils.Xml_Namespace.Melmelin);

        public static readonly uint RecType = 16;

        /// <summary>
        /// Unlike the container element classes, this constructor does not call Refine itself.
        /// </summary>
        public Type16PackageUserDefinedTestingImageRecord(XmlNode root)
            : base(root, RecType)
        {
        }

        public Type16PackageUserDefinedTestingImageRecord()
        {
        }

        public override void Test()
        {
            base.Test();
            // Only this result and the next are added to Results here; the ImageFeatureTests calls
            // below are not wrapped in Results.Add.
            Results.Add(RecordTests.TestConditionalSlcShpsSvps(this));
            Results.Add(RecordTests.TestConditionalSlcThpsTvps(this));
            ImageFeatureTests.TestImageDataUncompressedLength(this, false);
            ImageFeatureTests.TestImageFormatValid(this);
            ImageFeatureTests.TestMatchesImageMetadataHll(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataVll(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataSlc(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataThps(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataTvps(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataCga(this, false, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataBpx(this, false, "Matches Image Metadata");
        }

        public override void Refine()
        {
            // Becomes true once a RecordCategoryCode child has been seen and never goes back to
            // false.
            bool temp = false;
            // Set at each ImageReferenceIdentification child to whether a RecordCategoryCode came
            // before it. It is true only when the category appears before the reference.
            bool temp2 = false;
            // Counts children processed so far that matched a known name or are comments, because
            // each unmatched child undoes its own increment.
            int i = 0;
            foreach (XmlNode node in RootNode)
            {
                i++;
                if (node.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(node, RecordType));
                    temp = true;
                }
                else if (node.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(node, RecordType));
                    temp2 = temp ? true : false;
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
                else if (node.Name == Type16_TestImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type16_TestImage(node, RecordType));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    i--;
                    // A child is user-defined only when both flags are set and exactly two matched
                    // or comment children come before it. Example: category, reference, X gives i
                    // = 3 - 1 = 2 at X, so X becomes a UserDefinedElement, and an unknown Y right
                    // after X also gets i = 2. With a comment first, or a TestImage before X, i is
                    // at least 3 and X is unsupported. Reference before category leaves temp2
                    // false.
                    if (temp && temp2 && i == 2)
                    {
                        Elements.Add(new UserDefinedElement(node, RecordType));
                    }
                    else
                    {
                        // Every other unrecognised, non-comment child is kept as an
                        // UnsupportedElement.
                        Elements.Add(new UnsupportedElement(node, RecordType));
                    }
                }
            }
        }
    }
}
