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
    public class MitoFragmentReference : ValueElement
    {
        /// <summary>
        /// Default constructor that prepares an empty result list before the XML node is attached.
        /// </summary>
        public MitoFragmentReference() : base()
        {
            Results = new List<Result>();

        }

        /// <summary>
        /// Constructor that accepts the root XML node and the prefix of the default namespace.
        /// </summary>
        /// <param name="root"></param>
        /// <param name="typeSpecificPrefix"></param>
        public MitoFragmentReference(XElement root, string typeSpecificPrefix) : this()
        {
            // RootNode must be set before Test, because ValueTest reads its text directly.
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }

        /// <summary>
        /// Test function for all mandatory and optional element of the DnaDataRecord:DataRecordType
        /// </summary>
        public override void Test()
        {
            base.Test();
            // The membership result is appended after the base results for this element.
            Results.Add(ValueTest());

            return;

        }

        /// <summary>
        /// xml:Name Test 1
        /// </summary>
        /// <returns></returns>
        private Result ValueTest()
        {
            // Only these two reference names are accepted, with case as written.
            var members = new string[] { "CRS", "rCRS" };
            return AssertTest.MemberOf(eLevel.L1, "Test Number - Is Value Present EQ Allowed Value?", RootNode.Value, members);
        }

        /// <summary>
        /// Return info class with the name and the specification's xmlns namespace.
        /// </summary>
        public static Xml_Information Info = new Xml_Information(nameof(MitoFragmentReference), Xml_Namespace.DNADataRecord_ed3);
    }
}
