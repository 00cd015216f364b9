/*
 * Binds the DateAndTimeOfAnalysis child of a MitoFragment to the common DateAndTimeOfAnalysisType,
 * which receives the node and prefix unchanged.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems
{
    public sealed class DateAndTimeOfAnalysis : Common.DateAndTimeOfAnalysisType
    {
        /// <summary>
        /// Hides the base type's Info, so only code that reaches Info through this sealed class
        /// sees this name.
        /// </summary>
        public new static Xml_Information Info = new Xml_Information("DateAndTimeOfAnalysis", Xml_Namespace.DNADataRecord_ed3);

        /// <summary>
        /// Container for sub branches of MitoFragment
        /// </summary>
        public DateAndTimeOfAnalysis(XElement root, string typeSpecificPrefix)
            : base(root, typeSpecificPrefix)
        {
        }
    }
}
