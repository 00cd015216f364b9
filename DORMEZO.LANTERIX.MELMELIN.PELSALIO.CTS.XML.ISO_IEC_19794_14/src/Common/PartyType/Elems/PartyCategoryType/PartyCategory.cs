/*
 * Parses a PartyCategory XML element by wrapping each direct child as an OrganizationCategory,
 * UnitCategory, UnitLocation or UndefinedElement and appending it to Elements. Unlike the
 * prefix-based types, names are matched against each class's fixed fully qualified name from its
 * Info. Only OrganizationCategory is listed as mandatory, and testing is inherited.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.PartyType.Elems.PartyCategoryType.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.PartyType.Elems.PartyCategoryType
{
    public sealed class PartyCategory : ContainerElement
    {
        public static Xml_Information Info = new Xml_Information("PartyCategory", Xml_Namespace.DNADataRecord);

        public PartyCategory()
        {
            Results = new List<Result>();

            // UnitCategory and UnitLocation are recognised during parsing but are not required.
            MandatoryElements = new List<Xml_Information> { OrganizationCategory.Info };
        }

        public PartyCategory(XElement root) : this()
        {
            RootNode = root;

            // Parsing happens during construction, so Elements is complete as soon as the object
            // exists.
            Parse();
        }

        protected override void Parse()
        {
            foreach (XElement child in RootNode.Elements())
            {
                // The comparison uses the fixed name from Info, so a child with another prefix or
                // namespace becomes an UndefinedElement.
                if (child.FullyQualifiedName() == OrganizationCategory.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new OrganizationCategory(child));


                }
                else if (child.FullyQualifiedName() == UnitCategory.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new UnitCategory(child));

                }

                else if (child.FullyQualifiedName() == UnitLocation.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new UnitLocation(child));

                }

                else
                {
                    // Unrecognised children are kept rather than dropped.
                    Elements.Add(new UndefinedElement(child));

                }

            }
        }
    }
}
