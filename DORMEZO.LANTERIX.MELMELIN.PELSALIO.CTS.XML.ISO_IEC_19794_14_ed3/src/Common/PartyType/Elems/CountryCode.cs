/*
 * Wraps a party's CountryCode child in the ISO 3166 alpha-2 base type, which holds any checks;
 * PartyType's refiner table creates it from the matching XML child.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.ISO3166Alpha2Type;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.PartyType.Elems
{
    public class CountryCode: ISO3166Alpha2Type
    {
        public CountryCode(XElement root) : base(root) { }

        public static Xml_Information Info = new Xml_Information("CountryCode",
            Xml_Namespace.DNADataRecord_ed3);
    }
}
