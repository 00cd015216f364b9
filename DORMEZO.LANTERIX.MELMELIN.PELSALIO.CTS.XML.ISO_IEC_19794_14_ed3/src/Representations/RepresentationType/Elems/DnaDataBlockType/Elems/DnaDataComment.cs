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
    public class DnaDataComment : ValueElement
    {
        /// <summary>
        /// Default constructor that prepares an empty result list before the XML node is attached.
        /// </summary>
        public DnaDataComment() : base()
        {
            Results = new List<Result>();

        }

        /// <summary>
        /// Constructor that accepts the root XML node and the prefix of the default namespace.
        /// </summary>
        /// <param name="root"></param>
        /// <param name="typeSpecificPrefix"></param>
        public DnaDataComment(XElement root, string typeSpecificPrefix) : this()
        {
            // The comment element is stored but not parsed further, since it holds only a text
            // value.
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }


        /// <summary>
        /// Test function for all mandatory and optional element of the DnaDataRecord:DataRecordType
        /// </summary>
        public override void Test()
        {
            // Only the shared value checks run; comment text has no fixed vocabulary to test
            // against.
            base.Test();
            return;

        }

        /// <summary>
        /// Return info class with the name and the specification's xmlns namespace.
        /// </summary>
        public static Xml_Information Info = new Xml_Information(nameof(DnaDataComment), Xml_Namespace.DNADataRecord_ed3);
    }
}
