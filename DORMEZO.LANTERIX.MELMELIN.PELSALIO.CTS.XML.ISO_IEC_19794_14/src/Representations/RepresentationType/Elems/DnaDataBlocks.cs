/*
 * Builds and checks the container of DNA data blocks. Construction stores the XML node and
 * namespace prefix, then parses at once. Each direct child is classified by its prefixed name and
 * wrapped either as a DnaDataBlock, which receives the same prefix, or as an UndefinedElement. The
 * container declares DnaDataBlock as its one mandatory child, and Test only defers to the
 * inherited checks.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems
{
    public sealed class DnaDataBlocks : ContainerElement
    {
        #region Properties
        public static Xml_Information Info = new Xml_Information(@"DnaDataBlocks",
                                                                                  Xml_Namespace.DNADataRecord);

        private readonly string _typeSpecificPrefix;
        #endregion


        #region Constructors 
        public DnaDataBlocks()
        {
            Results = new List<Result>();

            MandatoryElements = new List<Xml_Information>
            {
                DnaDataBlock.Info
            };
        }

        public DnaDataBlocks(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode          = root;
            _typeSpecificPrefix = typeSpecificPrefix;

            // Parse must follow the two assignments because Refine reads both RootNode and the
            // prefix.
            Parse();
        }
        #endregion


        #region Methods
        protected override void Parse()
        {
            foreach (XElement c in RootNode.Elements()) Refine(c);
        }

        public override void Test()
        {
            base.Test();
        }

        public void Refine(XElement child)
        {
            // Each direct child is added exactly once, in document order, so repeated DnaDataBlock
            // children each get their own wrapper and unknown ones are kept rather than dropped.
            if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, DnaDataBlock.Info.Name))
                Elements.Add(new DnaDataBlock(child, _typeSpecificPrefix));
            else
                Elements.Add(new UndefinedElement(child));
        }
        #endregion
    }
}
