/*
 * Parses a dental capture detail container. The two-argument constructor sets exactly-one
 * cardinality and an empty mandatory list, then calls Refine straight away. Refine walks each
 * child of RootNode and compares its fully qualified name to wrap it as a capture location, a
 * capture UTC date-time or a capture organization element. Comment children are skipped, and any
 * other child becomes an undefined element. The XmlInclude attributes register those child types
 * for XML serialization.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureOrganization_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.DentalCaptureDetail
{
    [XmlInclude(typeof(CaptureLocationBase))]
    [XmlInclude(typeof(CaptureUTCDateTimeBase))]
    [XmlInclude(typeof(CaptureOrganizationBase_2013))]
    public class Type12_DentalCaptureDetail : ContainerElement
    {
        #region Public Constructors

        /// <summary>
        /// Element name in the Biom namespace; this same Info is handed to UndefinedElement so
        /// unknown children name this container as their owner.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("DentalCaptureDetail",
            Xml_Namespace.Biom);

        /// <summary>
        /// Sets neither cardinality nor a mandatory list, and never calls Refine, so an instance
        /// built this way holds no sorted children.
        /// </summary>
        public Type12_DentalCaptureDetail()
        {
        }

        public Type12_DentalCaptureDetail(XElement root, uint recType)
            : base(root, recType)
        {
            // Exactly one capture detail is allowed.
            CardinalityMin = 1;
            CardinalityMax = 1;
            // No child is mandatory here; an empty detail passes the mandatory check.
            MandatoryElements = new List<Xml_Information>();
            // Refine runs inside the constructor, so children are sorted as soon as the element is
            // built.
            Refine();
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Sealed, so the Refine called from the constructor is always this one, even for a
        /// subclass.
        /// </summary>
        public sealed override void Refine()
        {
            // Children are appended to Elements in document order. Nothing here counts matches, so
            // two capture location children give two entries.
            foreach (var item in RootNode.Elements())
            {
                //1.12.2
                if (item.FullyQualifiedName() == CaptureLocationBase.Info.FullyQualifiedElementName)
                {
                    // Each child gets this container's RecordType, so the record type reaches
                    // every nested element.
                    Elements.Add(new CaptureLocationBase(item, RecordType));
                }
                //1.12.4
                else if (item.FullyQualifiedName() == CaptureUTCDateTimeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureUTCDateTimeBase(item, RecordType));
                }
                //1.12.5
                else if (item.FullyQualifiedName() == CaptureOrganizationBase_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureOrganizationBase_2013(item, RecordType));
                }
                //anything else
                else if (item.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    // Unknown children are recorded against this container's name so reports point
                    // to the capture detail.
                    Elements.Add(new UndefinedElement(item, Info, RecordType));
                }
            }
        }

        #endregion Public Methods
    }
}
