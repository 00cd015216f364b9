/*
 * Represents the CaptureOrganization container element in the Biom namespace. The parsing
 * constructor marks organization identification as mandatory and then calls Refine. Refine turns
 * each direct child into an organization identification element, an organization name element or
 * an UndefinedElement, and skips comment nodes.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureOrganization
{
    [XmlInclude(typeof(OrganizationIdentificationBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(OrganizationNameBase))]
    // ReSharper disable once InconsistentNaming
    public class CaptureOrganizationBase : ContainerElement
    {
        public static readonly Xml_Information Info = new Xml_Information(
            "CaptureOrganization", Xml_Namespace.Biom);

        /// <summary>
        /// A parameterless constructor lets XmlSerializer create the object; it builds no child
        /// elements.
        /// </summary>
        public CaptureOrganizationBase()
        {
        }

        public CaptureOrganizationBase(XmlNode root, uint recType) : base(root, recType)
        {
            // This is set before Refine runs. OrganizationName is recognized by Refine but is not
            // listed here.
            MandatoryElements = new List<Xml_Information>
            {
                OrganizationIdentificationBase.Info
            };

            Refine();
        }

        public override void Refine()
        {
            // Only direct children are visited, in document order. XmlNode.Name is the prefixed
            // qualified name, so a child matches only if its name is written exactly as
            // FullyQualifiedElementName.
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == OrganizationIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new OrganizationIdentificationBase(node, RecordType));
                }

                else if (node.Name == OrganizationNameBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new OrganizationNameBase(node, RecordType));
                }

                else if (node.Name != "#comment")
                {
                    // Any other node, including text nodes, is kept as an UndefinedElement, and is
                    // given this container's Info.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
}
