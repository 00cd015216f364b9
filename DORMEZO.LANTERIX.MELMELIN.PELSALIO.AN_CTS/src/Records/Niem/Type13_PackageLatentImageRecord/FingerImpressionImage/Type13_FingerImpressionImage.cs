/*
 * Turns one fingerprint impression image XML node into typed child elements for a latent image
 * record. The constructor sets how often this container may occur and which child definitions are
 * mandatory, then calls Refine. Refine walks the direct children of RootNode in document order. It
 * compares each child's name with the fully qualified name of each known definition and appends
 * the matching typed element to Elements. Comment nodes are skipped, and any other child is kept
 * as an UndefinedElement. GetIdcCompElement then reads the finger position code back out of the
 * parsed Elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.FingerprintImageImpressionCaptureCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.FingerprintImageMajorCasePrint;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.ImageCompressionAlgorithmText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StaticMethods;
using PelsalioUtilities = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StaticMethods.Utilities.PelsalioUtilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.FingerImpressionImage
{
    /// <summary>
    /// Finger Impression Image Search Result Usage Type
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(ImageBitsPerPixelQuantityBase))]
    [XmlInclude(typeof(Type13_ImageCaptureDetail))]
    [XmlInclude(typeof(ImageCommentTextBase))]
    [XmlInclude(typeof(Type13_ImageCompressionAlgorithmText))]
    [XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(ImageScaleUnitsCodeBase))]
    [XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageVerticalPixelDensityValueBase))]

    [XmlInclude(typeof(Type13_FingerprintImageQuality))]

    [XmlInclude(typeof(Type13_FingerPositionCode))]

    [XmlInclude(typeof(Type13_FingerprintImageMajorCasePrint))]

    [XmlInclude(typeof(UndefinedElement))]
    public class Type13_FingerImpressionImage : ContainerElement
    {
        /// <summary>
        /// Requred Constructor to do base .Load Refined .Load.Overrided .Refine plus
        /// </summary>
        public Type13_FingerImpressionImage() { }

        /// <summary>
        /// Standard Constructor to create a fully populated and refined class
        /// </summary>
        /// <param name="root">XML Node tree to be based in</param>
        public Type13_FingerImpressionImage(System.Xml.XmlNode root, uint recType)
            : base(root, recType)
        {
            // Together with the next line this allows the container to be absent or to appear
            // once.
            CardinalityMin = 0;
            // This cap applies to the container itself; each finger position code inside it sets
            // its own range of 1 to 6.
            CardinalityMax = 1;

            // Eleven definitions are required here, all referenced through the base-class Info.
            // Refine matches children on those same names, so a Type13 subclass created for a
            // child still satisfies the matching base entry. Comment text, major case print and
            // quality are recognized by Refine but are not on this list, so they are optional. A
            // new required child must be added both here and as a branch in Refine.
            MandatoryElements = new List<Xml_Information>()
                {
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

            // Always make sure to call Refine at the end of your constructor
            Refine();
        }

        /// <summary>Clean up the node structure for serialization</summary>
        public sealed override void Refine()
        {
            // Check the root node's children
            foreach (XmlNode child in RootNode.ChildNodes)
            {
                // Is the child recognized
                if (child.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                    Elements.Add(new BinaryBase64ObjectBase(child, RecordType, 999));
                else if (child.Name == ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageBitsPerPixelQuantityBase(child, RecordType));
                else if (child.Name == Type13_ImageCaptureDetail.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_ImageCaptureDetail(child, RecordType));
                else if (child.Name == ImageCommentTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageCommentTextBase(child, RecordType, 20));
                else if (child.Name == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_ImageCompressionAlgorithmText(child, RecordType));
                else if (child.Name == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(child, RecordType));
                else if (child.Name == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageHorizontalPixelDensityValueBase(child, RecordType));
                else if (child.Name == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageScaleUnitsCodeBase(child, RecordType));
                else if (child.Name == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(child, RecordType));
                else if (child.Name == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageVerticalPixelDensityValueBase(child, RecordType));
                else if (child.Name == FingerprintImageImpressionCaptureCategoryCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_FingerprintImageImpressionCaptureCategoryCode(child, RecordType));
                else if (child.Name == FingerPositionCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_FingerPositionCode(child, RecordType, "FGP"));
                else if (child.Name == Type13_FingerprintImageMajorCasePrint.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_FingerprintImageMajorCasePrint(child, RecordType));
                else if (child.Name == Type13_FingerprintImageQuality.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_FingerprintImageQuality(child, RecordType));
                else if (child.Name == SharedConstants.CommentId)
                {
                    // Ignore comments, handled by parent element
                }
                else
                {
                    // The unknown child is still appended to Elements, with this container's Info
                    // passed as its parent definition, so it is not lost. Only nodes named
                    // SharedConstants.CommentId are dropped entirely, and the comment on that
                    // branch says they are handled by the parent element.
                    Elements.Add(new UndefinedElement(child, Info, RecordType));
                }
            }
        }

        /// <summary>Find the finger position code element</summary>
        /// <returns>Result</returns>
        public ValueElement GetIdcCompElement()
        {
            // Refine stores finger position code children as Type13_FingerPositionCode elements
            // created with the mnemonic FGP. Up to six of them are allowed, so this lookup returns
            // only the first match in Elements order. When no such child was parsed,
            // FirstOrDefault returns null, so callers must check for null before using the result.
            return GetElementsByNameAndType<ValueElement>(FingerPositionCodeBase.Info, false).FirstOrDefault();
        }

        /// <summary> Info represents full serialized definition of the Finger Impression Image</summary>
        public static readonly Xml_Information Info = new Xml_Information("FingerImpressionImage", Xml_Namespace.Biom);
    }
}
