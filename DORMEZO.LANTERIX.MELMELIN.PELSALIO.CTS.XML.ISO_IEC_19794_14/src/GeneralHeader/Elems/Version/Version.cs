using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.GeneralHeader.Elems.Version.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.GeneralHeader.Elems.Version
{
    /// <summary>
    /// Version of the container structure standard.
    /// </summary>
    public sealed class Version : ContainerElement
    {
        /// <summary>
        /// The XML information for the element used when writing out to XML.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("Version", Xml_Namespace.DNADataRecord);

        /// <inheritdoc />
        public Version()
        {
            Results = new List<Library.Classes.Result>();
            // Major and Minor are both listed as required, so the base test can report when either
            // child is absent.
            MandatoryElements = new List<Xml_Information>
            { Major.Info, Minor.Info };
        }

        /// <inheritdoc />
        public Version(XElement root) : this()
        {
            RootNode = root;
            // Parsing in the constructor means the child list is complete before any test runs.
            Parse();
        }

        /// <inheritdoc />
        protected override void Parse()
        {
            // A child that matches neither name still adds an entry, so the count of elements
            // equals the count of child nodes, and unknown children are kept as undefined elements.
            foreach (var childNode in RootNode.Elements())
                if (childNode.FullyQualifiedName() == Major.Info.FullyQualifiedElementName)
                    Elements.Add(new Major(childNode));
                else if (childNode.FullyQualifiedName() == Minor.Info.FullyQualifiedElementName)
                    Elements.Add(new Minor(childNode));
                else Elements.Add(new UndefinedElement(childNode));
        }
    }
}
