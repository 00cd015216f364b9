using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems.MitoPolymorphismType.Elems
{
    /// <summary>
    /// Value element for the base at a polymorphism site; it is mandatory in MitoPolymorphism, and
    /// only the base checks apply.
    /// </summary>
    public class MitoPolymorphismBase : ValueElement
    {
        public static Xml_Information Info = new Xml_Information("MitoPolymorphismBase", Xml_Namespace.DNADataRecord_ed3);

        /// <summary>
        /// Container for sub branches of MitoSequence/MitoPolymorphisms
        /// </summary>
        public MitoPolymorphismBase()
        {
            Results = new List<Result>();
        }

        public MitoPolymorphismBase(XElement root, string typeSpecificPrefix)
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
            // The value is not checked against any set of base letters, so any text that passes
            // the base checks is accepted.
            base.Test();
        }
    }
}
