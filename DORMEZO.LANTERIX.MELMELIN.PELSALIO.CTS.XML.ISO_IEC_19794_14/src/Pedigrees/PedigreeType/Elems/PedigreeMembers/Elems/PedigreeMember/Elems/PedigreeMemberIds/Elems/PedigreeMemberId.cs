/*
 * Represents one PedigreeMemberId inside PedigreeMemberIds. IdType receives the node and prefix
 * and does the parsing and checks, while the hidden Info supplies the name that PedigreeMemberIds
 * compares each child against.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.IdType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Pedigrees.PedigreeType.Elems.PedigreeMembers.Elems.PedigreeMember.Elems.PedigreeMemberIds.Elems
{
    public sealed class PedigreeMemberId : IdType
    {
        public PedigreeMemberId(XElement root, string typeSpecificPrefix) : base(root, typeSpecificPrefix)
        {
        }
        
        public static new Xml_Information Info = new("PedigreeMemberId", Xml_Namespace.DNADataRecord);
    }
}
