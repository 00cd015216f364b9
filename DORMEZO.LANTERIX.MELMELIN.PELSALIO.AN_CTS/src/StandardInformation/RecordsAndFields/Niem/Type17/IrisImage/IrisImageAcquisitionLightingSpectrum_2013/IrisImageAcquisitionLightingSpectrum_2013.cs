/*
 * Supplies 2013 variants of the acquisition lighting spectrum classes. The code element subclass
 * changes only the value description it reports. The container subclass overrides GetEas, so the
 * inherited Refine builds the 2013 code element whenever it meets a code child. Name matching, the
 * measure elements and cardinality are all inherited unchanged.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type17;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage.IrisImageAcquisitionLightingSpectrum;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage.IrisImageAcquisitionLightingSpectrum_2013
{
    [XmlInclude(typeof (Info_17_025_EAS_2013))]
    public class Type17_AcquisitionLightingSpectrumCode_2013 : Type17_AcquisitionLightingSpectrumCode
    {
        public Type17_AcquisitionLightingSpectrumCode_2013(){}

        public Type17_AcquisitionLightingSpectrumCode_2013(XElement root, uint recType)
            : base(root, recType){}

        public override ValueDescriptions ValueDescriptions
        {
            // Returns a new Info_17_025_EAS_2013 on each read, replacing the 2011 description used
            // by the base class.
            get { return new Info_17_025_EAS_2013(); }
        }

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Hides the base Info with the same name and namespace, so both classes describe the same
        /// XML element.
        /// </summary>
        public new static readonly Xml_Information Info = new Xml_Information("AcquisitionLightingSpectrumCode", Xml_Namespace.Biom);
    }

    [XmlInclude(typeof (Type17_AcquisitionLightingSpectrumUpperMeasure))]
    [XmlInclude(typeof (Type17_AcquisitionLightingSpectrumLowerMeasure))]
    [XmlInclude(typeof (Type17_AcquisitionLightingSpectrumCode_2013))]
    [XmlInclude(typeof (UndefinedElement))]
    public class Type17_IrisImageAcquisitionLightingSpectrum_2013 : Type17_IrisImageAcquisitionLightingSpectrum
    {
        public Type17_IrisImageAcquisitionLightingSpectrum_2013(){}

        public Type17_IrisImageAcquisitionLightingSpectrum_2013(XElement root, uint recType)
            : base(root, recType){}

        /// <summary>
        /// Called from the base Refine while the base constructor is still running. It uses only
        /// RecordType, the same value the base Refine passes to the measure elements.
        /// </summary>
        protected override ValueElement GetEas(XElement node)
        {
            return new Type17_AcquisitionLightingSpectrumCode_2013(node, RecordType);
        }

        public static readonly new Xml_Information Info = new Xml_Information("IrisImageAcquisitionLightingSpectrum", Xml_Namespace.Biom);
    }
}
