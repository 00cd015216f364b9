/*
 * Wraps a FatherId node as an AttributeElement that records the attribute name ref. Unlike the
 * container elements it walks no children, so its constructor only stores the node, the prefix and
 * that attribute name.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Pedigrees.PedigreeType.Elems.PedigreeMembers.Elems.PedigreeMember.Elems
{
    public sealed class FatherId : AttributeElement
    {
        private readonly string _typeSpecificPrefix;

        public FatherId() => Results = new();

        public FatherId(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
            Attributes.Add("ref");
        }

        public static Xml_Information Info = new("FatherId", Xml_Namespace.DNADataRecord);
    }
}
