/*
 * Represents the MitoFragmentExcluded container, which has no mandatory children and recognises
 * MitoFragExclRangeStart and MitoFragExclRangeEnd children. The XElement constructor assigns the
 * node and prefix and then calls Parse. ElementRefiners maps each of the two child names to the
 * constructor of its typed value element.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems.MitoFragmentExcludedType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems.MitoFragmentExcludedType
{
    public sealed class MitoFragmentExcluded : ContainerElement
    {
        public static Xml_Information Info = new Xml_Information("MitoFragmentExcluded", Xml_Namespace.DNADataRecord_ed3);
        public MitoFragmentExcluded()
        {
            // Direct child elements are Element, ContainerElement, ValueElement, SizeValueElement,
            // IdentifiedValueElement, ChecksumIdentifiedValueElement, HashIdentifiedValueElement,
            // NullableValueElement, NullableSizeValueElement, AlternativeElement, and UnionElement.

            Results = [];
            // The list is empty, so no child of this container is required, and neither range
            // element is mandatory.
            MandatoryElements =
            [
            ];
        }
        public MitoFragmentExcluded(
                    XElement root,
                    string typeSpecificPrefix
            ) : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
            Parse();
        }
        /// <summary>
        /// A fresh dictionary is built on each access, and both entries pass the prefix unchanged
        /// to the child constructor.
        /// </summary>
        public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners => new()
        {
            { MitoFragExclRangeStart.Info.Name, (XElement child, string prefix) => new MitoFragExclRangeStart(child, prefix)},   // 2.2.3 (Any MitoFragmentExcluded element)
            { MitoFragExclRangeEnd.Info.Name, (XElement child, string prefix) => new MitoFragExclRangeEnd(child, prefix) },     // 2.2.3 (Any MitoFragmentExcluded element)
        };
    }
}
