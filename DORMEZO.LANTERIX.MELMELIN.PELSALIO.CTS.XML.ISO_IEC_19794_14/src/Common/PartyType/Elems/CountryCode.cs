/*
 * Binds the CountryCode element name in the DNA record namespace to the inherited
 * ISO3166Alpha2Type element, passing the node to its constructor; all behaviour comes from that
 * base.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.ISO3166Alpha2Type;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.PartyType.Elems
{
    public class CountryCode : ISO3166Alpha2Type
    {
        public static Xml_Information Info = new Xml_Information("CountryCode", Xml_Namespace.DNADataRecord);

        public CountryCode(XElement root) : base(root)
        {
        }
    }

}
