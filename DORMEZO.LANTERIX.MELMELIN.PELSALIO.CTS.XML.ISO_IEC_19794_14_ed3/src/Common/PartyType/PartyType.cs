/*
 * Models a party record as a container that turns each recognised child element into its typed
 * wrapper and requires an OrganizationName among them. Creating it from an XElement fills the
 * result and mandatory lists, stores the root, then calls Parse, with ElementRefiners supplying a
 * factory per element name. Unlike Request, it sets no namespace prefix, and none of its factories
 * use the prefix argument.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.PartyType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.PartyType.Elems.PartyCategoryType;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.PartyType
{
    public class PartyType: ContainerElement
    {
        public PartyType()
        {
            base.Results = new List<Result>();
            // Only OrganizationName.Info is mandatory; the other five mapped children are
            // optional.
            base.MandatoryElements = new List<Xml_Information>()
            {
                OrganizationName.Info
            };
        }

        public PartyType(XElement root) : this()
        {
            base.RootNode = root;
            // Parse runs last, after RootNode and both lists are set; the parameterless
            // constructor neither stores a root nor parses.
            Parse();
        }

        public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners
        {
            get
            {
                // A new dictionary is built on every get, keyed by each child's Info.Name, so
                // renaming an Info changes which XML element reaches its factory.
                return new Dictionary<string, Func<XElement, string, Element>>
                           {
                               {CountryCode.Info.Name, (child, prefix) => new
                                                              CountryCode(child)},
                               {FederalStateCode.Info.Name, (child, prefix) => new
                                                              FederalStateCode(child)},
                               {OrganizationName.Info.Name, (child, prefix) => new
                                                              OrganizationName(child)},
                               {OrganizationCode.Info.Name, (child, prefix) => new
                                                              OrganizationCode(child)},
                               {PartyCategory.Info.Name, (child, prefix) => new
                                                              PartyCategory(child)},
                               {OrganizationPOCName.Info.Name, (child, prefix) => new
                                                              OrganizationPOCName(child)}
                           };
            }
        }

        public static Xml_Information Info = new Xml_Information("PartyType",
            Xml_Namespace.DNADataRecord_ed3);
    }
}
