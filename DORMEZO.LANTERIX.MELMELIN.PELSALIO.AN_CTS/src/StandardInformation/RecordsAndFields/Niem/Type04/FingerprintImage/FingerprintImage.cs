/*
 * Parses one fingerprint image container inside a Type 4 record. The parsing constructor lists the
 * child elements that must be present, then calls Refine. Refine walks the direct children of
 * RootNode and turns each one into a typed element object by matching its fully qualified name.
 * The recognised children are the binary data, the capture detail, the compression code, the
 * horizontal and vertical pixel counts, the position container and the impression category. Every
 * child object is built with this container's RecordType, so nested parts parse under the record
 * type of the enclosing record. Any other non-comment child is kept as an UndefinedElement instead
 * of being dropped.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage
{
    /// <summary>
    /// A Fingerprint Image is the representation of a fingerprint.
    /// </summary>
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements.UndefinedElement))]

    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple.BinaryBase64ObjectBase))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.ImageCaptureDetail.Type04_ImageCaptureDetail))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.ImageCompressionAlgorithmCode.Type04_ImageCompressionAlgorithmCode))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.ImageHorizontalLineLengthPixelQuantity.Type04_ImageHorizontalLineLengthPixelQuantity))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.ImageVerticalLineLengthPixelQuantity.Type04_ImageVerticalLineLengthPixelQuantity))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.FingerprintImagePosition.FingerprintImagePosition))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.FingerprintImageImpressionCaptureCategoryCode.Type04_FingerprintImageImpressionCaptureCategoryCode))]
    public class FingerprintImage : Library_AN.XElements.ContainerElement
    {
       
        // Element name "FingerprintImage" in the Biom namespace. The enclosing record matches
        // children against its FullyQualifiedElementName, and each UndefinedElement built in
        // Refine is given this Info.
        public static readonly DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("FingerprintImage", DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.Biom);


        #region "Constructors"

        // This constructor sets no MandatoryElements and does not call Refine, so an instance
        // built this way has no parsed children. The XmlInclude attributes on the class point to
        // use by the XML serializer.
        public FingerprintImage()
        {
        }

        /// <summary>
        /// Parsing constructor.
        /// </summary>
        /// <param name="root">XElement root that is used to deserialize the object or structural element.</param>
        /// <param name="recType">The record type being constructed.</param>
        public FingerprintImage(XElement root, uint recType) : base(root, recType)
        {
      
            //Populate a list representative of the fields that are mandatory.
            MandatoryElements = new List<DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information>()
            {
           
                DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple.BinaryBase64ObjectBase.Info,
                DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.ImageCaptureDetail.Type04_ImageCaptureDetail.Info
                ,
                DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.ImageCompressionAlgorithmCode.Type04_ImageCompressionAlgorithmCode.Info
                ,
                DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple.ImageHorizontalLineLengthPixelQuantityBase.Info
                ,
                DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple.ImageVerticalLineLengthPixelQuantityBase.Info
                ,
                DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.FingerprintImagePosition.FingerprintImagePosition.Info
                ,
                DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.FingerprintImageImpressionCaptureCategoryCode.Type04_FingerprintImageImpressionCaptureCategoryCode.Info


            };

            // Refine reads RootNode and RecordType, so it runs in the body, after the base
            // constructor has received root and recType. An instance therefore has all its
            // children parsed by the time construction returns.
            Refine();
        }


        #endregion


        #region "Tests"

        #endregion


        #region "Methods"

        // Sealed, so subclasses cannot change which child types are recognised. Each child is
        // compared against the names in order, and the first match wins. A child that appears
        // twice produces two entries, because duplicates are not rejected here. An empty root
        // leaves Elements unchanged.
        public sealed override void Refine()
        {
            // Elements() yields only direct children, not deeper descendants. Grandchildren are
            // parsed by the constructors of the child objects created below.
            foreach (XElement element in RootNode.Elements())
            {
                // The XML name of each child is compared, including its namespace, so an element
                // with the right local name in another namespace falls through to the later
                // branches.
                if (element.FullyQualifiedName() == DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple.BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple.BinaryBase64ObjectBase(element, RecordType, 9));
                }
                else if (element.FullyQualifiedName() == DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.ImageCaptureDetail.Type04_ImageCaptureDetail.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.ImageCaptureDetail.Type04_ImageCaptureDetail(element, RecordType));
                }
                else if (element.FullyQualifiedName() == DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.ImageCompressionAlgorithmCode.Type04_ImageCompressionAlgorithmCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.ImageCompressionAlgorithmCode.Type04_ImageCompressionAlgorithmCode(element, RecordType));
                }
                else if (element.FullyQualifiedName() == DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple.ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    // The match uses the element name of the common horizontal-count base, but the
                    // object built is the Type 4 subclass. Its TestValue accepts only values from
                    // 10 to 65535.
                    Elements.Add(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.ImageHorizontalLineLengthPixelQuantity.Type04_ImageHorizontalLineLengthPixelQuantity(element, RecordType));
                }
                else if (element.FullyQualifiedName() == DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple.ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    // Same pattern as the horizontal count: the match uses the common base's name,
                    // and the Type 4 subclass with the range check from 10 to 65535 is
                    // constructed.
                    Elements.Add(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.ImageVerticalLineLengthPixelQuantity.Type04_ImageVerticalLineLengthPixelQuantity(element, RecordType));
                }
                else if (element.FullyQualifiedName() == DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.FingerprintImagePosition.FingerprintImagePosition.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.FingerprintImagePosition.FingerprintImagePosition(element, RecordType));
                }
                else if (element.FullyQualifiedName() == DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.FingerprintImageImpressionCaptureCategoryCode.Type04_FingerprintImageImpressionCaptureCategoryCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.FingerprintImageImpressionCaptureCategoryCode.Type04_FingerprintImageImpressionCaptureCategoryCode(element, RecordType));
                }
                else if (element.FullyQualifiedName() != Library_AN.SharedConstants.CommentId)
                {
                    // Unknown children are kept, not discarded. Comments matching CommentId are
                    // skipped by the condition above and produce no entry at all.
                    Elements.Add(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements.UndefinedElement(element, Info, RecordType));
                }


            }


        }

        #endregion
        
    }
}
