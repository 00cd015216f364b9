/*
 * Value element for RadiographImageSeries in the Biom namespace; unlike the series text it sets no
 * cardinality bounds, leaving whatever the base class provides, and takes its descriptions from
 * Info_22_103_RIS_2013.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type22;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type22_PackageNonPhotographicImageryRecord.NonPhotographicImageryDetail.DentalRadiographImageInformation
{
    [XmlInclude(typeof(Info_22_103_RIS_2013))]
    public class Type22_RadiographImageSeries_2013 : ValueElement
    {
        public static new readonly Xml_Information Info = new Xml_Information("RadiographImageSeries", Xml_Namespace.Biom);

        /// <summary>
        /// Parameterless constructor, as XmlSerializer requires.
        /// </summary>
        public Type22_RadiographImageSeries_2013()
        {
        }

        /// <summary>
        /// Node parsing is left entirely to the base constructor with the given record type.
        /// </summary>
        public Type22_RadiographImageSeries_2013(XmlNode root, uint recType)
            : base(root, recType)
        {
        }

        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_22_103_RIS_2013(); }
        }
    }
}
