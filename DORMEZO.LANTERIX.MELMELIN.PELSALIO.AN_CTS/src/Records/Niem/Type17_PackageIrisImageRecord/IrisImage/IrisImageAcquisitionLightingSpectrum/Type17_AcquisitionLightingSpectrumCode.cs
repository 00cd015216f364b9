/*
 * Holds the AcquisitionLightingSpectrumCode value in the Biom namespace as a ValueElement and
 * supplies its value descriptions through the ValueDescriptions property.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type17;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type17_PackageIrisImageRecord.IrisImage.IrisImageAcquisitionLightingSpectrum
{
    /// <summary>
    /// Type 17 Field 17.025
    /// Niem.Xml.Namespace.BIOM
    /// </summary>
    [XmlInclude(typeof(Info_17_025_EAS_2013))]
    public class Type17_AcquisitionLightingSpectrumCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("AcquisitionLightingSpectrumCode",
            Xml_Namespace.Biom);

        public Type17_AcquisitionLightingSpectrumCode()
        {
        }

        public Type17_AcquisitionLightingSpectrumCode(XmlNode root, uint recType) : base(root, recType)
        {
            // Cardinality 0..1 is set only in this constructor, so an instance made by the
            // parameterless constructor keeps the base defaults. The 2013 subclass inherits these
            // limits through its base call.
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public override ValueDescriptions ValueDescriptions
        {
            // A new descriptions object is created on every access; this is the 2011 set, which
            // the 2013 subclass overrides.
            get { return new Info_17_025_EAS_2011(); }
        }

        public override void Test()
        {
            base.Test();
        }
    }
}
