/*
 * Value element for RadiographImageInformationText in the Biom namespace; it adds no rules of its
 * own, leaves node parsing to the base constructor, and takes its value descriptions from
 * Info_22_103_RIIT_2013.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type22;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type22_PackageNonPhotographicImageryRecord.NonPhotographicImageryDetail.DentalRadiographImageInformation
{
    [XmlInclude(typeof(Info_22_103_RIIT_2013))]
    public class Type22_RadiographImageInformationText_2013 : ValueElement
    {
        /// <summary>
        /// The new modifier hides the inherited Info member, so this name and namespace are reached
        /// through this class itself.
        /// </summary>
        public static new readonly Xml_Information Info = new Xml_Information("RadiographImageInformationText", Xml_Namespace.Biom);

        /// <summary>
        /// Parameterless constructor, as XmlSerializer requires.
        /// </summary>
        public Type22_RadiographImageInformationText_2013()
        {           
        }

        public Type22_RadiographImageInformationText_2013(XmlNode root, uint recType)
            : base(root, recType)
        {
        }

        public override ValueDescriptions ValueDescriptions
        {
            // Returns a fresh descriptions object on each access.
            get { return new Info_22_103_RIIT_2013(); }
        }
    }
}
