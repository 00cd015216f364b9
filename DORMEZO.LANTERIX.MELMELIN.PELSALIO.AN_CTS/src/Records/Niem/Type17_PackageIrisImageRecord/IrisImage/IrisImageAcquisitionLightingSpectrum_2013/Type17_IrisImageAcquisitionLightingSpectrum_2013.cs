/*
 * Adapts the lighting spectrum container for 2013 data by overriding only GetEas. Refine in the
 * base class therefore builds the 2013 code element in place of the older one, while the measures
 * and undefined children are handled as before. Its static Info has the same element name and
 * namespace as the base's, so both match the same XML node.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type17_PackageIrisImageRecord.IrisImage.IrisImageAcquisitionLightingSpectrum_2013
{
    [XmlInclude(typeof(Type17_AcquisitionLightingSpectrumCode_2013))]
    [XmlInclude(typeof(IrisImageAcquisitionLightingSpectrum.Type17_AcquisitionLightingSpectrumLowerMeasure))]
    [XmlInclude(typeof(IrisImageAcquisitionLightingSpectrum.Type17_AcquisitionLightingSpectrumUpperMeasure))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type17_IrisImageAcquisitionLightingSpectrum_2013 :
        IrisImageAcquisitionLightingSpectrum.Type17_IrisImageAcquisitionLightingSpectrum
    {
        public static readonly
            Xml_Information Info = new Xml_Information("IrisImageAcquisitionLightingSpectrum",Xml_Namespace.Biom);

        public Type17_IrisImageAcquisitionLightingSpectrum_2013()
        {
        }

        /// <summary>
        /// The body is empty because the base constructor already sets cardinality and runs Refine,
        /// which reaches the override below.
        /// </summary>
        public Type17_IrisImageAcquisitionLightingSpectrum_2013(XmlNode root, uint recType)
            : base(root, recType)
        {
        }

        protected override ValueElement GetEas(XmlNode node)
        {
            return new Type17_AcquisitionLightingSpectrumCode_2013(node, RecordType);
        }
    }
}
