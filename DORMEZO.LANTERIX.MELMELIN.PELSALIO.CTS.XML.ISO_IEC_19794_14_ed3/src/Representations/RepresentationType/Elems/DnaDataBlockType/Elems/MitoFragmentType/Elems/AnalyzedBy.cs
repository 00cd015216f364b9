/*
 * Binds the AnalyzedBy child of a MitoFragment, in the ed3 DNA record namespace, to the common
 * AnalyzedByType, which receives the node and prefix unchanged.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems
{
    public class AnalyzedBy : Common.AnalyzedByType
    {
        /// <summary>
        /// The new modifier hides the base type's Info, so lookups made through this class get this
        /// element name.
        /// </summary>
        public new static Xml_Information Info = new Xml_Information("AnalyzedBy", Xml_Namespace.DNADataRecord_ed3);

        /// <summary>
        /// Container for sub branches of MitoFragment
        /// </summary>
        public AnalyzedBy(XElement root, string typeSpecificPrefix)
            : base(root, typeSpecificPrefix)
        {
        }
    }
}
