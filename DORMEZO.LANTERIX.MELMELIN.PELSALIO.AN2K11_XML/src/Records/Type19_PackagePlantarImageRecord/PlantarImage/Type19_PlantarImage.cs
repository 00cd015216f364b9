using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type19_PackagePlantarImageRecord.PlantarImage.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UnsupportedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type19_PackagePlantarImageRecord.PlantarImage
{
    /// <summary>
    /// Picture of the plantar surface of an individual. A child not listed here is kept as an
    /// unsupported element.
    /// </summary>
    [XmlInclude(typeof(Type19_ImageCaptureDetail))]
    [XmlInclude(typeof(ImageVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(ImageBitsPerPixelQuantityBase))]
    [XmlInclude(typeof(ImageCommentTextBase))]
    [XmlInclude(typeof(ImageCompressionAlgorithmTextBase))]
    [XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(ImageScaleUnitsCodeBase))]
    [XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(Type19_PlantarImageQuality))]
    [XmlInclude(typeof(Type19_FingerprintImageImpressionCaptureCategoryCode))]
    [XmlInclude(typeof(Type19_PlantarPositionCode))]
    [XmlInclude(typeof(UnsupportedElement))]
    public class Type19_PlantarImage : ContainerElement
    {
        public static readonly Xml_Information Info = new Xml_Information("PlantarImage", Xml_Namespace.Biom);

        public Type19_PlantarImage()
        {
        }

        public Type19_PlantarImage(XmlNode root, uint recType)
            : base(root, recType)
        {
            Parse();
        }

        public sealed override void Parse()
        {
            foreach (XmlNode sub in RootNode.ChildNodes)
            {
                if (sub.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                    Elements.Add(new BinaryBase64ObjectBase(sub, RecordType, 999));
                else if (sub.Name == ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageBitsPerPixelQuantityBase(sub, RecordType));
                else if (sub.Name == Type19_ImageCaptureDetail.Info.FullyQualifiedElementName)
                    Elements.Add(new Type19_ImageCaptureDetail(sub, RecordType));
                else if (sub.Name == ImageCommentTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageCommentTextBase(sub, RecordType, 20));
                else if (sub.Name == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageCompressionAlgorithmTextBase(sub, RecordType));
                else if (sub.Name == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(sub, RecordType));
                else if (sub.Name == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageHorizontalPixelDensityValueBase(sub, RecordType));
                else if (sub.Name == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageScaleUnitsCodeBase(sub, RecordType));
                else if (sub.Name == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(sub, RecordType));
                else if (sub.Name == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageVerticalPixelDensityValueBase(sub, RecordType));
                else if (sub.Name == FingerprintImageImpressionCaptureCategoryCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type19_FingerprintImageImpressionCaptureCategoryCode(sub, RecordType));
                else if (sub.Name == PlantarPositionCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type19_PlantarPositionCode(sub, RecordType, 13, "FGP"));
                else if (sub.Name == Type19_PlantarImageQuality.Info.FullyQualifiedElementName)
                    Elements.Add(new Type19_PlantarImageQuality(sub, RecordType));
                else if (sub.Name != An2K11_Xml.CommentId)
                    Elements.Add(new UnsupportedElement(sub, RecordType));
            }
        }

        public ValueElement GetIdcCompElement()
        {
            return GetElementsByNameAndType<ValueElement>(PlantarPositionCodeBase.Info, false).FirstOrDefault();
        }
    }
}
