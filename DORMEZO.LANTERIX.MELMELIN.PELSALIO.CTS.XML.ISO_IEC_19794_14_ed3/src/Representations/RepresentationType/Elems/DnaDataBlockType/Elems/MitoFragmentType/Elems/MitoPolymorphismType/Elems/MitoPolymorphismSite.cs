using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems.MitoPolymorphismType.Elems
{
    /// <summary>
    /// Position value for a polymorphism; it is mandatory in MitoPolymorphism, and only the base
    /// checks apply.
    /// </summary>
    public class MitoPolymorphismSite : ValueElement
    {
        public static Xml_Information Info = new Xml_Information("MitoPolymorphismSite", Xml_Namespace.DNADataRecord_ed3);

        /// <summary>
        /// Container for sub branches of MitoSequence/MitoPolymorphisms
        /// </summary>
        public MitoPolymorphismSite()
        {
            Results = new List<Result>();
        }

        public MitoPolymorphismSite(XElement root, string typeSpecificPrefix)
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
            // The site is not checked against the start and end positions of the fragment, so
            // positions outside the fragment are not flagged.
            base.Test();
        }
    }
}
