using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.PartyType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems
{
    /// <summary>
    /// Class hat defines the data block type information for the DnaDataBlock
    /// </summary>
    public sealed class DnaAnalysisParty : PartyType
    {
        /// <summary>
        /// Constructor that accepts the root XML node.
        /// </summary>
        /// <param name="root"></param>
        public DnaAnalysisParty(XElement root) : base(root)
        {

        }

        /// <summary>
        /// Return info class with the name and the specification's xmlns namespace.
        /// </summary>
        public static new Xml_Information Info = new Xml_Information(nameof(DnaAnalysisParty), Xml_Namespace.DNADataRecord_ed3);
    }
}
