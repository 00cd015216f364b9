/*
 * Parses the ImageCaptureDetail container inside a fingerprint image: the constructor makes the
 * capture resolution code mandatory and calls Refine, which wraps each child with that name as a
 * Type04_CaptureResolutionCode. Children with any other name become UndefinedElement entries, and
 * children named SharedConstants.CommentId get no entry.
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
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.ImageCaptureDetail.CaptureResolutionCode;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.ImageCaptureDetail
{
    /// <summary>
    /// These two types are the only ones Refine adds to Elements here, so XmlSerializer is told
    /// about both.
    /// </summary>
    [XmlInclude(typeof(Type04_CaptureResolutionCode))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type04_ImageCaptureDetail : ContainerElement
    {
        #region Constructors 

        /// <summary>
        /// Parameterless for XmlSerializer; it leaves MandatoryElements unset and never runs
        /// Refine.
        /// </summary>
        public Type04_ImageCaptureDetail() { }

        public Type04_ImageCaptureDetail(XmlNode root, uint recType) : base(root, recType)
        {
            // The one required child is the capture resolution code, matched by the same Info that
            // Refine compares against.
            MandatoryElements = new List<Xml_Information>
            {
                Type04_CaptureResolutionCode.Info
            };

            Refine();
        }
        #endregion

        #region Properties

        public static new readonly Xml_Information Info =
            new Xml_Information("ImageCaptureDetail", Xml_Namespace.Biom);

        #endregion

        #region Methods
        #region Refine

        /// <summary>
        /// Sealed, so the constructor's call always runs this body. It only appends to Elements,
        /// one entry per non-comment child, so two resolution codes give two entries.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XmlNode child in RootNode.ChildNodes)
            {
                if (child.Name == Type04_CaptureResolutionCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type04_CaptureResolutionCode(child, RecordType));
                }
                else if (child.Name != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(child, Info, RecordType));
                }
            }
        }
        #endregion Refine
        #endregion Methods

    }
}
