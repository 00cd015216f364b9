/*
 * Parses a list of representation elements. Every child whose name matches the prefixed
 * Representation name becomes a Representation, which receives the same prefix and parses itself
 * at once, and every other child becomes an UndefinedElement. The Representation descriptor is
 * registered in MandatoryElements for the base type's checks.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_4.Elements.RepresentationList
{
    public sealed class RepresentationList : ContainerElement
    {
        #region Private Members

        private readonly string _typeSpecificPrefix;

        #endregion

        #region Public Object Constructors

        public RepresentationList()
        {
            Results = new System.Collections.Generic.List<Library.Classes.Result>();

            // Set in the parameterless constructor so that the node constructor, which chains
            // here, also has it before Parse runs.
            MandatoryElements = new System.Collections.Generic.List<Xml_Information>
            {
                Representation.Representation.Info,
            };
        }

        public RepresentationList(XElement root, string typeSpecificPrefix): this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;

            Parse();
        }

        #endregion

        #region Protected Methods

        protected override void Parse()
        {
            foreach (var child in RootNode.Elements())
            {
                Refine(child);
            }
        }

        #endregion
        #region Public Methods

        public void Refine(XElement child)
        {
            if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Representation.Representation.Info.Name))
            {
                // Passing the prefix down lets each Representation match its own children with the
                // same prefix; its constructor also decodes the image immediately.
                Elements.Add(new Representation.Representation(child, _typeSpecificPrefix));
            }
            else
            {
                Elements.Add(new UndefinedElement(child));
            }
        }
        #endregion
        #region Public Fields

        public static new Xml_Information Info = new Xml_Information("RepresentationList", Xml_Namespace.Common);

        #endregion
    }
}
