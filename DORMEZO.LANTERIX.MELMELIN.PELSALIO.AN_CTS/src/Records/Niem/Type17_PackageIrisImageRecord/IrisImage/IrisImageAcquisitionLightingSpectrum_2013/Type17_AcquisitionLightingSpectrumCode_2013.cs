/*
 * Variant of the lighting spectrum code element that keeps the base class's element name,
 * namespace and 0..1 cardinality and changes only the value descriptions, to the 2013 set.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type17;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using Type17_AcquisitionLightingSpectrumCode = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type17_PackageIrisImageRecord.IrisImage.IrisImageAcquisitionLightingSpectrum.Type17_AcquisitionLightingSpectrumCode;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type17_PackageIrisImageRecord.IrisImage.IrisImageAcquisitionLightingSpectrum_2013
{
    /// <summary>
    /// Type 17 Field 17.025
    /// Niem.Xml.Namespace.BIOM
    /// </summary>
    [XmlInclude(typeof(Info_17_025_EAS_2013))]
    public class Type17_AcquisitionLightingSpectrumCode_2013 : Type17_AcquisitionLightingSpectrumCode
    {
        /// <summary>
        /// Hides the base Info with an equal name and namespace; which of the two static objects is
        /// used depends on the type named at the call site.
        /// </summary>
        public static new readonly Xml_Information Info = new Xml_Information("AcquisitionLightingSpectrumCode",
            Xml_Namespace.Biom);

        public Type17_AcquisitionLightingSpectrumCode_2013()
        {
        }

        /// <summary>
        /// Adds nothing after the base constructor, which sets the cardinality.
        /// </summary>
        public Type17_AcquisitionLightingSpectrumCode_2013(XmlNode root, uint recType) : base(root, recType)
        {
        }

        public override ValueDescriptions ValueDescriptions
        {
            // Because ValueDescriptions is virtual, callers that hold this object through a
            // base-class reference also get the 2013 descriptions.
            get { return new Info_17_025_EAS_2013(); }
        }

        public override void Test()
        {
            base.Test();
        }
    }
}
