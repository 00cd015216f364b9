/*
 * Models the mitochondrial fragment container and sorts its children into typed elements at
 * construction time. The default constructor declares the start and end positions as mandatory.
 * Length, FASTA sequence and polymorphism can still be recognised but are not in the mandatory
 * list. The root constructor stores the node and the prefix, then runs Parse, which sends each
 * child to Refine. Refine tries the five known names in a fixed order and builds the first class
 * that matches. Anything else becomes an UndefinedElement, so every child ends up in Elements in
 * document order.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems.MitoPolymorphismType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using M = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType
{
    public sealed class MitoFragment : ContainerElement
    {
        private readonly string _typeSpecificPrefix;

        #region Test Declarations

        public MitoFragment() : base()
        {
            Results = new List<M>();
            // Only two of the five recognised children are listed. A fragment with just a start
            // and an end position meets this list.
            MandatoryElements = new List<Xml_Information>
                                {
                                    MitoFragmentStartPosition.Info,
                                    MitoFragmentEndPosition.Info
                                };
        }

        public MitoFragment(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
            // Runs after the prefix is set. It can build MitoPolymorphism children, which receive
            // the same prefix for their own name matching.
            Parse();
        }

        protected override void Parse()
        {
            // Children are handled one at a time in document order. Repeated names each add a
            // separate object.
            foreach (XElement c in RootNode.Elements())
            {
                Refine(c);
            }
        }

        
        public void Refine(XElement child)
        {
            // Each branch combines the prefix with a different Info name and compares the result
            // with the child's fully qualified name. For example, a MitoFastaSequence child fails
            // the first three comparisons and matches the fourth; a child with an unknown name
            // passes through all five and becomes an UndefinedElement.
            if (XNode_Ext.FullyQualifiedName(child) == CombinePrefixAndName(_typeSpecificPrefix, MitoFragmentStartPosition.Info.Name))
                Elements.Add(new MitoFragmentStartPosition(child, _typeSpecificPrefix));
            else if (XNode_Ext.FullyQualifiedName(child) == CombinePrefixAndName(_typeSpecificPrefix, MitoFragmentEndPosition.Info.Name))
                Elements.Add(new MitoFragmentEndPosition(child, _typeSpecificPrefix));
            else if (XNode_Ext.FullyQualifiedName(child) == CombinePrefixAndName(_typeSpecificPrefix, MitoFragmentLength.Info.Name))
                Elements.Add(new MitoFragmentLength(child, _typeSpecificPrefix));
            else if (XNode_Ext.FullyQualifiedName(child) == CombinePrefixAndName(_typeSpecificPrefix, MitoFastaSequence.Info.Name))
                Elements.Add(new MitoFastaSequence(child, _typeSpecificPrefix));
            else if (XNode_Ext.FullyQualifiedName(child) == CombinePrefixAndName(_typeSpecificPrefix, MitoPolymorphism.Info.Name))
                Elements.Add(new MitoPolymorphism(child, _typeSpecificPrefix));
            else
                Elements.Add(new UndefinedElement(child));
        }
        #endregion

        #region Info
        /// <summary>
        /// Parents match children against this name when building a MitoFragment.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("MitoFragment", Xml_Namespace.DNADataRecord);
        #endregion
    }
}
