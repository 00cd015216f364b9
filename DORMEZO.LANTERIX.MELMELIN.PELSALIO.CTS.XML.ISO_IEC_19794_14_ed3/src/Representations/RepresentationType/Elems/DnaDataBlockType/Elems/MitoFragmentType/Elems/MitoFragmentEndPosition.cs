using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems
{
    /// <summary>
    /// End position of the sequence fragment relative to the region definition (in Human Nuclear DNA the region definition is RSRS).
    /// </summary>
    public class MitoFragmentEndPosition : ValueElement
    {
        /// <summary>
        /// Mandatory for every MitoFragment; its value is not compared with the start position or
        /// the length here.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("MitoFragmentEndPosition", Xml_Namespace.DNADataRecord_ed3);

        /// <summary>
        /// Container for sub branches of MitoFragment
        /// </summary>
        public MitoFragmentEndPosition()
        {
            Results = new List<Result>();
        }

        public MitoFragmentEndPosition(XElement root, string typeSpecificPrefix)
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
            // Only the base checks apply, so an end position before the start position is not
            // detected here.
            base.Test();
        }
    }
}
