/*
 * Builds the list of pedigree members and checks its size. Each direct child matching the prefix
 * joined to PedigreeMember's Info name becomes a PedigreeMember, and any other child becomes an
 * UndefinedElement. Test runs the base checks and then adds one Quality Check Plan R-085 result.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Pedigrees.PedigreeType.Elems.PedigreeMembers.Elems.PedigreeMember;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Pedigrees.PedigreeType.Elems.PedigreeMembers
{
    public sealed class PedigreeMembers : ContainerElement
    {
        private readonly string _typeSpecificPrefix;

        public PedigreeMembers()
        {
            Results = new();
            MandatoryElements = new() { Elems.PedigreeMember.PedigreeMember.Info };
        }

        public PedigreeMembers(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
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
            if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Elems.PedigreeMember.PedigreeMember.Info.Name)) //PedigreeMember
            {
                Elements.Add(new Elems.PedigreeMember.PedigreeMember(child, _typeSpecificPrefix));
            }
            else
            {
                Elements.Add(new UndefinedElement(child));
            }
        }

        public override void Test()
        {
            base.Test();
            // Runs after the base checks, so the R-085 result is the last one added by each call.
            R85_PedigreeMembers_Has_Atleast_2_Members();
        }


        /// <summary>
        /// Counts every entry in Elements, UndefinedElement ones included. One PedigreeMember plus
        /// one unrecognised child gives 2 and an Ok result, while a single member gives 1 and an
        /// Error.
        /// </summary>
        private void R85_PedigreeMembers_Has_Atleast_2_Members()
        {
            if (Elements.Count < 2)
            {
                Results.Add(new(eLevel.L2, "Quality Check Plan R-085 - A pedigree shall have at least two members.", eResult.Error, ""));
                // Returning here keeps the output to exactly one result per call, either Error or
                // Ok.
                return;
            }
            Results.Add(new(eLevel.L2, "Quality Check Plan R-085 - A pedigree shall have at least two members.", eResult.Ok, ""));
        }

        public static Xml_Information Info = new("PedigreeMembers", Xml_Namespace.DNADataRecord);
    }
}
