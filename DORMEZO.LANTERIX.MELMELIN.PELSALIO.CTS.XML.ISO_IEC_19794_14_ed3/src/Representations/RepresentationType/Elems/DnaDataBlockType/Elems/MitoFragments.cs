using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems
{
    /// <summary>
    /// Class that defines the data block type information for the DnaDataRecord:DnaDataRecordType.
    /// </summary>
    public sealed class MitoFragments : ContainerElement
    {
        /// <summary>
        /// Sets up results and the mandatory child list; the XML constructor chains here before
        /// parsing.
        /// </summary>
        public MitoFragments() : base()
        {
            Results = new List<Result>();

            // At least one MitoFragment child is required inside this container.
            MandatoryElements = new List<Xml_Information>(1)
            {
                MitoFragment.Info,

            };

            

        }

        /// <summary>
        /// Constructor that accepts the root XML node and the prefix of the default namespace.
        /// </summary>
        /// <param name="root"></param>
        /// <param name="typeSpecificPrefix"></param>
        public MitoFragments(XElement root, string typeSpecificPrefix) : this()
        {
            // RootNode and Namespace must be set before Parse, which reads them to build the
            // children.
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
            {MitoFragment.Info.Name, (child,prefix) => new MitoFragment(child,prefix)},

        };


        /// <summary>
        /// Return info class with the name and the specification's xmlns namespace.
        /// </summary>
        public static Xml_Information Info = new Xml_Information(nameof(MitoFragments), Xml_Namespace.DNADataRecord_ed3);
    }
}
