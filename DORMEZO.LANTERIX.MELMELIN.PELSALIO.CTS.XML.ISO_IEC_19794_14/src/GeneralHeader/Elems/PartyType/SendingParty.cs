using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.PartyType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.GeneralHeader.Elems.PartyType
{
    /// <summary>
    /// Information about the party that creates and transmits a request to HOST and receives the response.
    /// </summary>
    public sealed class SendingParty : Common.PartyType.PartyType
    {
        /// <summary>
        /// Defines the Xml_Information for this SubElement.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("SendingParty", Xml_Namespace.DNADataRecord);

        /// <inheritdoc />
        public SendingParty(XElement root) : base(root)
        {
        }
    }
}
