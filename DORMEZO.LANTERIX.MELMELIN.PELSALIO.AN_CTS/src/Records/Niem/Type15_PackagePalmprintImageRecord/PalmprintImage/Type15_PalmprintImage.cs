/*
 * Turns one palmprint image XML element into a typed element tree. The constructor records which
 * children are required and then runs Refine. Refine walks the element's direct children and wraps
 * each one it recognises by fully qualified name in a matching element class, adding it to
 * Elements. Unrecognised children become UndefinedElement entries tagged with this element's Info,
 * and nodes named like a comment are dropped. GetIdcCompElement reads the palm position code back
 * out of that list, so it can only find something after Refine has filled it.
 */
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type15_PackagePalmprintImageRecord.PalmprintImage.FingerprintImageImpressionCaptureCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type15_PackagePalmprintImageRecord.PalmprintImage.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type15_PackagePalmprintImageRecord.PalmprintImage.PalmprintImageMissingArea;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type15_PackagePalmprintImageRecord.PalmprintImage
{
    /// <summary>
    /// The XmlInclude attributes tell XmlSerializer about each element class that can end up in
    /// Elements, so a class newly created in Refine would also need an entry here to serialize.
    /// </summary>
    [XmlInclude(typeof(ImageBitsPerPixelQuantityBase))]
    [XmlInclude(typeof(Type15_FingerprintImageImpressionCaptureCategoryCode))]
    [XmlInclude(typeof(ImageHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(Type15_ImageCaptureDetail))]
    [XmlInclude(typeof(ImageCommentTextBase))]
    [XmlInclude(typeof(ImageCompressionAlgorithmTextBase))]
    [XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageScaleUnitsCodeBase))]
    [XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(Type15_PalmPositionCode))]
    [XmlInclude(typeof(Type15_PalmprintImageMissingArea))]
    [XmlInclude(typeof(Type15_PalmprintImageQuality))]
    public class Type15_PalmprintImage : ContainerElement
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer, which requires one; it sets no required
        /// children and parses nothing.
        /// </summary>
        public Type15_PalmprintImage()
        {}

        public Type15_PalmprintImage(XmlNode root, uint recType)
            : base(root, recType)
        {
            // Image capture detail, impression capture category code and palm position code are
            // the required children; Refine does not check for them, it only records what is
            // present.
            MandatoryElements = new System.Collections.Generic.List<Utilities.NiemUtils.Xml_Information>
            {
                Type15_ImageCaptureDetail.Info,
                FingerprintImageImpressionCaptureCategoryCodeBase.Info,
                PalmPositionCodeBase.Info
            };

            // Refine is sealed, so this call from the constructor always runs the version below
            // and never an override in a subclass whose constructor has not yet run.
            Refine();
        }

        // Properties
        public new static readonly Utilities.NiemUtils.Xml_Information Info = new Utilities.NiemUtils.Xml_Information("PalmprintImage", Utilities.NiemUtils.Xml_Namespace.Biom);

        // Public Methods
        public sealed override void Refine()
        {            
            // Each child is compared against the known names in turn and the first match wins. A
            // child that occurs twice is added twice, because the CardinalityMin and
            // CardinalityMax set below are only stored on the element and not enforced here.
            foreach(XmlNode child in RootNode.ChildNodes)
            {
                if (child.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new BinaryBase64ObjectBase(child, RecordType, 999) { CardinalityMin = 0, CardinalityMax = 1 });
                    continue;
                }

                if (child.Name == ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageBitsPerPixelQuantityBase(child, RecordType) { CardinalityMin = 0, CardinalityMax = 1 });
                    continue;
                }

                if (child.Name == Type15_ImageCaptureDetail.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type15_ImageCaptureDetail(child, RecordType));
                    continue;
                }

                if (child.Name == ImageCommentTextBase.Info.FullyQualifiedElementName)
                {
                    // The comment text gets an extra constructor argument of 20 and, unlike the
                    // optional fields around it, no cardinality of its own.
                    Elements.Add(new ImageCommentTextBase(child, RecordType, 20));
                    continue;
                }

                if (child.Name == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageCompressionAlgorithmTextBase(child, RecordType) { CardinalityMin = 0, CardinalityMax = 1 });
                    continue;
                }

                if (child.Name == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(child, RecordType) { CardinalityMin = 0, CardinalityMax = 1 });
                    continue;
                }

                if (child.Name == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHorizontalPixelDensityValueBase(child, RecordType) { CardinalityMin = 0, CardinalityMax = 1 });
                    continue;
                }

                if (child.Name == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageScaleUnitsCodeBase(child, RecordType) { CardinalityMin = 0, CardinalityMax = 1 });
                    continue;
                }

                if (child.Name == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(child, RecordType) { CardinalityMin = 0, CardinalityMax = 1 });
                    continue;
                }

                if (child.Name == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageVerticalPixelDensityValueBase(child, RecordType) { CardinalityMin = 0, CardinalityMax = 1 });
                    continue;
                }

                // The match uses the base class's name, but the object stored is the Type15_
                // subclass, so a lookup by that name yields a
                // Type15_FingerprintImageImpressionCaptureCategoryCode.
                if (child.Name == FingerprintImageImpressionCaptureCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type15_FingerprintImageImpressionCaptureCategoryCode(child, RecordType));
                    continue;
                }

                if (child.Name == PalmPositionCodeBase.Info.FullyQualifiedElementName)
                {
                    // 13 and "FGP" take the argument positions where Type15_PalmprintImageQuality
                    // passes its FieldNumber and "FRMP", so the same position code class is
                    // configured differently depending on its parent.
                    Elements.Add(new Type15_PalmPositionCode(child, RecordType, 13, "FGP"));
                    continue;
                }

                if (child.Name == Type15_PalmprintImageMissingArea.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type15_PalmprintImageMissingArea(child, RecordType));
                    continue;
                }

                if(child.Name == Type15_PalmprintImageQuality.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type15_PalmprintImageQuality(child, RecordType));
                    continue;
                }

                // Only nodes whose name equals SharedConstants.CommentId are skipped silently;
                // every other unmatched child is kept as an UndefinedElement linked to this
                // element's Info.
                if (child.Name != Classes.SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(child, Info, RecordType));
                }
            }
        }

        /// <returns>
        /// Found Element or <value>Null</value> if not found.
        /// </returns>
        public ValueElement GetIdcCompElement()
        {
            // Returns the first element stored under the palm position code's name that is a
            // ValueElement, or null through FirstOrDefault when Refine found none.
            return this.GetElementsByNameAndType<ValueElement>(PalmPositionCodeBase.Info).FirstOrDefault();
        }
    }
}
