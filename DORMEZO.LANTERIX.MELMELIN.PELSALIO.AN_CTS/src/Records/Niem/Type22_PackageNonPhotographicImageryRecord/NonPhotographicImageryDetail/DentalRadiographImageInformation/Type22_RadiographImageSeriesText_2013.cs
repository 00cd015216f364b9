/*
 * Value element for RadiographImageSeriesText in the Biom namespace that is optional and may occur
 * at most once, with value descriptions from Info_22_103_RIIS_2013.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type22;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type22_PackageNonPhotographicImageryRecord.NonPhotographicImageryDetail.DentalRadiographImageInformation
{
    [XmlInclude(typeof(Info_22_103_RIIS_2013))]
    public class Type22_RadiographImageSeriesText_2013 : ValueElement
    {
        public static new readonly Xml_Information Info = new Xml_Information("RadiographImageSeriesText", Xml_Namespace.Biom);

        public Type22_RadiographImageSeriesText_2013()
        {
            // Both constructors set the same bounds, so an object built by XmlSerializer and one
            // parsed from a node both carry a cardinality of 0 to 1.
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public Type22_RadiographImageSeriesText_2013(XmlNode root, uint recType)
            : base(root, recType)
        {
            // Assigned after the base constructor has run, so these values replace any bounds it
            // set.
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public override ValueDescriptions ValueDescriptions
        {
            // Returns a fresh descriptions object on each access.
            get { return new Info_22_103_RIIS_2013(); }
        }
    }
}
