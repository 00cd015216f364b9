using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems
{
    /// <summary>
    /// Mandatory child of MitoFragment that holds where the fragment starts; only the base checks
    /// apply to it.
    /// </summary>
    public class MitoFragmentStartPosition : ValueElement
    {
        public static Xml_Information Info = new Xml_Information("MitoFragmentStartPosition", Xml_Namespace.DNADataRecord_ed3);

        /// <summary>
        /// Container for sub branches of MitoSequence
        /// </summary>
        public MitoFragmentStartPosition()
        {
            Results = new List<Result>();
        }

        public MitoFragmentStartPosition(XElement root, string typeSpecificPrefix)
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
            // No range or ordering check is added, so the start is not compared with the end
            // position.
            base.Test();
        }
    }
}
