/*
 * Extends the capture-organization group with one more recognised child, an organization unit
 * name. All construction is delegated to CaptureOrganizationBase, whose constructor sets the
 * single mandatory child and then calls Refine. Because Refine is virtual, the sealed override
 * here runs for instances of this type instead of the base mapping.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureOrganization_2013
{
    [XmlInclude(typeof(OrganizationIdentificationBase))]
    [XmlInclude(typeof(OrganizationUnitNameBase_2013))]
    [XmlInclude(typeof(OrganizationNameBase))]
    [XmlInclude(typeof(UndefinedElement))]
    public class CaptureOrganizationBase_2013 : CaptureOrganizationBase
    {
        #region Constructor

        public CaptureOrganizationBase_2013() { }

        /// <summary>
        /// The body is empty because the base constructor already sets MandatoryElements and
        /// triggers this class's Refine; the unit name child is not in that list, so it is
        /// optional.
        /// </summary>
        public CaptureOrganizationBase_2013(XElement root, uint recType) : base(root, recType) { }

        #endregion

        #region Methods

        /// <summary>
        /// Repeats the base class's two checks and adds the unit name check instead of calling
        /// base.Refine, which would add every child a second time.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XElement child in RootNode.Elements())
            {
                if (child.FullyQualifiedName() == OrganizationIdentificationBase.Info.FullyQualifiedElementName) { Elements.Add(new OrganizationIdentificationBase(child, RecordType)); continue; }
                if (child.FullyQualifiedName() == OrganizationNameBase.Info.FullyQualifiedElementName) { Elements.Add(new OrganizationNameBase(child, RecordType)); continue; }
                if (child.FullyQualifiedName() == OrganizationUnitNameBase_2013.Info.FullyQualifiedElementName) { Elements.Add(new OrganizationUnitNameBase_2013(child, RecordType)); continue; }

                // Info here resolves to this class's own static field, which has the same element
                // name and namespace as the base class's field.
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
