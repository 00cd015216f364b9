/*
 * Turns one AlleleCalls XML element into a container of typed child nodes. The XML-taking
 * constructor stores the root and prefix, then parses straight away. Parsing hands each direct
 * child to Refine, which makes a child with the prefixed AlleleCall name an AlleleCall and keeps
 * every other child as an UndefinedElement.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems.AlleleCallType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems
{
    /// <summary>
    /// Represents the LocusInfo type - AlleleCalls
    /// </summary>
    public sealed class AlleleCalls : ContainerElement
    {
        #region Constructors

        /// <summary>
        /// Default constructor for this class.
        /// </summary>
        public AlleleCalls()
        {
            Results = new List<Result>();
            // AlleleCall is the only mandatory child. Refine matches children against the same
            // AlleleCall.Info name, so changing one without the other makes valid children fall
            // through to UndefinedElement.
            MandatoryElements = new List<Xml_Information>
            {
                 AlleleCall.Info // 1
            };
        }

        /// <summary>
        /// Constructor for this class.
        /// </summary>
        /// <param name="root"></param>
        /// <param name="typeSpecificPrefix"></param>
        public AlleleCalls(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            // The prefix has to be stored before Parse runs, because Refine builds every expected
            // name from it. Until this line the readonly field still holds null.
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
        /// Refine is public, so it can also add a single child outside Parse. It only appends to
        /// Elements and never replaces or removes an earlier entry.
        /// </summary>
        public void Refine(XElement child)
        {
            // Children are appended in document order. An AlleleCall child under a different
            // prefix fails this comparison and is kept as an UndefinedElement rather than dropped.
            if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, AlleleCall.Info.Name))
                Elements.Add(new AlleleCall(child, _typeSpecificPrefix));
            else Elements.Add(new UndefinedElement(child));
        }

        #region Info
        /// <summary>
        /// Translations Xml_Information class
        /// </summary>
        public static Xml_Information Info = new Xml_Information(typeof(AlleleCalls).Name, Xml_Namespace.DNADataRecord);
        #endregion Info
    }
}
