/*
 * Parses a PartyType XML element into typed children: CountryCode, OrganizationName,
 * OrganizationCode, PartyCategory, OrganizationPOCName, or UndefinedElement for anything else.
 * Each name is compared with the class's fixed fully qualified name from Info. PartyCategory
 * parses its own children when it is constructed, so building a PartyType builds the whole subtree
 * in one pass. OrganizationName is the only mandatory child, and Test is inherited.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.PartyType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.PartyType.Elems.PartyCategoryType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.PartyType.Elems.PartyCategoryType.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.PartyType
{
    public class PartyType : ContainerElement
    {
        public static Xml_Information Info = new Xml_Information("PartyType", Xml_Namespace.DNADataRecord);

        public PartyType()
        {
            Results = new List<Result>();

            // Only OrganizationName is required; the other recognised children are optional.
            MandatoryElements = new List<Xml_Information> { OrganizationName.Info };
        }

        public PartyType(XElement root) : this()
        {
            RootNode = root;

            // Parse is called from the constructor, so RootNode must already be assigned.
            Parse();
        }

        protected override void Parse()
        {
            foreach (XElement child in RootNode.Elements())
            {
                // These CountryCode and OrganizationCode classes come from this type's own Elems
                // namespace, not from the DNA profile block's.
                if (child.FullyQualifiedName() == CountryCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CountryCode(child));


                }

                else if (child.FullyQualifiedName() == OrganizationName.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new OrganizationName(child));

                }

                else if (child.FullyQualifiedName() == OrganizationCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new OrganizationCode(child));

                }

                else if (child.FullyQualifiedName() == PartyCategory.Info.FullyQualifiedElementName)
                {
                    // This constructor parses PartyCategory's own children straight away.
                    Elements.Add(new PartyCategory(child));

                }

                else if (child.FullyQualifiedName() == OrganizationPOCName.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new OrganizationPOCName(child));

                }

                else
                {
                    // A child matching none of the five names is still kept, so the number of
                    // entries in Elements equals the number of direct children.
                    Elements.Add(new UndefinedElement(child));
                }

            }
        }

    }

}
