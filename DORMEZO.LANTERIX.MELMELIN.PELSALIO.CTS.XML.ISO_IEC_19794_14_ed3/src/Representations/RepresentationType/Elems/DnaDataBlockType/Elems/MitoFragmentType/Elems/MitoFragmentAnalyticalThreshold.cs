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
    /// Value element for the analytical threshold of a fragment; only the base checks apply, and no
    /// numeric range is checked.
    /// </summary>
    public class MitoFragmentAnalyticalThreshold : ValueElement
    {
        public static Xml_Information Info = new Xml_Information("MitoFragmentAnalyticalThreshold", Xml_Namespace.DNADataRecord_ed3);

        /// <summary>
        /// Container for sub branches of LabThreshold
        /// </summary>
        public MitoFragmentAnalyticalThreshold()
        {
            Results = new List<Result>();
        }

        public MitoFragmentAnalyticalThreshold(XElement root, string typeSpecificPrefix)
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
            // No numeric parsing is done here, so a value that is not a number is not flagged by
            // this element.
            base.Test();
        }
    }
}
