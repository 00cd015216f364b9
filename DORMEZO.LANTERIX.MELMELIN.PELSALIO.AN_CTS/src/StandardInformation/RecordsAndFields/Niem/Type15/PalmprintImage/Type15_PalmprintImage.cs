/*
 * Wraps a biometric PalmprintImage XML element and turns each of its direct child elements into a
 * typed element object. The constructor records which children are mandatory and then calls
 * Refine. Refine walks RootNode's children in document order, compares each child's fully
 * qualified name with the Info of the known child types, and appends a matching wrapper to
 * Elements. Children that match nothing become UndefinedElement entries, while children named
 * SharedConstants.CommentId are skipped. Quality children are built as
 * Type15_PalmprintImageQuality objects, and GetIdcCompElement later reads the palm position code
 * back from the built list.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type15.PalmprintImage.FingerprintImageImpressionCaptureCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type15.PalmprintImage.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type15.PalmprintImage.PalmprintImageMissingArea;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type15.PalmprintImage
{
        /// <summary>
        /// XmlSerializer only handles derived types it is told about, so every wrapper type that
        /// Refine can put into Elements is listed here, including UndefinedElement for unrecognised
        /// children.
        /// </summary>
        [XmlInclude(typeof (ImageVerticalPixelDensityValueBase))]
        [XmlInclude(typeof (Type15_FingerprintImageImpressionCaptureCategoryCode))]
        [XmlInclude(typeof (ImageBitsPerPixelQuantityBase))]
        [XmlInclude(typeof (Type15_ImageCaptureDetail))]
        [XmlInclude(typeof (ImageCommentTextBase))]
        [XmlInclude(typeof (ImageCompressionAlgorithmTextBase))]
        [XmlInclude(typeof (ImageHorizontalLineLengthPixelQuantityBase))]
        [XmlInclude(typeof (ImageHorizontalPixelDensityValueBase))]
        [XmlInclude(typeof (ImageScaleUnitsCodeBase))]
        [XmlInclude(typeof (ImageVerticalLineLengthPixelQuantityBase))]
        [XmlInclude(typeof (BinaryBase64ObjectBase))]
        [XmlInclude(typeof (Type15_PalmPositionCode))]
        [XmlInclude(typeof (Type15_PalmprintImageMissingArea))]
        [XmlInclude(typeof (Type15_PalmprintImageQuality))]
        [XmlInclude(typeof (DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements.UndefinedElement))]
        public class Type15_PalmprintImage : ContainerElement
        {
            /// <summary>
            /// Parameterless constructor for XmlSerializer; it sets no mandatory list and builds no
            /// children, because Refine is only called from the XElement constructor.
            /// </summary>
            public Type15_PalmprintImage()
            {
            }

            /// <summary>
            /// Refine reads RootNode and RecordType, which this constructor does not set itself, so
            /// it relies on the base constructor having run with root and recType first.
            /// </summary>
            public Type15_PalmprintImage(XElement root, uint recType)
                : base(root, recType)
            {
                // Image capture detail, impression capture category and palm position are the
                // three children listed as mandatory; several of the others are given
                // CardinalityMin 0 in Refine.
                MandatoryElements = new List<Xml_Information>
                {
                    Type15_ImageCaptureDetail.Info,
                    FingerprintImageImpressionCaptureCategoryCodeBase.Info,
                    PalmPositionCodeBase.Info
                };
                // Refine runs last, after MandatoryElements is assigned; it is sealed, so no
                // derived class can change what this call from the constructor does.
                Refine();
            }

            /// <summary>
            /// Name and Biom namespace of this element; it is also passed to each UndefinedElement,
            /// which ties unknown children to their PalmprintImage parent.
            /// </summary>
            public static readonly Xml_Information Info = new Xml_Information("PalmprintImage", Xml_Namespace.Biom);

            /// <summary>
            /// Children are tested in the order of the if chain, and the first name match wins.
            /// Nothing is deduplicated, so two children with the same name give two entries in
            /// Elements, and cardinality limits are only recorded on the wrappers, not checked
            /// here.
            /// </summary>
            public sealed override void Refine()
            {
                foreach (var child in RootNode.Elements())
                    if (child.FullyQualifiedName() == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                    {
                        // The base64 object is optional with cardinality 0 to 1, and the 999
                        // argument is passed to the wrapper unchanged.
                        Elements.Add(new BinaryBase64ObjectBase(child, RecordType, 999)
                        {CardinalityMin = 0, CardinalityMax = 1});
                    }
                    else if (child.FullyQualifiedName() == ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName)
                    {
                        Elements.Add(new ImageBitsPerPixelQuantityBase(child, RecordType)
                        {CardinalityMin = 0, CardinalityMax = 1});
                    }
                    else if (child.FullyQualifiedName() == Type15_ImageCaptureDetail.Info.FullyQualifiedElementName)
                    {
                        Elements.Add(new Type15_ImageCaptureDetail(child, RecordType));
                    }
                    else if (child.FullyQualifiedName() == ImageCommentTextBase.Info.FullyQualifiedElementName)
                    {
                        // Unlike its neighbours, the comment text gets an extra argument of 20 and
                        // no cardinality overrides in this method.
                        Elements.Add(new ImageCommentTextBase(child, RecordType, 20));
                    }
                    else if (child.FullyQualifiedName() == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName)
                    {
                        Elements.Add(new ImageCompressionAlgorithmTextBase(child, RecordType)
                        {CardinalityMin = 0, CardinalityMax = 1});
                    }
                    else if (child.FullyQualifiedName() ==
                             ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                    {
                        Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(child, RecordType)
                        {CardinalityMin = 0, CardinalityMax = 1});
                    }
                    else if (child.FullyQualifiedName() == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    {
                        Elements.Add(new ImageHorizontalPixelDensityValueBase(child, RecordType)
                        {CardinalityMin = 0, CardinalityMax = 1});
                    }
                    else if (child.FullyQualifiedName() == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
                    {
                        Elements.Add(new ImageScaleUnitsCodeBase(child, RecordType) {CardinalityMin = 0, CardinalityMax = 1});
                    }
                    else if (child.FullyQualifiedName() ==
                             ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                    {
                        Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(child, RecordType)
                        {CardinalityMin = 0, CardinalityMax = 1});
                    }
                    else if (child.FullyQualifiedName() == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    {
                        Elements.Add(new ImageVerticalPixelDensityValueBase(child, RecordType)
                        {CardinalityMin = 0, CardinalityMax = 1});
                    }
                    else if (child.FullyQualifiedName() ==
                             FingerprintImageImpressionCaptureCategoryCodeBase.Info.FullyQualifiedElementName)
                    {
                        // Matching uses the base type's Info, but the Type15 subclass is created,
                        // so the record-specific wrapper is what lands in Elements.
                        Elements.Add(new Type15_FingerprintImageImpressionCaptureCategoryCode(child, RecordType));
                    }
                    else if (child.FullyQualifiedName() == PalmPositionCodeBase.Info.FullyQualifiedElementName)
                    {
                        // Same pattern for palm position: it is matched by
                        // PalmPositionCodeBase.Info and built as Type15_PalmPositionCode with 13
                        // and "FGP", whereas the quality field builds the same type with its own
                        // field number and "FRMP".
                        Elements.Add(new Type15_PalmPositionCode(child, RecordType, 13, "FGP"));
                    }
                    else if (child.FullyQualifiedName() ==
                             Type15_PalmprintImageMissingArea.Info.FullyQualifiedElementName)
                    {
                        Elements.Add(new Type15_PalmprintImageMissingArea(child, RecordType));
                    }
                    else if (child.FullyQualifiedName() == Type15_PalmprintImageQuality.Info.FullyQualifiedElementName)
                    {
                        // Each quality child becomes its own field object, and because that class
                        // sets CardinalityMax to 9, several can appear.
                        Elements.Add(new Type15_PalmprintImageQuality(child, RecordType));
                    }
                    else if (child.FullyQualifiedName() != SharedConstants.CommentId)
                    {
                        // Any child not matched above and not named CommentId is kept as an
                        // UndefinedElement rather than dropped, so unexpected content stays in
                        // Elements.
                        Elements.Add(new UndefinedElement(child, Info, RecordType));
                    }
            }

            /// <summary>
            /// Searches the built Elements by PalmPositionCodeBase.Info and returns the first match
            /// as a ValueElement, or the default when there is none. An instance made with the
            /// parameterless constructor has never run Refine.
            /// </summary>
            public ValueElement GetIdcCompElement()
            {
                return
                    GetElementsByNameAndType<ValueElement>(PalmPositionCodeBase.Info).FirstOrDefault();
            }
        }
}
