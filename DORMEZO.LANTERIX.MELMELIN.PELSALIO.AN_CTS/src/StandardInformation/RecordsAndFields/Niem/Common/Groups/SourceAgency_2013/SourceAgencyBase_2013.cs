/*
 * Gives the inherited CaptureOrganizationBase parsing a SourceAgency identity in the Biom
 * namespace. The class adds nothing but its own Info key, and both constructors forward unchanged
 * to the base.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SourceAgency_2013
{
    using System.Xml.Linq;
    
    using Niem.Common.Groups.CaptureOrganization;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

    public class SourceAgencyBase_2013 : CaptureOrganizationBase
    {
        // Empty Constructor
        public SourceAgencyBase_2013()
        {
        }

        // XML Constructor
        public SourceAgencyBase_2013(XElement root, uint recType)
            : base(root, recType)
        {
        }

        /// <summary>
        /// Key for matching a SourceAgency node by its fully qualified name.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("SourceAgency", Xml_Namespace.Biom);
    }
}
