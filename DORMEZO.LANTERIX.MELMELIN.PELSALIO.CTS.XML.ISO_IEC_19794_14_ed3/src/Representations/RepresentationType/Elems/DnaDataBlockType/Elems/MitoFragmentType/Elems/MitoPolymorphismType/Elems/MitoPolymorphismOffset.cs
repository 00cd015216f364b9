using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems.MitoPolymorphismType.Elems
{
    /// <summary>
    /// Optional offset value within a polymorphism; only the base checks apply, and no numeric
    /// range is checked.
    /// </summary>
    public class MitoPolymorphismOffset : ValueElement
    {
        public static Xml_Information Info = new Xml_Information("MitoPolymorphismOffset", Xml_Namespace.DNADataRecord_ed3);

        /// <summary>
        /// Container for sub branches of MitoSequence/MitoPolymorphisms
        /// </summary>
        public MitoPolymorphismOffset()
        {
            Results = new List<Result>();
        }

        public MitoPolymorphismOffset(XElement root, string typeSpecificPrefix)
            : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }
        
        /// <summary>
        /// Overrides ValueElement Test to perform some Library Tests to see if all the tag data is there.
        /// </summary>
        public override void Test()
        {
            // The offset value is neither parsed nor compared with the site here, so any text that
            // passes the base checks is accepted.
            base.Test();
        }
    }
}
