/*
 * Builds a DNA sample container from an XML node by walking its children once and adding each
 * recognised one to Elements, wrapped in its element class, in document order. Recognised children
 * are the biometric capture detail and seven shared image elements covering comment text,
 * compression algorithm, line lengths, pixel densities and scale units. Children named as the
 * comment identifier are dropped, and anything else is kept as an UnsupportedElement. The
 * XmlInclude list names the same types so XmlSerializer knows them as derived types.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type18_PackageDNARecord.DNASample.BiometricCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type18_PackageDNARecord.DNASample
{
    // Base Of Variant
    [XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageScaleUnitsCodeBase))]
    [XmlInclude(typeof(ImageHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(ImageCommentTextBase))]
    [XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(ImageCompressionAlgorithmTextBase))]
    [XmlInclude(typeof(Type18_BiometricCaptureDetail))]
    [XmlInclude(typeof(UnsupportedElement))]
    public class Type18_DNASample : ContainerElement
    {
        public static readonly Xml_Information Info = new Xml_Information(@"DNASample", Xml_Namespace.Biom);

        /// <summary>
        /// Parameterless constructor for XmlSerializer; nothing is parsed and Elements stays
        /// unfilled.
        /// </summary>
        public Type18_DNASample() { }

        public Type18_DNASample(XmlNode root, uint recType)
            : base(root, recType)
        {
            // Parse reads RootNode and RecordType, which this class never sets itself, so it has
            // to run after the base constructor has taken root and recType.
            Parse();
        }
        /// <summary>
        /// Sealed so the constructor's call always runs this version. Each child is matched by
        /// exact equality of XmlNode.Name, prefix included, and a repeated child adds a new element
        /// each time.
        /// </summary>
        public sealed override void Parse()
        {
            foreach (XmlNode element in RootNode.ChildNodes)
            {
                // The comment text element is the only child given an extra argument, 20; every
                // child receives this container's RecordType. Unknown children become
                // UnsupportedElement, which is built without this container's Info, unlike the
                // UndefinedElement used by the other containers.
                if (element.Name == Type18_BiometricCaptureDetail.Info.FullyQualifiedElementName)
                    Elements.Add(new Type18_BiometricCaptureDetail(element, RecordType));
                else if (element.Name == ImageCommentTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageCommentTextBase(element, RecordType, 20));
                else if (element.Name == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageCompressionAlgorithmTextBase(element, RecordType));
                else if (element.Name == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(element, RecordType));
                else if (element.Name == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageHorizontalPixelDensityValueBase(element, RecordType));
                else if (element.Name == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageScaleUnitsCodeBase(element, RecordType));
                else if (element.Name == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(element, RecordType));
                else if (element.Name == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageVerticalPixelDensityValueBase(element, RecordType));
                else if(element.Name != An2K11_Xml.CommentId)
                    Elements.Add(new UnsupportedElement(element, RecordType));
            }
        }
    }
}
