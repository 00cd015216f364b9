using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems
{
    /// <summary>
    /// Value element holding the fragment sequence in FASTA form; only the base checks apply, so
    /// the sequence content itself is not checked.
    /// </summary>
    public class MitoFastaSequence : ValueElement
    {
        public static Xml_Information Info = new Xml_Information("MitoFastaSequence", Xml_Namespace.DNADataRecord_ed3);

        /// <summary>
        /// Container for sub branches of MitoFragment/MitoFragmentSequence
        /// </summary>
        public MitoFastaSequence()
        {
            Results = new List<Result>();
        }

        public MitoFastaSequence(XElement root, string typeSpecificPrefix)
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
            // No check on characters or length is added, so any sequence text that passes the base
            // checks is accepted.
            base.Test();
        }
    }
}
