/*
 * Builds the PedigreeIds element from its XML node. Each direct child whose qualified name equals
 * the prefix joined to PedigreeId's Info name becomes a PedigreeId, and any other child becomes an
 * UndefinedElement. PedigreeId is listed as the only mandatory child. The node constructor chains
 * to the parameterless one, so Results and that list exist before Parse runs.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Pedigrees.PedigreeType.Elems.PedigreeIds.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Pedigrees.PedigreeType.Elems.PedigreeIds
{
    public sealed class PedigreeIds : ContainerElement
    {
        private readonly string _typeSpecificPrefix;

        public PedigreeIds()
        {
            Results = new();
            MandatoryElements = new() { PedigreeId.Info };
        }

        public PedigreeIds(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            // Stored before Parse, because Refine builds the expected name from it and passes it
            // on to each PedigreeId.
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
            if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, PedigreeId.Info.Name)) //PedigreeId
            {
                Elements.Add(new PedigreeId(child, _typeSpecificPrefix));
            }
            else
            {
                // Unrecognised children are kept as entries, so every child gives one entry in
                // Elements.
                Elements.Add(new UndefinedElement(child));
            }
        }

        public static Xml_Information Info = new("PedigreeIds", Xml_Namespace.DNADataRecord);
    }
}
