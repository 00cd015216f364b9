/*
 * Wraps a MotherId node in the same way as FatherId: an AttributeElement that records the
 * attribute name ref and parses no children. Constructing it only stores the node, the prefix and
 * that name.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Pedigrees.PedigreeType.Elems.PedigreeMembers.Elems.PedigreeMember.Elems
{
    public sealed class MotherId : AttributeElement
    {
        private readonly string _typeSpecificPrefix; 
        public MotherId() => Results = new();

        public MotherId(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
            Attributes.Add("ref");
        }

        public static Xml_Information Info = new("MotherId", Xml_Namespace.DNADataRecord);
    }
}
