using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems
{
    /// <summary>
    /// Class hat defines the data block type information for the DnaDataBlock
    /// </summary>
    public sealed class DateAndTimeOfAnalysis : DateAndTimeOfAnalysisType
    {
        /// <summary>
        /// Constructor that accepts the root XML node and the prefix of the default namespace.
        /// </summary>
        /// <param name="root"></param>
        /// <param name="typeSpecificPrefix"></param>
        public DateAndTimeOfAnalysis(XElement root, string typeSpecificPrefix) : base(root, typeSpecificPrefix)
        {

        }

        /// <summary>
        /// Return info class with the name and the specification's xmlns namespace.
        /// </summary>
        public static new Xml_Information Info = new Xml_Information(nameof(DateAndTimeOfAnalysis), Xml_Namespace.DNADataRecord_ed3);

    }
}
