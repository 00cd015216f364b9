/*
 * Builds a MitoFragment node into typed child elements and fixes which of them are required.
 * Building from a node first runs the parameterless constructor, which creates an empty Results
 * list and the mandatory set of start and end positions. It then stores the node and prefix and
 * calls Parse. ElementRefiners maps each of the ten recognised child names, from analysis date to
 * nested polymorphism, to a factory for its class. Each factory hands the same node-and-prefix
 * pair down unchanged.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType
{
    public sealed class MitoFragment : ContainerElement
    {
        public static Xml_Information Info = new Xml_Information("MitoFragment", Xml_Namespace.DNADataRecord_ed3);

        /// <summary>
        /// Container for sub branches of MitoFragment
        /// </summary>
        public MitoFragment()
        {
            Results = new List<Result>();
            // Only StartPosition and EndPosition are listed as required; Length, FastaSequence,
            // Technology and the other refiner entries are not in this list.
            MandatoryElements = new List<Xml_Information>()
            {
                MitoFragmentStartPosition.Info,
                MitoFragmentEndPosition.Info
            };
        }

        /// <summary>
        /// Chaining to this() makes sure Results and MandatoryElements exist before Parse runs on
        /// the stored node.
        /// </summary>
        public MitoFragment(XElement root, string typeSpecificPrefix)
            : this()
        {
          RootNode = root;
          Namespace = typeSpecificPrefix;
          Parse();
        }

        /// <summary>
        /// Override for referencing the sub branches of MitoFragment
        /// </summary>
        public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners
        {
            get
            {
                // A new dictionary is returned on each access. The MitoPolymorphism entry is
                // written with a global:: qualified name, which resolves from the root namespace
                // rather than from the nested Elems namespaces in scope. Its constructor parses
                // its own Site, Offset and Base children in turn, so building a fragment also
                // builds its polymorphisms.
                return new Dictionary<string, Func<XElement, string, Element>>()
            {
                { 
                    DateAndTimeOfAnalysis.Info.Name, 
                    (child, prefix) => new DateAndTimeOfAnalysis(child, prefix)
                },
                { 
                    MitoFragmentTechnology.Info.Name, 
                    (child, prefix) => new MitoFragmentTechnology(child, prefix)
                },
                { 
                    MitoFragmentAnalyticalThreshold.Info.Name, 
                    (child, prefix) => new MitoFragmentAnalyticalThreshold(child, prefix)
                },
                { 
                    Elems.MitoFragmentExcludedType.MitoFragmentExcluded.Info.Name, 
                    (child, prefix) => new Elems.MitoFragmentExcludedType.MitoFragmentExcluded(child, prefix)
                },
                { 
                    AnalyzedBy.Info.Name, 
                    (child, prefix) => new AnalyzedBy(child, prefix)
                },
                { 
                    MitoFragmentStartPosition.Info.Name, 
                    (child, prefix) => new MitoFragmentStartPosition(child, prefix)
                },
                { 
                    MitoFragmentEndPosition.Info.Name, 
                    (child, prefix) => new MitoFragmentEndPosition(child, prefix)
                },
                { 
                    MitoFragmentLength.Info.Name, 
                    (child, prefix) => new MitoFragmentLength(child, prefix)
                },
                { 
                    MitoFastaSequence.Info.Name, 
                    (child, prefix) => new MitoFastaSequence(child, prefix)
                },
                { 
                    global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems.MitoPolymorphismType.MitoPolymorphism.Info.Name, 
                    (child, prefix) => new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems.MitoPolymorphismType.MitoPolymorphism(child, prefix)
                }  
            };
            }
        }
    }
}
