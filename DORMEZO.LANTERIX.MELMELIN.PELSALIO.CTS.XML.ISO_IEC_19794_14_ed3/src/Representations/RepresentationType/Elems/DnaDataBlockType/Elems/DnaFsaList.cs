using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.DnaFsaType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems
{
    /// <summary>
    /// Class that defines the data block type information for the DnaDataRecord:DnaDataRecordType.
    /// </summary>
    public sealed class DnaFsaList : ContainerElement
    {
        /// <summary>
        /// Sets up results and the mandatory child list; the XML constructor chains here before
        /// parsing.
        /// </summary>
        public DnaFsaList() : base()
        {
            Results = new List<Result>();

            // At least one DnaFsa child is required, so an empty list element is reported as
            // missing a mandatory child.
            MandatoryElements = new List<Xml_Information>(1)
            {
                DnaFsa.Info,

            };

            

        }

        /// <summary>
        /// Constructor that accepts the root XML node and the prefix of the default namespace.
        /// </summary>
        /// <param name="root"></param>
        /// <param name="typeSpecificPrefix"></param>
        public DnaFsaList(XElement root, string typeSpecificPrefix) : this()
        {
            // RootNode and Namespace must both be set before Parse, which reads them to build the
            // child elements.
            RootNode = root;
            Namespace = typeSpecificPrefix;
            //Parse the RootNode to build the elements.
            Parse();
        }

        /// <summary>
        /// Element refiners for the dictionary.
        /// </summary>
        public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners => new()
        {
            {DnaFsa.Info.Name, (child,prefix) => new DnaFsa(child,prefix)},

        };


        /// <summary>
        /// Return info class with the name and the specification's xmlns namespace.
        /// </summary>
        public static Xml_Information Info = new Xml_Information(nameof(DnaFsaList), Xml_Namespace.DNADataRecord_ed3);
    }
}
