/*
 * Wraps the ImageCategoryCode value from the Biom namespace in a value element built with a record
 * type, and takes its value descriptions from Info_22_006_BIC_2013; the type-22 record compares
 * this value with INTRAORAL.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type22;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type22_PackageNonPhotographicImageryRecord.NonPhotographicImageryDetail.BodyImageCode_2013
{
    /// <summary>
    /// XmlInclude lets XmlSerializer handle the descriptions type that ValueDescriptions returns.
    /// </summary>
    [XmlInclude(typeof(Info_22_006_BIC_2013))]
    public class Type22_ImageCategoryCode_2013 : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageCategoryCode", Xml_Namespace.Biom);

        /// <summary>
        /// Parameterless constructor, as XmlSerializer requires.
        /// </summary>
        public Type22_ImageCategoryCode_2013()
        {
        }

        public Type22_ImageCategoryCode_2013(XmlNode root, uint recType)
            : base(root, recType)
        {
        }

        public override ValueDescriptions ValueDescriptions
        {
            // A new descriptions object is created on every read.
            get { return new Info_22_006_BIC_2013(); }
        }
    }
}
