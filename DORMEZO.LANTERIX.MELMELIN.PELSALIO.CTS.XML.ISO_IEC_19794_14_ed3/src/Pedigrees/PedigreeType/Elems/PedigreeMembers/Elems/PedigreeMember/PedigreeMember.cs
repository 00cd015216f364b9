/*
 * Container for one pedigree member. Its status and gender children are mandatory, and its
 * identifier list, mother reference and father reference are optional. The parameterless
 * constructor sets up Results and the mandatory list. The XElement constructor chains to it, sets
 * RootNode and Namespace, registers the "id" attribute, and then calls Parse. ElementRefiners maps
 * each of the five child names to a factory that builds the typed element and forwards the
 * member's prefix.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees.PedigreeType.Elems.PedigreeMembers.Elems.PedigreeMember.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees.PedigreeType.Elems.PedigreeMembers.Elems.PedigreeMember.Elems.PedigreeMemberIds.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees.PedigreeType.Elems.PedigreeMembers.Elems.PedigreeMember.Elems.PedigreeMemberIds;
using System;
using System.Collections.Generic;
using System.Xml.Linq;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees.PedigreeType.Elems.PedigreeMembers.Elems.PedigreeMember
{
    public sealed class PedigreeMember : ContainerElement
    {
        public PedigreeMember()
        {
            Results = new List<Result>();
            // Only these two children are required. PedigreeMemberIds, MotherId and FatherId have
            // factories but may be absent.
            MandatoryElements = new List<Xml_Information> { PedigreeMemberStatus.Info, Gender.Info };
        }

        public PedigreeMember(XElement root, string typeSpecificPrefix)
        : this() //constructor chaining
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
            // The "id" attribute is registered before Parse, so it is already in place when
            // parsing runs.
            Attributes.Add("id");
            Parse();
        }

        public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners
        {
            get
            {
                // Every factory here passes the prefix on, so nested children such as
                // PedigreeMemberIds and its PedigreeMemberId entries get the same Namespace.
                return new Dictionary<string, Func<XElement, string, Element>>
                {                   
                    {PedigreeMemberIds.Info.Name, (child, prefix) => { return new PedigreeMemberIds(child, prefix); }},
                    {MotherId.Info.Name, (child, prefix) => { return new MotherId(child, prefix); }},
                    {FatherId.Info.Name, (child, prefix) => { return new FatherId(child, prefix); }},
                    {PedigreeMemberStatus.Info.Name, (child, prefix) => { return new PedigreeMemberStatus(child, prefix); }},
                    {Gender.Info.Name, (child, prefix) => { return new Gender(child, prefix); }}
                };
            }
        }

        public static Xml_Information Info = new Xml_Information("PedigreeMember", Xml_Namespace.DNADataRecord_ed3);
    }
}
