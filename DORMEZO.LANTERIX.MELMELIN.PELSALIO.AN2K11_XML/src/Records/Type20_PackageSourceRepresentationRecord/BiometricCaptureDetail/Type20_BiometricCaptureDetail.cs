/*
 * Builds the biometric capture detail container from an XML node. The constructor walks every
 * child node once and wraps each in a typed element chosen by its exact qualified name, appending
 * it to the inherited Elements list in document order. Location, UTC date time, date, device
 * identification, make, model, serial number and organization children are recognized. Any other
 * child becomes an UndefinedElement, while children named An2K11_Xml.CommentId are dropped, and no
 * mandatory list is set here.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.MakeModelSerialNumber;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type20_PackageSourceRepresentationRecord.BiometricCaptureDetail
{
    /// <summary>
    /// XmlInclude lists the element types Parse can create here, so XmlSerializer recognizes them
    /// when this container is serialized.
    /// </summary>
    [XmlInclude(typeof(CaptureDateBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(CaptureDeviceIdentificationBase))]
    [XmlInclude(typeof(CaptureLocationBase))]
    [XmlInclude(typeof(CaptureUTCDateTimeBase))]
    [XmlInclude(typeof(CaptureDeviceModelTextBase))]
    [XmlInclude(typeof(CaptureOrganizationBase))]
    [XmlInclude(typeof(CaptureDeviceMakeTextBase))]
    [XmlInclude(typeof(CaptureDeviceSerialNumberTextBase))]
    public class Type20_BiometricCaptureDetail : ContainerElement
    {
        #region Constructors

        /// <summary>
        ///     Serialization constructor.
        /// </summary>
        public Type20_BiometricCaptureDetail()
        {
        }

        /// <summary>
        ///     Constructor for the Type20_BiometricCaptureDetail.
        /// </summary>
        /// <param name="root">The XML root node for this item.</param>
        /// <param name="recType">Xml record type</param>
        public Type20_BiometricCaptureDetail(XmlNode root, uint recType)
            : base(root, recType)
        {
            // No mandatory list is assigned before parsing. Because Parse is sealed, this call
            // always reaches the version below.
            Parse();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        ///     Parse the XML element.
        /// </summary>
        public sealed override void Parse()
        {
            // Each child yields at most one entry, and repeated children each get their own.
            // Nothing here clears Elements, so a second Parse call duplicates every entry.
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                // Exact, case-sensitive name comparison picks the first matching branch. Only the
                // capture date constructor gets extra arguments, which are passed through
                // unchanged. No branch sets cardinality, so every element keeps its constructor
                // defaults. Unmatched names end in an UndefinedElement carrying this container's
                // Info.
                if (node.Name.Equals(CaptureLocationBase.Info.FullyQualifiedElementName))
                    Elements.Add(new CaptureLocationBase(node, RecordType));
                else if (node.Name.Equals(CaptureUTCDateTimeBase.Info.FullyQualifiedElementName))
                    Elements.Add(new CaptureUTCDateTimeBase(node, RecordType));
                else if (node.Name.Equals(CaptureDateBase.Info.FullyQualifiedElementName))
                    Elements.Add(new CaptureDateBase(node, RecordType, 5, "SRD"));
                else if (node.Name.Equals(CaptureDeviceIdentificationBase.Info.FullyQualifiedElementName))
                    Elements.Add(new CaptureDeviceIdentificationBase(node, RecordType));
                else if (node.Name.Equals(CaptureDeviceMakeTextBase.Info.FullyQualifiedElementName))
                    Elements.Add(new CaptureDeviceMakeTextBase(node, RecordType));
                else if (node.Name.Equals(CaptureDeviceModelTextBase.Info.FullyQualifiedElementName))
                    Elements.Add(new CaptureDeviceModelTextBase(node, RecordType));
                else if (node.Name.Equals(CaptureDeviceSerialNumberTextBase.Info.FullyQualifiedElementName))
                    Elements.Add(new CaptureDeviceSerialNumberTextBase(node, RecordType));
                else if (node.Name.Equals(CaptureOrganizationBase.Info.FullyQualifiedElementName))
                    Elements.Add(new CaptureOrganizationBase(node, RecordType));
                else if (!node.Name.Equals(An2K11_Xml.CommentId))
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }

        #endregion

        #region Members

        /// <summary>
        ///     BiometricCaptureDetail XML_Information class.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("BiometricCaptureDetail",
            Xml_Namespace.Biom);

        #endregion
    }
}
