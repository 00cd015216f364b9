using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.EpgType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems
{
    /// <summary>
    /// Class that defines the data block type information for the DnaDataRecord:DnaDataRecordType.
    /// </summary>
    public sealed class Electropherogram : ContainerElement
    {
        /// <summary>
        /// Sets up results and the two mandatory children; the XML constructor chains here before
        /// parsing.
        /// </summary>
        public Electropherogram() : base()
        {
            Results = new List<Result>();

            // StorageFormat and BinaryObject are required, while ImageId is accepted by the
            // refiners but optional.
            MandatoryElements = new List<Xml_Information>(2)
            {
                StorageFormat.Info, //dat:StorageFormat
                BinaryObject.Info, //dat:BinaryBase64Object

            };

            

        }

        /// <summary>
        /// Constructor that accepts the root XML node and the prefix of the default namespace.
        /// </summary>
        /// <param name="root"></param>
        /// <param name="typeSpecificPrefix"></param>
        public Electropherogram(XElement root, string typeSpecificPrefix) : this()
        {
            // RootNode and Namespace must be set before Parse builds the child elements from them.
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
            {ImageId.Info.Name, (child,prefix) => new ImageId(child,prefix)},
            {StorageFormat.Info.Name, (child,prefix) => new StorageFormat(child,prefix)},
            {BinaryObject.Info.Name, (child,prefix) => new BinaryObject(child,prefix)},

        };


        /// <summary>
        /// Return info class with the name and the specification's xmlns namespace.
        /// </summary>
        public static Xml_Information Info = new Xml_Information(nameof(Electropherogram), Xml_Namespace.DNADataRecord_ed3);
    }
}
