/*
 * Wraps a CountryCode XML element and passes its node to the ISO 3166 alpha-2 base type, which
 * does all the handling.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.ISO3166Alpha2Type;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.DnaProfileIdBlockType.Elems
{
    public class CountryCode : ISO3166Alpha2Type
    {
        public CountryCode(XElement root) : base(root)
        {
        }

        /// <summary>
        /// Static element name and namespace pair, shared by every instance of this class.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("CountryCode", Xml_Namespace.DNADataRecord);
    }
}
