/*
 * Value element for RadiographSize in the Biom namespace that must appear exactly once, with value
 * descriptions from Info_22_103_RGS_2013.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type22;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type22_PackageNonPhotographicImageryRecord.NonPhotographicImageryDetail.DentalRadiographImageInformation
{
    [XmlInclude(typeof(Info_22_103_RGS_2013))]
    public class Type22_RadiographSize_2013 : ValueElement
    {
        public static new readonly Xml_Information Info = new Xml_Information("RadiographSize", Xml_Namespace.Biom);

        public Type22_RadiographSize_2013()
        {
            // A minimum and a maximum of 1 make the element required and single; both constructors
            // repeat them so either way of creating the object carries the rule.
            CardinalityMin = 1;
            CardinalityMax = 1;
        }

        public Type22_RadiographSize_2013(XmlNode root, uint recType)
            : base(root, recType)
        {
            // Assigned after base parsing, overriding any bounds set there.
            CardinalityMin = 1;
            CardinalityMax = 1;
        }

        public override ValueDescriptions ValueDescriptions
        {
            // Returns a new descriptions object on each access.
            get { return new Info_22_103_RGS_2013(); }
        }
    }
}
