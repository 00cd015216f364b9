/*
 * Builds a MitoPolymorphism node into typed child elements and records which children it must
 * contain. The parameterless constructor sets up an empty Results list and the mandatory set. The
 * node constructor chains to it, stores the node and prefix, then parses. ElementRefiners maps the
 * three known child names to their constructors.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems.MitoPolymorphismType.Elems;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems.MitoPolymorphismType
{
    public sealed class MitoPolymorphism : ContainerElement
    {
        public static Xml_Information Info = new Xml_Information("MitoPolymorphism", Xml_Namespace.DNADataRecord_ed3);

        /// <summary>
        /// Container for sub branches of MitoSequence
        /// </summary>
        public MitoPolymorphism()
        {
            Results = new List<Result>();
            // Site and Base are required, while Offset appears in the refiners but not here, so it
            // may be absent without breaking this list.
            MandatoryElements = new List<Xml_Information>()
            {
                Elems.MitoPolymorphismSite.Info,
                Elems.MitoPolymorphismBase.Info
            };
        }

        public MitoPolymorphism(XElement root, string typeSpecificPrefix)
            : this()
        {
          RootNode = root;
          Namespace = typeSpecificPrefix;
          // Parse runs last, after the chained constructor has created Results and
          // MandatoryElements and after RootNode and Namespace are set.
          Parse();
        }

        /// <summary>
        /// Override for referencing the sub branches of MitoPolymorphism
        /// </summary>
        public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners
        {
            get
            {
                // A fresh dictionary is built on every get, keyed by each child's Info.Name, and
                // each factory passes the child node and prefix straight to the matching
                // constructor.
                return new Dictionary<string, Func<XElement, string, Element>>()
            {
                { 
                    Elems.MitoPolymorphismSite.Info.Name, 
                    (child, prefix) => new Elems.MitoPolymorphismSite(child, prefix)
                },
                { 
                    Elems.MitoPolymorphismOffset.Info.Name, 
                    (child, prefix) => new Elems.MitoPolymorphismOffset(child, prefix)
                },
                { 
                    Elems.MitoPolymorphismBase.Info.Name, 
                    (child, prefix) => new Elems.MitoPolymorphismBase(child, prefix)
                }
            };
            }
        }
    }
}
