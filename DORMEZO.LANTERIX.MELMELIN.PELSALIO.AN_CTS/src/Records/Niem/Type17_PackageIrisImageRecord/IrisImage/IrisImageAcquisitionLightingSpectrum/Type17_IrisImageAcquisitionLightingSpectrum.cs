/*
 * Groups the lighting spectrum children of an iris image. It reads its own XML node once at
 * construction and turns each child into a typed element: the spectrum code, the lower measure or
 * the upper measure, with anything else kept as an undefined element. The code element is made
 * through the virtual GetEas, so a subclass can swap the code type while keeping this dispatch.
 * The measure types and the order of the checks stay fixed because Refine is sealed.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type17_PackageIrisImageRecord.IrisImage.IrisImageAcquisitionLightingSpectrum;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type17_PackageIrisImageRecord.IrisImage.IrisImageAcquisitionLightingSpectrum
{
    [XmlInclude(typeof(Type17_AcquisitionLightingSpectrumCode))]
    [XmlInclude(typeof(Type17_AcquisitionLightingSpectrumLowerMeasure))]
    [XmlInclude(typeof(Type17_AcquisitionLightingSpectrumUpperMeasure))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type17_IrisImageAcquisitionLightingSpectrum :
        ContainerElement
    {
        public static readonly
            Xml_Information Info = new Xml_Information("IrisImageAcquisitionLightingSpectrum",Xml_Namespace.Biom);

        public Type17_IrisImageAcquisitionLightingSpectrum()
        {
        }

        /// <summary>
        /// Refine runs inside the constructor, so Elements is filled as soon as the object exists.
        /// A subclass's GetEas override is already used here, because C# dispatches virtual calls
        /// to the derived type even before the derived constructor body runs.
        /// </summary>
        public Type17_IrisImageAcquisitionLightingSpectrum(XmlNode root, uint recType)
            : base(root, recType)
        {
            CardinalityMin = 0;
            CardinalityMax = 1;
            Refine();
        }


        public sealed override void Refine()
        {
            // Children are handled in document order, so Elements keeps that order; repeated
            // children each add their own element, and the 0..1 limits are not enforced in this
            // loop.
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == Type17_AcquisitionLightingSpectrumCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(
                        GetEas(node)
                        );
                }
                else if (node.Name ==
                         Type17_AcquisitionLightingSpectrumLowerMeasure.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type17_AcquisitionLightingSpectrumLowerMeasure(node, RecordType));
                }
                else if (node.Name ==
                         Type17_AcquisitionLightingSpectrumUpperMeasure.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type17_AcquisitionLightingSpectrumUpperMeasure(node, RecordType));
                }
                else
                {
                    // Comment nodes are dropped. Info here is always this class's static field,
                    // even when the object is the 2013 subclass.
                    if (node.Name != SharedConstants.CommentId)
                        Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        protected virtual ValueElement GetEas(XmlNode node)
        {
            return new Type17_AcquisitionLightingSpectrumCode(node, RecordType);
        }
    }
}
