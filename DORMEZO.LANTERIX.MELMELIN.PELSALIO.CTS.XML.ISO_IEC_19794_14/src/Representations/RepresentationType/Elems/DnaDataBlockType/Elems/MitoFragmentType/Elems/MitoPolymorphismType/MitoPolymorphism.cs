/*
 * Builds one MitoPolymorphism element from XML. The XML constructor stores the root and prefix and
 * parses at once. Each direct child is matched by its prefixed qualified name and becomes a
 * MitoPolymorphismSite, MitoPolymorphismOffset or MitoPolymorphismBase value node. Any other child
 * becomes an UndefinedElement. These value nodes are built without parsing any children of their
 * own.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems.MitoPolymorphismType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems.MitoPolymorphismType
{
    /// <summary>
    /// Represents the MitoPolymorphismType type - MitoPolymorphismTypeType
    /// </summary>
    public sealed class MitoPolymorphism : ContainerElement
    {
        #region Constructors

        /// <summary>
        /// Default constructor for this class.
        /// </summary>
        public MitoPolymorphism()
        {
            Results = new List<Result>();
            // Site and Base are mandatory, but Offset is not in this list. Offset is still
            // recognised by Refine, so a child element without it is accepted here.
            MandatoryElements = new List<Xml_Information>
            {
                 MitoPolymorphismSite.Info // 1
                ,MitoPolymorphismBase.Info  // 2
            };
        }

        /// <summary>
        /// Constructor for this class.
        /// </summary>
        /// <param name="root"></param>
        /// <param name="typeSpecificPrefix"></param>
        public MitoPolymorphism(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            // The prefix must be set before Parse, because Refine builds every expected name from
            // it.
            _typeSpecificPrefix = typeSpecificPrefix;
            Parse();
        }
        private readonly string _typeSpecificPrefix;
        #endregion Constructors
        /// <summary>
        /// This method will parse through to the child elements of this container element.
        /// </summary>
        protected override void Parse()
        {
            foreach (XElement child in RootNode.Elements())
                Refine(child);
        }
        /// <summary>
        /// Each call appends exactly one node, so repeated Site or Base children all end up in
        /// Elements in document order, with none merged or skipped.
        /// </summary>
        public void Refine(XElement child)
        {
            // The comparison uses the combined prefix and name. A Site, Offset or Base child
            // carrying another prefix does not match and is kept as an UndefinedElement.
            if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Elems.MitoPolymorphismSite.Info.Name))
                Elements.Add(new Elems.MitoPolymorphismSite(child, _typeSpecificPrefix));
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Elems.MitoPolymorphismOffset.Info.Name))
                Elements.Add(new Elems.MitoPolymorphismOffset(child, _typeSpecificPrefix));
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Elems.MitoPolymorphismBase.Info.Name))
                Elements.Add(new Elems.MitoPolymorphismBase(child, _typeSpecificPrefix));
            else Elements.Add(new UndefinedElement(child));
        }

        #region Info
        /// <summary>
        /// Translations Xml_Information class
        /// </summary>
        public static Xml_Information Info = new Xml_Information(typeof(MitoPolymorphism).Name, Xml_Namespace.DNADataRecord);
        #endregion Info
    }
}
