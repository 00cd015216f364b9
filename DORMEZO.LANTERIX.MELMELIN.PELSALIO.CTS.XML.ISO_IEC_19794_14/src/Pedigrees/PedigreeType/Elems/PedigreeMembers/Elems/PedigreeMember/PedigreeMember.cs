/*
 * Builds one pedigree member from its XML node. The constructor records the id attribute, then
 * walks each direct child and compares its qualified name with the prefix joined to each child
 * type's Info name. A match creates PedigreeMemberIds, MotherId, FatherId, PedigreeMemberStatus or
 * Gender, and anything else becomes an UndefinedElement. Only PedigreeMemberStatus and Gender are
 * listed as mandatory. The prefix is passed to every recognised child, and PedigreeMemberIds
 * parses its own children as it is built, so nested ids are ready once this constructor returns.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Pedigrees.PedigreeType.Elems.PedigreeMembers.Elems.PedigreeMember.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Pedigrees.PedigreeType.Elems.PedigreeMembers.Elems.PedigreeMember.Elems.PedigreeMemberIds;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Pedigrees.PedigreeType.Elems.PedigreeMembers.Elems.PedigreeMember
{
    public sealed class PedigreeMember : ContainerElement
    {
        private readonly string _typeSpecificPrefix;

        public PedigreeMember()
        {
            Results = new();
            // The other three recognised children are optional: Refine matches them, but they are
            // absent from this list.
            MandatoryElements = new() { PedigreeMemberStatus.Info,
                                        Elems.Gender.Info};
        }

        public PedigreeMember(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
            // Records the attribute name id before the children are parsed.
            Attributes.Add("id");
            Parse();
        }

        protected override void Parse()
        {
            foreach (XElement child in RootNode.Elements())
            {
                Refine(child);
            }
        }

        /// <summary>
        /// The first matching branch wins, and each child adds one entry to Elements in document
        /// order. Repeated children, such as two Gender nodes, give two entries.
        /// </summary>
        public void Refine(XElement child)
        {
            if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Elems.PedigreeMemberIds.PedigreeMemberIds.Info.Name)) //PedigreeMemberIds
            {
                Elements.Add(new Elems.PedigreeMemberIds.PedigreeMemberIds(child, _typeSpecificPrefix));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Elems.MotherId.Info.Name)) //MotherId
            {
                Elements.Add(new MotherId(child, _typeSpecificPrefix));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Elems.FatherId.Info.Name)) //FatherId
            {
                Elements.Add(new FatherId(child, _typeSpecificPrefix));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Elems.PedigreeMemberStatus.Info.Name)) //PedigreeMemberStatus
            {
                Elements.Add(new Elems.PedigreeMemberStatus(child, _typeSpecificPrefix));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Elems.Gender.Info.Name)) //Gender
            {
                Elements.Add(new Gender(child, _typeSpecificPrefix));
            }
            else
            {
                Elements.Add(new UndefinedElement(child));
            }
        }

        public static Xml_Information Info = new("PedigreeMember", Xml_Namespace.DNADataRecord);
    }
}
