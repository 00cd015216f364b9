/*
 * Wraps one NonPhotographicImageTypeCode value element from the Biom namespace as a ValueElement,
 * handing the parsed XElement and record type straight to the base. It supplies
 * Info_22_101_ITYP_2013 as the element's value descriptions, and XML serialization uses the
 * parameterless constructor.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type22;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type22.NonPhotographicImageryDetail.NonPhotographicImageTypeCode_2013
{
    [XmlInclude(typeof(Info_22_101_ITYP_2013))]
    public class Type22_NonPhotographicImageTypeCode_2013 : ValueElement
    {
        public Type22_NonPhotographicImageTypeCode_2013()
            : base()
        { }

        public Type22_NonPhotographicImageTypeCode_2013(XElement root, uint recType)
            : base(root, recType)
        { }

        /// <summary>
        /// A new Info_22_101_ITYP_2013 is built on every read, so separate calls never get the same
        /// instance.
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            get
            {
                return new Info_22_101_ITYP_2013();
            }
        }

        /// <summary>
        /// Type22_NonPhotographicImageryDetail_2013 matches child names against this name and
        /// namespace and lists it among its mandatory elements.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(@"NonPhotographicImageTypeCode", Xml_Namespace.Biom);
    }
}
