/*
 * Parses the FingerprintImage container of a Type 04 record: the constructor lists seven mandatory
 * child elements and then calls Refine, which walks the XML children once and wraps each in the
 * element object that matches its name. The two container children, ImageCaptureDetail and
 * FingerprintImagePosition, parse their own children in their constructors, so building this
 * object builds the whole subtree. Children with an unknown name become UndefinedElement entries
 * tagged with this container's Info, and children named SharedConstants.CommentId get no entry.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Xml.Serialization;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.ImageCompressionAlgorithmCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.ImageVerticalLineLengthPixelQuantity;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.ImageHorizontalLineLengthPixelQuantity;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.FingerprintImagePosition;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.FingerprintImageImpressionCaptureCategoryCode;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage
{
    /// <summary>
    /// Each type that Refine can add to Elements appears in this list, UndefinedElement included;
    /// XmlSerializer needs a derived type listed here before it can handle it, so a new branch in
    /// Refine needs its own XmlInclude.
    /// </summary>
    [XmlInclude(typeof(Type04_ImageCaptureDetail))]
    [XmlInclude(typeof(FingerprintImagePosition.FingerprintImagePosition))]
    [XmlInclude(typeof(Type04_FingerprintImageImpressionCaptureCategoryCode))]
    [XmlInclude(typeof(Type04_ImageCompressionAlgorithmCode))]
    [XmlInclude(typeof(Type04_ImageVerticalLineLengthPixelQuantity))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type04_ImageHorizontalLineLengthPixelQuantity))]
    public class FingerprintImage : ContainerElement
    {
        #region Constructors 

        /// <summary>
        /// Parameterless for XmlSerializer; it leaves MandatoryElements unset and never runs
        /// Refine.
        /// </summary>
        public FingerprintImage() { }

        public FingerprintImage(XmlNode root, uint recType) : base(root, recType)
        {
            // The two line lengths are listed by their base classes' Info, which are the same
            // values Refine compares child names against.
            MandatoryElements = new List<Xml_Information>
            {
                BinaryBase64ObjectBase.Info,
                Type04_ImageCaptureDetail.Info,
                Type04_ImageCompressionAlgorithmCode.Info,
                ImageHorizontalLineLengthPixelQuantityBase.Info,
                ImageVerticalLineLengthPixelQuantityBase.Info,
                FingerprintImagePosition.FingerprintImagePosition.Info,
                Type04_FingerprintImageImpressionCaptureCategoryCode.Info
            };

            // Called from the constructor, so Elements is already filled once the object exists
            // and no separate parse call is needed.
            Refine();
        }
        #endregion

        #region Properties

        public static new readonly Xml_Information Info =
            new Xml_Information("FingerprintImage", Xml_Namespace.Biom);

        #endregion

        #region Methods
        #region Refine

        /// <summary>
        /// Being sealed, no subclass can override it, so the call in the constructor always runs
        /// this body. It only appends and never clears Elements: each call adds one entry per
        /// non-comment child, and a repeated child, such as two compression codes, gives two
        /// entries.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XmlNode child in RootNode.ChildNodes)
            {
                // XmlNode.Name includes any prefix and the test is exact string equality, so a
                // child whose name differs from FullyQualifiedElementName in any way falls through
                // to UndefinedElement.
                if (child.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new BinaryBase64ObjectBase(child, RecordType, 9));
                }
                else if (child.Name == Type04_ImageCaptureDetail.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type04_ImageCaptureDetail(child, RecordType));
                }
                else if (child.Name == Type04_ImageCompressionAlgorithmCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type04_ImageCompressionAlgorithmCode(child, RecordType));
                }
                else if (child.Name == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    // Matched by the base class Info but built as the Type04 subclass, whose
                    // TestValue caps the value at 65535 instead of 99999.
                    Elements.Add(new Type04_ImageHorizontalLineLengthPixelQuantity(child, RecordType));
                }
                else if (child.Name == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type04_ImageVerticalLineLengthPixelQuantity(child, RecordType));
                }
                else if (child.Name == FingerprintImagePosition.FingerprintImagePosition.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new FingerprintImagePosition.FingerprintImagePosition(child, RecordType));
                }
                else if (child.Name == Type04_FingerprintImageImpressionCaptureCategoryCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type04_FingerprintImageImpressionCaptureCategoryCode(child, RecordType));
                }
                else if (child.Name != SharedConstants.CommentId)
                {
                    // An unknown child is kept as an UndefinedElement carrying this container's
                    // Info rather than being dropped.
                    Elements.Add(new UndefinedElement(child, Info, RecordType));
                }
            }
        }
        #endregion Refine
        #endregion Methods

    }
}
