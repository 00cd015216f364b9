/*
 * Represents a capture-organization container element. When it is built from an XML node, it names
 * one mandatory child and turns each child node into a typed element object. The XML constructor
 * sets MandatoryElements before it calls Parse. Parse walks RootNode's children in document order
 * and appends to Elements. Identification and name nodes become their own types, comment nodes are
 * skipped, and any other node becomes an UndefinedElement tagged with this container's Info.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureOrganization
{
    [XmlInclude(typeof(OrganizationIdentificationBase))]
    [XmlInclude(typeof(OrganizationNameBase))]
    [XmlInclude(typeof(UndefinedElement))]
    public class CaptureOrganizationBase : ContainerElement
    {
        public static readonly Xml_Information Info = new Xml_Information("CaptureOrganization", Xml_Namespace.Biom);

        public CaptureOrganizationBase()
        {
        }

        #region [Constructors]

        public CaptureOrganizationBase(XmlNode root, uint recType) 
            : base(root, recType)
        {
            // Only the identification element is listed, so a missing name element is not treated
            // as mandatory here.
            MandatoryElements = new List<Xml_Information>
            {
                OrganizationIdentificationBase.Info
            };
            Parse();
        }

        public override sealed void Parse()
        {
            foreach (XmlNode e in RootNode.ChildNodes)
            {
                if (e.Name == OrganizationIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new OrganizationIdentificationBase(e, RecordType));
                }
                else if (e.Name == OrganizationNameBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new OrganizationNameBase(e, RecordType));
                }
                else if (e.Name != "#comment")
                {
                    Elements.Add(new UndefinedElement(e, Info, RecordType));
                }
            }
        }

        #endregion
    }
}
