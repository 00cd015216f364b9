using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.PartyType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.GeneralHeader.Elems.PartyType
{
    /// <summary>
    /// Information about the party that receives the container.
    /// </summary>
    public sealed class ReceivingParty : Common.PartyType.PartyType
    {
        /// <summary>
        /// Defines the Xml_Information for this SubElement.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("ReceivingParty", Xml_Namespace.DNADataRecord);

        /// <inheritdoc />
        public ReceivingParty(XElement root) : base(root)
        {
        }
    }
}
