/*
 * Models the AlleleCalls container in the DNA data record namespace, whose only mandatory child is
 * AlleleCall. The XElement constructor assigns the node and prefix and then calls Parse.
 * ElementRefiners maps the AlleleCall name to a constructor that builds the typed child with the
 * same prefix.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems.AlleleCallType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems
{
    public sealed class AlleleCalls : ContainerElement
    {
        public static Xml_Information Info = new Xml_Information("AlleleCalls", Xml_Namespace.DNADataRecord_ed3);

        public AlleleCalls()
        {
            // Direct child elements are Element, ContainerElement, ValueElement, SizeValueElement,
            // IdentifiedValueElement, ChecksumIdentifiedValueElement, HashIdentifiedValueElement,
            // NullableValueElement, NullableSizeValueElement, AlternativeElement, and UnionElement.

            Results = [];
            // AlleleCall is the sole mandatory child, identified by its Info entry.
            MandatoryElements =
            [
                AlleleCallType.AlleleCall.Info
            ];
        }
        public AlleleCalls(
                    XElement root,
                    string typeSpecificPrefix
            ) : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
            Parse();
        }
        /// <summary>
        /// A new dictionary is built on each access. A child whose name is not a key here gets no
        /// typed AlleleCall wrapper from this map.
        /// </summary>
        public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners => new()
        {
            { AlleleCallType.AlleleCall.Info.Name, (XElement child, string prefix) => new AlleleCallType.AlleleCall(child, prefix)},   // 2.2.3 (Any AlleleCalls element)
        };
    }
}
