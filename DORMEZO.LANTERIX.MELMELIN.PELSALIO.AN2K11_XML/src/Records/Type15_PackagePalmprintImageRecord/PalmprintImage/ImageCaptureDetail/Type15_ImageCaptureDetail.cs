/*
 * Builds the capture-detail container of a Type-15 palmprint record from an XML node. The
 * constructor first lists which children are required, then parses each child node into a typed
 * element chosen by its qualified name. Parse walks the root's children once, in document order,
 * and appends one element per node to Elements. Child names that match no known element are kept
 * as undefined elements rather than dropped, while comment nodes are skipped. The XmlInclude
 * attributes let XmlSerializer handle each concrete child type that can end up in Elements.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type15_PackagePalmprintImageRecord.PalmprintImage.ImageCaptureDetail
{
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Serialization;

    using AN2K11_XML.Classes;
    using AN2K11_XML.Classes.Elements;
    using AN2K11_XML.Common.Elements.Groups.CaptureLocation;
    using AN2K11_XML.Common.Elements.Groups.CaptureOrganization;
    using AN2K11_XML.Common.Elements.Groups.MakeModelSerialNumber;
    using AN2K11_XML.Common.Elements.Simple;
    using AN2K11_XML.Records.UndefinedRecord;

    // MANDATORY_ELEMENTS:  CaptureDate and CaptureOrganization
    /// <summary>
    /// Type15_ImageCaptureDetail (Type-15.008 Field)
    /// </summary>
    [XmlInclude(typeof(CaptureDateBase))]
    [XmlInclude(typeof(CaptureOrganizationBase))]
    [XmlInclude(typeof(CaptureUTCDateTimeBase))]
    [XmlInclude(typeof(CaptureDeviceMakeTextBase))]
    [XmlInclude(typeof(CaptureDeviceModelTextBase))]
    [XmlInclude(typeof(CaptureDeviceSerialNumberTextBase))]
    [XmlInclude(typeof(CaptureHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(CaptureDeviceIdentificationBase))]
    [XmlInclude(typeof(CaptureVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(CaptureDeviceMonitoringModeCodeBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(CaptureLocationBase))]
    public class Type15_ImageCaptureDetail : ContainerElement
    {
        /// <summary>
        /// Special Default Constructor for XmlSerialization.
        /// </summary>
        public Type15_ImageCaptureDetail()
        {
        }

        /// <summary>
        /// When Overridden, this method will Populated Sub-Elements
        /// </summary>
        /// <param name="root">
        /// The root <see cref="XmlNode"/>.
        /// </param>
        /// <param name="recType">
        /// The record Type.
        /// </param>
        public Type15_ImageCaptureDetail(XmlNode root, uint recType)
            : base(root, recType)
        {
            // Only CaptureDate and CaptureOrganization are required; every other recognised child
            // is optional. Parse never reads this list, so a missing required child is not
            // reported here.
            this.MandatoryElements = new List<Xml_Information>
                {
                    CaptureDateBase.Info, 
                    CaptureOrganizationBase.Info
                };

            // Parse is sealed, so this call from the constructor cannot dispatch to an override in
            // a further-derived class whose own constructor has not run yet.
            this.Parse();
        }

        /// <summary>
        /// Information about the Element.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ImageCaptureDetail", Xml_Namespace.Biom);

        /// <summary>
        /// When Overridden, this method will Populated Sub-Elements
        /// </summary>
        public sealed override void Parse()
        {
            // Each child is compared against the chain below, and the first equal name wins.
            // Nothing removes duplicates, so a name that appears twice yields two elements in
            // Elements.
            foreach (XmlNode e in this.RootNode.ChildNodes)
            {
                if (e.Name == CaptureLocationBase.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new CaptureLocationBase(e, this.RecordType));
                }
                else if (e.Name == CaptureUTCDateTimeBase.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new CaptureUTCDateTimeBase(e, this.RecordType));
                }
                else if (e.Name == CaptureDateBase.Info.FullyQualifiedElementName)
                {
                    // CaptureDate is the only child given an explicit field number and mnemonic, 5
                    // and "PCD". Every other child is constructed from just the node and the
                    // record type.
                    this.Elements.Add(new CaptureDateBase(e, this.RecordType, 5, "PCD"));
                }
                else if (e.Name == CaptureDeviceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new CaptureDeviceIdentificationBase(e, this.RecordType));
                }
                else if (e.Name == CaptureDeviceMakeTextBase.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new CaptureDeviceMakeTextBase(e, this.RecordType));
                }
                else if (e.Name == CaptureDeviceModelTextBase.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new CaptureDeviceModelTextBase(e, this.RecordType));
                }
                else if (e.Name == CaptureDeviceSerialNumberTextBase.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new CaptureDeviceSerialNumberTextBase(e, this.RecordType));
                }
                else if (e.Name == CaptureHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new CaptureHorizontalPixelDensityValueBase(e, this.RecordType));
                }
                else if (e.Name == CaptureOrganizationBase.Info.FullyQualifiedElementName)
                {
                    // Matching is exact, case-sensitive string equality on the node's qualified
                    // name. A different prefix for the same namespace would therefore not match
                    // and would fall through to the undefined branch.
                    this.Elements.Add(new CaptureOrganizationBase(e, this.RecordType));
                }
                else if (e.Name == CaptureVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new CaptureVerticalPixelDensityValueBase(e, this.RecordType));
                }
                else if (e.Name == CaptureDeviceMonitoringModeCodeBase.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new CaptureDeviceMonitoringModeCodeBase(e, this.RecordType));
                }
                else if (e.Name != An2K11_Xml.CommentId)
                {
                    // Any node that matched none of the names above and is not named as the
                    // comment id becomes an UndefinedElement tagged with this container's Info, so
                    // unexpected content stays in Elements instead of being discarded.
                    this.Elements.Add(new UndefinedElement(e, Info, this.RecordType));
                }
            }
        }
    }
}
