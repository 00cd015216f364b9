/*
 * Handles the user-defined testing image record as an unsupported record with record type 16.
 * Parse walks the XML children once and creates an element object for each recognized name. It
 * also tracks whether a category code and then an image reference have been seen, and those flags,
 * with a running count, decide whether an unrecognized child becomes a UserDefinedElement or an
 * UndefinedElement. Test runs the inherited checks first, then appends two conditional record
 * tests and calls a series of image feature checks on the record.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type16_PackageUserDefinedTestingImageRecord.TestImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type16_PackageUserDefinedTestingImageRecord
{
    /// <summary>
    /// Parse can create each listed type, so XmlSerializer is told about all of them here.
    /// </summary>
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(Type16_TestImage))]
    [XmlInclude(typeof(AssociatedContextBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(ProcessAnnotationBase))]
    [XmlInclude(typeof(UserDefinedElement))]
    [XmlInclude(typeof(ImageHashValueBase))]
    [XmlInclude(typeof(SourceRepresentationBase))]
    public class Type16PackageUserDefinedTestingImageRecord : UnsupportedRecord.UnsupportedRecord
    {
        /// <summary>
        /// the Information about the class
        /// </summary>
        public static Xml_Information Info = new Xml_Information("PackageUserDefinedTestingImageRecord", Xml_Namespace.Melmelin);

        public static readonly uint RecType = 16;

        public Type16PackageUserDefinedTestingImageRecord(XmlNode root) : base(root, RecType)
        {
        }

        public Type16PackageUserDefinedTestingImageRecord()
        {
        }

        #region Overrides of UnsupportedRecord

        public override void Test()
        {
            // The inherited checks run first; the two conditional results are then appended to
            // Results.
            base.Test();
            Results.Add(RecordTests.TestConditionalSlcShpsSvps(this));
            Results.Add(RecordTests.TestConditionalSlcThpsTvps(this));
            ImageFeatureTests.TestImageDataUncompressedLength(this, false);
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
            // lHasImageReferenceId copies lHasRecordCategoryCode at the moment an image reference
            // is read. It therefore becomes true only when a category code was seen earlier, and
            // an image reference that comes before the category code leaves it false.
            bool lHasRecordCategoryCode = false;
            bool lHasImageReferenceId = false;
            // lElementCount rises for every child, comments included, and drops back for each
            // unrecognized one. At an unknown node it therefore equals the number of earlier
            // recognized or comment children.
            int lElementCount = 0;
            // Enumerating the node itself yields its child nodes in document order.
            foreach (XmlNode lNode in RootNode)
            {
                lElementCount++;
                if (lNode.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(lNode, RecordType));
                    lHasRecordCategoryCode = true;
                    continue;
                }
                if (lNode.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(lNode, RecordType));
                    lHasImageReferenceId = lHasRecordCategoryCode;
                    continue;
                }
                if (lNode.Name == ProcessAnnotationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ProcessAnnotationBase(lNode, RecordType));
                    continue;
                }
                if (lNode.Name == AssociatedContextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new AssociatedContextBase(lNode, RecordType));
                    continue;
                }
                if (lNode.Name == ImageHashValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHashValueBase(lNode, RecordType));
                    continue;
                }
                if (lNode.Name == SourceRepresentationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SourceRepresentationBase(lNode, RecordType));
                    continue;
                }
                if (lNode.Name == Type16_TestImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type16_TestImage(lNode, RecordType));
                    continue;
                }
                if (lNode.Name != An2K11_Xml.CommentId)
                {
                    // Example: a category code, an image reference, then X gives 3, reduced to 2,
                    // so X is user-defined. An unknown Y right after X also gets 2, because X was
                    // undone. A comment or recognized element before Y would raise the count to 3,
                    // and Y would become undefined.
                    lElementCount--;
                    // A node becomes user-defined only when both flags are set and exactly two
                    // children came before it; every other unknown node becomes undefined.
                    if (lHasRecordCategoryCode && (lHasImageReferenceId != false) && lElementCount == 2)
                    {
                        Elements.Add(new UserDefinedElement(lNode, RecordType));
                    }
                    else 
                    {
                        Elements.Add(new UndefinedElement(lNode, Info, RecordType));
                    }
                }
            }
        }

        #endregion
    }
}
