/*
 * Represents a CountryCode element by reusing the ISO3166Alpha2Type base unchanged, adding only a
 * static Info that pairs the element name with the DNADataRecord_ed2 namespace.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed2.Elems.Common.ISO3166Alpha2Type;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed2.Elems.Common.DnaProfileIdBlockType.Elems
{
    public class CountryCode : ISO3166Alpha2Type.ISO3166Alpha2Type
    {
        #region Constructors

        public CountryCode(XElement root)
            : base(root)
        { }

        #endregion

        #region Xml_Information Static Class

        /// <summary>
        /// Static and shared by every instance, so the name and namespace stay the same whichever
        /// element is wrapped.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("CountryCode", Xml_Namespace.DNADataRecord_ed2);

        #endregion
    }
}
