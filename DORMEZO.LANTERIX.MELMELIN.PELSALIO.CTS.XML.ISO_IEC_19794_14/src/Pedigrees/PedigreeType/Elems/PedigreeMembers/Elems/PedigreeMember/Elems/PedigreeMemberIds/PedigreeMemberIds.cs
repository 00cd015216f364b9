/*
 * Builds the PedigreeMemberIds element of a pedigree member. Each direct child whose qualified
 * name equals the prefix joined to PedigreeMemberId's Info name becomes a PedigreeMemberId, and
 * any other child becomes an UndefinedElement. PedigreeMemberId is the only mandatory child.
 * Construction chains to the parameterless constructor first, so Results and the mandatory list
 * are in place before Parse walks the node.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Pedigrees.PedigreeType.Elems.PedigreeMembers.Elems.PedigreeMember.Elems.PedigreeMemberIds.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Pedigrees.PedigreeType.Elems.PedigreeMembers.Elems.PedigreeMember.Elems.PedigreeMemberIds
{
    public sealed class PedigreeMemberIds : ContainerElement
    {
        private readonly string _typeSpecificPrefix;

        public PedigreeMemberIds()
        {
            Results = new();
            MandatoryElements = new() { PedigreeMemberId.Info };
        }

        public PedigreeMemberIds(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            // Must be set before Parse, because Refine builds the expected name from it and passes
            // it on to each PedigreeMemberId.
            _typeSpecificPrefix = typeSpecificPrefix;
            Parse();
        }

        protected override void Parse()
        {
            foreach (XElement child in RootNode.Elements())
            {
                Refine(child);
            }
        }

        public void Refine(XElement child)
        {
            if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, PedigreeMemberId.Info.Name)) //PedigreeMemberId
            {
                Elements.Add(new PedigreeMemberId(child, _typeSpecificPrefix));
            }
            else
            {
                // Unrecognised children are kept rather than dropped, so every child gives exactly
                // one entry in Elements.
                Elements.Add(new UndefinedElement(child));
            }
        }

        public static Xml_Information Info = new("PedigreeMemberIds", Xml_Namespace.DNADataRecord);
    }
}
