/*
 * Builds the Type 21 image capture detail container from an XML node. The constructor walks each
 * child once and appends a typed element, chosen by exact qualified name, to the inherited
 * Elements list. Location, UTC date time and organization children are recognized, and a capture
 * date child is kept only as an UnsupportedElement. Other unknown children become UndefinedElement
 * entries, and children named An2K11_Xml.CommentId are dropped.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type21_PackageAssociatedContextRecord.ImageCaptureDetail
{
    /// <summary>
    /// CaptureDateBase stays registered for XmlSerializer alongside UnsupportedElement, which is
    /// what Parse actually creates for capture date children.
    /// </summary>
    [XmlInclude(typeof(CaptureUTCDateTimeBase))]
    [XmlInclude(typeof(CaptureDateBase))]
    [XmlInclude(typeof(CaptureOrganizationBase))]
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(CaptureLocationBase))]
    public class Type21_ImageCaptureDetail : ContainerElement
    {
        #region Constructors

        /// <summary>
        ///     Serialization constructor.
        /// </summary>
        public Type21_ImageCaptureDetail()
        {
        }

        /// <summary>
        ///     Constructor for the Type21_ImageCaptureDetail.
        /// </summary>
        /// <param name="root">The XML root node for this item.</param>
        /// <param name="recType">Xml record type</param>
        public Type21_ImageCaptureDetail(XmlNode root, uint recType)
            : base(root, recType)
        {
            // Parse is sealed, so this call always reaches the version below, and no mandatory
            // list is set first.
            Parse();
        }
        #endregion Constructors

        #region Methods

        /// <summary>
        ///     Parse the XML element.
        /// </summary>
        public sealed override void Parse()
        {
            // Children are processed in document order with one entry each, appended without
            // clearing Elements, so a second call duplicates entries.
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                // A capture date child matches its name but is wrapped as an UnsupportedElement.
                // It still takes a place in Elements but is not a CaptureDateBase, so it cannot be
                // found by that type. The Type 20 container parses the same name as a
                // CaptureDateBase instead.
                if (node.Name.Equals(CaptureLocationBase.Info.FullyQualifiedElementName))
                    Elements.Add(new CaptureLocationBase(node, RecordType));
                else if (node.Name.Equals(CaptureUTCDateTimeBase.Info.FullyQualifiedElementName))
                    Elements.Add(new CaptureUTCDateTimeBase(node, RecordType));
                else if (node.Name.Equals(CaptureDateBase.Info.FullyQualifiedElementName))
                    Elements.Add(new UnsupportedElement(node, RecordType));
                else if (node.Name.Equals(CaptureOrganizationBase.Info.FullyQualifiedElementName))
                    Elements.Add(new CaptureOrganizationBase(node, RecordType));
                else if (!node.Name.Equals(An2K11_Xml.CommentId))
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }

        #endregion

        #region Members

        /// <summary>
        ///     ImageCaptureDetail XML_Information class.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ImageCaptureDetail",
            Xml_Namespace.Biom);

        #endregion
    }
}
