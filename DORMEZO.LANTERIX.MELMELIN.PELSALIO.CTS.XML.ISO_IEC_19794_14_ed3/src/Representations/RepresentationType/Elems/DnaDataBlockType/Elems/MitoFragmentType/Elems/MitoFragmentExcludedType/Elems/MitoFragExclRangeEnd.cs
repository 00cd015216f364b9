/*
 * Represents the MitoFragExclRangeEnd value element, which MitoFragmentExcluded builds for
 * children of that name. The constructor only assigns the node and prefix, and Test defers
 * entirely to the base ValueElement checks.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems.MitoFragmentExcludedType.Elems
{
    public class MitoFragExclRangeEnd : ValueElement
    {
        public static Xml_Information Info = new Xml_Information("MitoFragExclRangeEnd", Xml_Namespace.DNADataRecord_ed3);
        public MitoFragExclRangeEnd()
        {
            Results = [];
        }
        /// <summary>
        /// Chains to the parameterless constructor so that Results is initialised before the node
        /// and prefix are assigned.
        /// </summary>
        public MitoFragExclRangeEnd(
                    XElement root,
                    string typeSpecificPrefix
            ) : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;

        }
        public override void Test()
        {
            base.Test();
        }
    }
}
