/*
 * Holds the capture detail group nested inside the context image container and parses its children
 * on construction, because the XML constructor calls Refine. Refine walks the child nodes in
 * order. Location, UTC date-time and organization children are wrapped in their typed classes. A
 * capture date child is matched by name but stored as an UnsupportedElement. Comment nodes are
 * skipped, and any other name becomes an UndefinedElement carrying this element's Info, so unknown
 * names and capture dates end up as different element kinds.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type21_PackageAssociatedContextRecord.ImageCaptureDetail
{
    /// <summary>
    /// A class representing the ImageCaptureDetail string type defined by ANSI/PELSALIO-MELMELIN 1-2011.
    /// </summary>
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(CaptureOrganizationBase))]
    [XmlInclude(typeof(CaptureLocationBase))]
    [XmlInclude(typeof(CaptureUTCDateTimeBase))]
    [XmlInclude(typeof(CaptureDateBase))]
    [XmlInclude(typeof(UnsupportedElement))]
    public class Type21_ImageCaptureDetail : ContainerElement
    {
        /// <summary>
        /// Xml_Naming information (e.g. FullyQualifiedElementName, etc.)
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ImageCaptureDetail", Xml_Namespace.Biom);

        /// <summary>
        /// Default constructor
        /// </summary>
        public Type21_ImageCaptureDetail() { }

        /// <summary>
        /// Constructor using nodes in XML file
        /// </summary>
        /// <param name="root">Root node of Capture_Detailed_Level element</param>
        /// <param name="recType"></param>
        public Type21_ImageCaptureDetail(XmlNode root, uint recType) : base(root, recType) { Refine(); }

        /// <summary>
        /// Refines element, child element at a time.
        /// </summary>
        public sealed override void Refine()
        {
            // Iterates the live child list of RootNode, and only appends to Elements without
            // removing anything.
            XmlNodeList childNodes = RootNode.ChildNodes;
            foreach (XmlNode node in childNodes)
            {
                if (node.Name == CaptureLocationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureLocationBase(node, RecordType));
                }
                else if (node.Name == CaptureUTCDateTimeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureUTCDateTimeBase(node, RecordType));
                }
                else if (node.Name == CaptureDateBase.Info.FullyQualifiedElementName)
                {
                    // A CaptureDate child is recorded as UnsupportedElement instead of being
                    // parsed as CaptureDateBase, unlike the biometric capture detail, which parses
                    // the same name.
                    Elements.Add(new UnsupportedElement(node, RecordType));
                }
                else if (node.Name == CaptureOrganizationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureOrganizationBase(node, RecordType));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    // Names that match none of the branches above become UndefinedElement built
                    // with this element's Info, which differs from the UnsupportedElement that a
                    // capture date child becomes.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
}
