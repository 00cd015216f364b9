/*
 * Groups the code, lower measure and upper measure children of the iris lighting spectrum into one
 * optional container. The XML constructor limits the container to at most one occurrence and then
 * calls Parse. Parse walks the child nodes in document order and builds the matching typed element
 * for each known name. It skips comment nodes, found through An2K11_Xml.CommentId, and wraps any
 * other node in an UndefinedElement tagged with this container's Info.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using System.Xml;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage.IrisImageAcquisitionLightingSpectrum
{
    [XmlInclude(typeof(Type17_AcquisitionLightingSpectrumCode))]
    [XmlInclude(typeof(Type17_AcquisitionLightingSpectrumLowerMeasure))]
    [XmlInclude(typeof(Type17_AcquisitionLightingSpectrumUpperMeasure))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type17_IrisImageAcquisitionLightingSpectrum : ContainerElement
    {
        public static readonly Xml_Information Info = new Xml_Information("IrisImageAcquisitionLightingSpectrum", Xml_Namespace.Biom);

        public Type17_IrisImageAcquisitionLightingSpectrum()
        {
        }

        #region [Constructors]

        /// <summary>
        /// This constructor sets no MandatoryElements list, so it marks none of the three children
        /// as required.
        /// </summary>
        public Type17_IrisImageAcquisitionLightingSpectrum(XmlNode root, uint recType)
            : base(root, recType)
        {
            CardinalityMin = 0;
            CardinalityMax = 1;
            Parse();
        }

        /// <summary>
        /// The method is sealed, so the call from the constructor cannot reach any further
        /// override; repeated children with the same name are each added.
        /// </summary>
        public override sealed void Parse()
        {
            foreach (XmlNode e in RootNode.ChildNodes)
            {
                if (e.Name == Type17_AcquisitionLightingSpectrumCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type17_AcquisitionLightingSpectrumCode(e, RecordType));
                }
                else if (e.Name == Type17_AcquisitionLightingSpectrumLowerMeasure.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type17_AcquisitionLightingSpectrumLowerMeasure(e, RecordType));
                }
                else if (e.Name == Type17_AcquisitionLightingSpectrumUpperMeasure.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type17_AcquisitionLightingSpectrumUpperMeasure(e, RecordType));
                }
                else if (e.Name != An2K11_Xml.CommentId)
                {
                    Elements.Add(new UndefinedElement(e, Info, RecordType));
                }
            }
        }

        #endregion
    }
}
