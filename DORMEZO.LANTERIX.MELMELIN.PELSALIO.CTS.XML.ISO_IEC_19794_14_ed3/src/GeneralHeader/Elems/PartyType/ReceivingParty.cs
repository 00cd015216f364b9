/*
 * Gives the receiving party of the header its own element name. All parsing and checks come from
 * the PartyType base, which receives the XML node unchanged.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.PartyType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.GeneralHeader.Elems.PartyType
{
    public sealed class ReceivingParty : Common.PartyType.PartyType
    {
        public static Xml_Information Info = new Xml_Information("ReceivingParty", Xml_Namespace.DNADataRecord_ed3);

        public ReceivingParty(XElement root) : base(root) { }
    }
}
