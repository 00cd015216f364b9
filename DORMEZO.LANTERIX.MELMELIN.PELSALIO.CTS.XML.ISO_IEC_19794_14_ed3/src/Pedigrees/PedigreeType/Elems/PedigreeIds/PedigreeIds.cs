/*
 * Container for a pedigree's identifiers, with PedigreeId as its only known and mandatory child.
 * The parameterless constructor sets up Results and the mandatory list. The XElement constructor
 * chains to it, assigns RootNode and Namespace, and then calls Parse. ElementRefiners maps the
 * PedigreeId name to a factory that builds a PedigreeId from the child element and forwards the
 * container's prefix.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees.PedigreeType.Elems.PedigreeIds.Elems;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees.PedigreeType.Elems.PedigreeIds
{
    public sealed class PedigreeIds : ContainerElement
    {
        public PedigreeIds()
        {
            Results = new List<Result>();
            MandatoryElements = new List<Xml_Information> { PedigreeId.Info };
        }

        public PedigreeIds(XElement root, string typeSpecificPrefix)
        : this() //constructor chaining
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
            // Parse is called only after RootNode and Namespace are assigned.
            Parse();
        }

        public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners
        {
            get
            {
                return new Dictionary<string, Func<XElement, string, Element>>
                {                   
                    {PedigreeId.Info.Name, (child, prefix) => { return new PedigreeId(child, prefix); }}
                };
            }
        }

        public static Xml_Information Info = new Xml_Information("PedigreeIds", Xml_Namespace.DNADataRecord_ed3);
    }
}
