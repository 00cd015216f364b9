/*
 * Names the SampleCollectionParty element in the ed3 DNA record namespace and reuses the common
 * PartyType for its contents.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.PartyType;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems
{
    public sealed class SampleCollectionParty : PartyType
    {
        public static Xml_Information Info = new Xml_Information("SampleCollectionParty", Xml_Namespace.DNADataRecord_ed3);

        /// <summary>
        /// Only the node is passed on; unlike the value elements beside it, this constructor takes
        /// no namespace prefix.
        /// </summary>
        public SampleCollectionParty(XElement root)
            : base(root)
        {
        }
    }
}
