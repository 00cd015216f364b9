using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems
{
    /// <summary>
    /// Length of fragment reported as integer value (in Human Nuclear DNA the region definition is RSRS).
    /// </summary>
    public class MitoFragmentLength : ValueElement
    {
        /// <summary>
        /// Length of the fragment; it is not checked here against the end position minus the start
        /// position.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("MitoFragmentLength", Xml_Namespace.DNADataRecord_ed3);

        /// <summary>
        /// Container for sub branches of MitoFragment
        /// </summary>
        public MitoFragmentLength()
        {
            Results = new List<Result>();
        }

        public MitoFragmentLength(XElement root, string typeSpecificPrefix)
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
            // Only the base checks apply, so a negative or non-numeric length is not flagged here.
            base.Test();
        }
    }
}
