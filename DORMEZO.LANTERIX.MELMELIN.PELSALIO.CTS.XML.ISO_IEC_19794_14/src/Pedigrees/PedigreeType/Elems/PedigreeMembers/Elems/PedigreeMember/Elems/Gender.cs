/*
 * Represents the Gender child of a PedigreeMember. GenderType receives the node and prefix and
 * supplies the parsing and checks, while the hidden Info gives the name that PedigreeMember
 * matches against.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Pedigrees.PedigreeType.Elems.PedigreeMembers.Elems.PedigreeMember.Elems
{
    public class Gender : GenderType
    {
        public Gender(XElement root, string typeSpecificPrefix) : base(root, typeSpecificPrefix)
        {
        }

        public static new Xml_Information Info = new("Gender", Xml_Namespace.DNADataRecord);
    }
}
