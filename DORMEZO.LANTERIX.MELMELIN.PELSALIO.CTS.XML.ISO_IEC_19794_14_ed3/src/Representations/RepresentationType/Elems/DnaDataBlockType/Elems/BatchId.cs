using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems
{
    /// <summary>
    /// Class that defines the data block type information for the DnaDataRecord:DnaDataRecordType.
    /// </summary>
    public class BatchId : ValueElement
    {
        /// <summary>
        /// Default constructor used by the refiners' chained constructor; it sets up an empty
        /// result list so Test can append to it.
        /// </summary>
        public BatchId() : base()
        {
            // Results starts empty here so every check added later belongs to this element
            // instance alone.
            Results = new List<Result>();

        }

        /// <summary>
        /// Constructor that accepts the root XML node and the prefix of the default namespace.
        /// </summary>
        /// <param name="root"></param>
        /// <param name="typeSpecificPrefix"></param>
        public BatchId(XElement root, string typeSpecificPrefix) : this()
        {
            // RootNode holds the XML element whose text value the base test reads; it must be set
            // before Test runs.
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }

        /// <summary>
        /// Test function for all mandatory and optional element of the DnaDataRecord:DataRecordType
        /// </summary>
        public override void Test()
        {
            // Only the base value checks apply; the batch identifier is free text with no
            // allowed-value list.
            base.Test();
            return;

        }

        /// <summary>
        /// Return info class with the name and the specification's xmlns namespace.
        /// </summary>
        public static Xml_Information Info = new Xml_Information(nameof(BatchId), Xml_Namespace.DNADataRecord_ed3);
    }
}
