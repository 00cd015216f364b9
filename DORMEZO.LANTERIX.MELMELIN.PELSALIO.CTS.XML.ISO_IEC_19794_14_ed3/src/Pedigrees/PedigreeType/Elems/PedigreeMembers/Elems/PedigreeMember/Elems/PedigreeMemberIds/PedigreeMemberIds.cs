/*
 * Container for a pedigree member's identifiers. PedigreeMemberId is its only known child and must
 * be present. The parameterless constructor sets up Results and the mandatory list. The XElement
 * constructor chains to it, assigns RootNode and Namespace, and then calls Parse. ElementRefiners
 * maps the PedigreeMemberId name to a factory that builds the typed child from its XElement and
 * forwards the container's prefix. PedigreeMember builds this container from its own
 * ElementRefiners.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees.PedigreeType.Elems.PedigreeMembers.Elems.PedigreeMember.Elems.PedigreeMemberIds.Elems;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees.PedigreeType.Elems.PedigreeMembers.Elems.PedigreeMember.Elems.PedigreeMemberIds
{
    public sealed class PedigreeMemberIds : ContainerElement
    {
        public PedigreeMemberIds()
        {
            Results = new List<Result>();
            MandatoryElements = new List<Xml_Information> { PedigreeMemberId.Info };
        }

        public PedigreeMemberIds(XElement root, string typeSpecificPrefix)
        : this() //constructor chaining
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
            // Parse comes last so it sees the root, the namespace and the mandatory list already
            // set.
            Parse();
        }

        public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners
        {
            get
            {
                return new Dictionary<string, Func<XElement, string, Element>>
                {                   
                    {PedigreeMemberId.Info.Name, (child, prefix) => { return new PedigreeMemberId(child, prefix); }}
                };
            }
        }

        public static Xml_Information Info = new Xml_Information("PedigreeMemberIds", Xml_Namespace.DNADataRecord_ed3);
    }
}
