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
    public class InstrumentSoftwareVersion : ValueElement
    {
        /// <summary>
        /// Default constructor that prepares an empty result list for the checks added by Test.
        /// </summary>
        public InstrumentSoftwareVersion() : base()
        {
            Results = new List<Result>();

        }

        /// <summary>
        /// Constructor that accepts the root XML node and the prefix of the default namespace.
        /// </summary>
        /// <param name="root"></param>
        /// <param name="typeSpecificPrefix"></param>
        public InstrumentSoftwareVersion(XElement root, string typeSpecificPrefix) : this()
        {
            // The node is kept for the base value test; the version text has no fixed format
            // check.
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }


        /// <summary>
        /// Test function for all mandatory and optional element of the DnaDataRecord:DataRecordType
        /// </summary>
        public override void Test()
        {
            // Only the base value checks run; the version string is not parsed or compared.
            base.Test();


            return;

        }

        /// <summary>
        /// Return info class with the name and the specification's xmlns namespace.
        /// </summary>
        public static Xml_Information Info = new Xml_Information(nameof(InstrumentSoftwareVersion), Xml_Namespace.DNADataRecord_ed3);
    }
}
