using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.DnaProfileIdBlockType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.ResponseType.Elems
{
    /// <summary>
    /// Definition: A system-generated identifier for the DNA profile, to which this requested 
    /// information pertains.
    /// </summary>
    public sealed class RespondingToProfileId : DnaProfileIdBlockType.DnaProfileIdBlockType
    {
        /// <summary>
        /// Checks are inherited from DnaProfileIdBlockType. Response's R-023 looks for this exact
        /// type to confirm that a MatchCandidate carries a profile id.
        /// </summary>
        public RespondingToProfileId(XElement root, string typeSpecificPrefix) : 
            base(root, typeSpecificPrefix)
        {
        }

        public static Xml_Information Info = new Xml_Information("RespondingToProfileId", 
            Xml_Namespace.DNADataRecord);
    }
}
