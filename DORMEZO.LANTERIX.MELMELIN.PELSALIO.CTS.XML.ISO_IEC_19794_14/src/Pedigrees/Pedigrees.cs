/*
 * Wraps the element that holds a set of pedigrees. The XElement constructor stores the node and
 * prefix. It then turns each direct child into a Pedigree when its prefixed name matches, and into
 * UndefinedElement otherwise. Pedigree is listed as mandatory, and Test adds nothing beyond the
 * base checks.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Pedigrees;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

// ReSharper disable UseObjectOrCollectionInitializer
// ReSharper disable UnusedMember.Local
// ReSharper disable UnusedVariable

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Pedigrees
{
    public sealed class Pedigrees : ContainerElement
    {
        private readonly string _typeSpecificPrefix;

        public Pedigrees()
        {
            Results = new List<Result>();

            MandatoryElements = new List<Xml_Information>()
            {
                PedigreeType.Pedigree.Info
            };
        }

        public Pedigrees(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;

            // Parse comes after both fields are assigned, because Refine reads them.
            Parse();
        }

        protected override void Parse()
        {
            foreach (XElement child in RootNode.Elements())
            {
                Refine(child);
            }
        }

        public void Refine(XElement child)
        {
            // Only one child name is recognised. Any sibling with another name or prefix is still
            // kept, as UndefinedElement.
            if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, PedigreeType.Pedigree.Info.Name))
            {
                Elements.Add(new PedigreeType.Pedigree(child, _typeSpecificPrefix));
            }
            else
            {
                Elements.Add(new UndefinedElement(child));
            }
        }

        /// <summary>
        /// No pedigree-level rule is added here; R-024 runs inside each Pedigree's own Test.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        #region Class Info Vars

        public static Xml_Information Info = new Xml_Information("Pedigrees", Xml_Namespace.DNADataRecord);
        #endregion
    }
}
