/*
 * Holds a type-4 record built from one XML node and runs its checks. The XML constructor fixes the
 * record type at 4 and names three child element kinds as mandatory. Refine walks the node's
 * children and turns each into a typed element object in Elements. Test runs the inherited checks,
 * adds presence and cardinality results, and then hands the whole record to the shared image
 * tests. The XmlInclude attributes name the element types the XML serializer may meet inside this
 * record, and the empty constructor, which leaves the mandatory list unset, is there for that
 * serializer.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type04_PackageHighResolutionGrayscaleImageRecord
{
    /// <summary>
    /// This represents a picture with details comparable to the tiny ripples in a fingerprint.
    /// </summary>
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(FingerprintImage.FingerprintImage))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type04PackageHighResolutionGrayscaleImageRecord : RecordElement
    {
        #region -Fields & properties-

        /// <summary>
        /// </summary>
        public static Xml_Information Info = new Xml_Information("PackageHighResolutionGrayscaleImageRecord", Xml_Namespace.Melmelin);

        /// <summary>
        /// 4.2.1.8 Type-04 High Resolution Grayscale Fingerprint Image Record
        /// </summary>
        public static readonly uint RecType = 4;

        #endregion

        #region -Methods, public-

        /// <summary>
        /// </summary>
        public Type04PackageHighResolutionGrayscaleImageRecord()
        {
        }

        /// <summary>
        /// </summary>
        public Type04PackageHighResolutionGrayscaleImageRecord(XmlNode root)
            : base(root, RecType)
        {
            // The base constructor already receives RecType, but this assignment guarantees that
            // RecordType, which Refine passes to every child element, holds 4.
            RecordType = RecType;

            // These three names match the first three branches in Refine. A mandatory kind added
            // here without a matching Refine branch would still be built, but only as an
            // UndefinedElement.
            MandatoryElements = new List<Xml_Information>
            {
                RecordCategoryCodeBase.Info,
                ImageReferenceIdentificationBase.Info,
                FingerprintImage.FingerprintImage.Info,
            };
        }

        /// <summary>
        /// Perform all necessary tests
        /// </summary>
        public override void Test()
        {
            // The inherited checks run first, so any results they record come before the ones
            // added below.
            base.Test();

            // Element count & present
            Results.Add(TestMandatoryElementsPresent());
            // Both the presence result and the cardinality result are added unconditionally, so a
            // missing element does not stop the cardinality check.
            Results.Add(TestCardinality());

            // The image tests receive the record itself, and nothing they return is added to
            // Results in this method.
            ImageFeatureTests.TestImageDataUncompressedLength(this, true);

            // Image format valid
            ImageFeatureTests.TestImageFormatValid(this);

            // Matches Image Metadata
            ImageFeatureTests.TestMatchesImageMetadataHll(this, true, "Matches Image Metadata");
            // The vertical and compression checks reuse the horizontal check's label and its true
            // flag, so in the output they differ only by the method that produced them.
            ImageFeatureTests.TestMatchesImageMetadataVll(this, true, "Matches Image Metadata");
            ImageFeatureTests.TestMatchesImageMetadataCga(this, true, "Matches Image Metadata");
        }

        /// <summary>
        /// Refine element into other elements
        /// </summary>
        public override void Refine()
        {
            // Each child node of the root is visited once, in document order, and yields at most
            // one element.
            foreach (XmlNode node in RootNode)
            {
                // Names are compared as exact fully qualified strings, so a child that uses a
                // different prefix for the same namespace does not match here and drops through to
                // the last branch.
                if (node.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(node, RecordType));
                }
                else if (node.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(node, RecordType));
                }
                else if (node.Name == FingerprintImage.FingerprintImage.Info.FullyQualifiedElementName)
                {
                    // Each matching node creates a new element, so a repeated child gives one
                    // entry per occurrence.
                    Elements.Add(new FingerprintImage.FingerprintImage(node, RecordType));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    // Any child whose name equals SharedConstants.CommentId is skipped. Every
                    // other unmatched child is kept as an UndefinedElement tagged with this
                    // record's Info instead of being dropped.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        #endregion
    }
}
