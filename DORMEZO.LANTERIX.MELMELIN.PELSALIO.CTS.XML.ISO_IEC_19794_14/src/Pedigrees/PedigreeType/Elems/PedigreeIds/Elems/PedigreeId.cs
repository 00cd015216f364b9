/*
 * Represents one PedigreeId inside PedigreeIds. IdType receives the node and prefix and does the
 * parsing and checks, while the hidden Info supplies the name that PedigreeIds compares each child
 * against.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.IdType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Pedigrees.PedigreeType.Elems.PedigreeIds.Elems
{
    public sealed class PedigreeId : IdType
    {
        public PedigreeId(XElement root, string typeSpecificPrefix) : base(root, typeSpecificPrefix)
        {
        }

        public static new Xml_Information Info = new("PedigreeId", Xml_Namespace.DNADataRecord);
    }
}
