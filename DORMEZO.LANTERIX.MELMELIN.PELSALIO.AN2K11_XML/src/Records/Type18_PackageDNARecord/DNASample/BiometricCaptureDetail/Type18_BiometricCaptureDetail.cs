/*
 * Builds the Type 18 capture detail container from XML. Parse turns capture location, capture UTC
 * date-time and capture organization children into typed elements. A capture date child and any
 * other unrecognised child both become UnsupportedElement, and comment nodes are skipped. Unlike
 * the Type 17 container, no mandatory children are set here.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type18_PackageDNARecord.DNASample.BiometricCaptureDetail
{
    #region Class: Type18_BiometricCaptureDetail
    //21    18    29    Capture Detail          BCD          CD1..nCD   Set      ---    CAPTURE DETAIL RECORD
    //COUNT: 0..1
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(CaptureOrganizationBase))]
    [XmlInclude(typeof(CaptureLocationBase))]
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(CaptureUTCDateTimeBase))]
    [XmlInclude(typeof(CaptureDateBase))]
    public class Type18_BiometricCaptureDetail : ContainerElement
    {
        /// <summary>
        /// A static field, so the element name and namespace are available without an instance.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("BiometricCaptureDetail", Xml_Namespace.Biom);

        #region Constructors
        /// <summary>
        /// Empty Constructor
        /// Needed for Serialization
        /// </summary>
        public Type18_BiometricCaptureDetail()
        {
        }

        /// <summary>
        /// Parse runs in the constructor, so Elements is already filled as soon as an instance is
        /// built from a node.
        /// </summary>
        public Type18_BiometricCaptureDetail(XmlNode root, uint recType)
            : base(root, recType)
        {
            Parse();
        }
        #endregion


        #region Overrides
        /// <summary>
        /// The first matching name decides the element, and every occurrence is added, so two
        /// capture location children give two entries.
        /// </summary>
        public override sealed void Parse()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                // CaptureDateBase is matched by name but still wrapped as UnsupportedElement,
                // whereas Type17_ImageCaptureDetail builds a CaptureDateBase for it. The fallback
                // here is also UnsupportedElement rather than UndefinedElement.
                if (node.Name == CaptureLocationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureLocationBase(node, RecordType));
                else if (node.Name == CaptureUTCDateTimeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureUTCDateTimeBase(node, RecordType));
                else if (node.Name == CaptureDateBase.Info.FullyQualifiedElementName)
                    Elements.Add(new UnsupportedElement(node, RecordType));
                else if (node.Name == CaptureOrganizationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureOrganizationBase(node, RecordType));
                else if (node.Name != An2K11_Xml.CommentId)
                    Elements.Add(new UnsupportedElement(node, RecordType));
            }
        }
        #endregion
    }
    #endregion
}
