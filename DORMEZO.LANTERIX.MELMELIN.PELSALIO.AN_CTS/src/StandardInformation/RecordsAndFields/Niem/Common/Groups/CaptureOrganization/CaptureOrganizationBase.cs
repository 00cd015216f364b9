/*
 * Wraps a capture-organization XML element as a container and turns each of its child elements
 * into a typed wrapper object. The constructor passes the node and record type to
 * ContainerElement, records which child is mandatory, then calls Refine. Refine walks the children
 * in document order and appends one entry to Elements for each child. Children it does not
 * recognise become UndefinedElement entries tagged with this group's Info.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureOrganization
{
    [XmlInclude(typeof(OrganizationIdentificationBase))]
    [XmlInclude(typeof(OrganizationNameBase))]
    [XmlInclude(typeof(UndefinedElement))]
    public class CaptureOrganizationBase : ContainerElement
    {
        #region Constructor

        public CaptureOrganizationBase() { }

        public CaptureOrganizationBase(XElement root, uint recType) : base(root, recType)
        {
            // Set before Refine runs, but Refine itself never reads this list, so a missing
            // organization identification does not stop the children from being built.
            MandatoryElements = new List<Xml_Information>() { OrganizationIdentificationBase.Info };

            // Refine is virtual, so when a subclass such as the 2013 variant is being constructed,
            // that subclass's override is what runs here.
            Refine();
        }

        #endregion

        #region Methods

        public override void Refine()
        {
            foreach (XElement child in RootNode.Elements())
            {
                if (child.FullyQualifiedName() == OrganizationIdentificationBase.Info.FullyQualifiedElementName) { Elements.Add(new OrganizationIdentificationBase(child, RecordType)); continue; }
                if (child.FullyQualifiedName() == OrganizationNameBase.Info.FullyQualifiedElementName) { Elements.Add(new OrganizationNameBase(child, RecordType)); continue; }

                if (child.FullyQualifiedName() != "#comment")
                    Elements.Add(new UndefinedElement(child, Info, RecordType));
            }
        }

        #endregion

        #region Properties

        public static readonly Xml_Information Info = new Xml_Information("CaptureOrganization", Xml_Namespace.Biom);

        #endregion
    }
}
