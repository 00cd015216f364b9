/*
 * Parses the image-capture detail container of a latent image record. Each child XML node is
 * matched by its fully qualified name against known element types, wrapped in the matching class
 * and appended to Elements in document order. The XmlNode constructor first declares capture date
 * and capture organization as mandatory, then calls Parse, so Elements is filled once construction
 * finishes. Children with unknown names become UndefinedElement entries, and comment nodes are
 * dropped. The XmlInclude list tells XmlSerializer which concrete element types it may meet.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.MakeModelSerialNumber;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.ImageCaptureDetail
{
    [XmlInclude(typeof (CaptureLocationBase))]
    [XmlInclude(typeof (CaptureDeviceMakeTextBase))]
    [XmlInclude(typeof (CaptureDeviceModelTextBase))]
    [XmlInclude(typeof (UndefinedElement))]
    [XmlInclude(typeof (CaptureDateBase))]
    [XmlInclude(typeof (CaptureDeviceIdentificationBase))]
    [XmlInclude(typeof (CaptureDeviceSerialNumberTextBase))]
    [XmlInclude(typeof (CaptureUTCDateTimeBase))]
    [XmlInclude(typeof (CaptureHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof (CaptureOrganizationBase))]
    [XmlInclude(typeof (CaptureVerticalPixelDensityValueBase))]

    public class Type13_ImageCaptureDetail : ContainerElement
    {
        /// <summary>
        /// The new modifier hides an inherited Info so this container has its own element name;
        /// UndefinedElement entries created in Parse receive this Info.
        /// </summary>
        public new static readonly Xml_Information Info = new Xml_Information("ImageCaptureDetail", Xml_Namespace.Biom);

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; this one sets nothing and does
        /// not parse.
        /// </summary>
        public Type13_ImageCaptureDetail()
        {
        }

        public Type13_ImageCaptureDetail(XmlNode root, uint recType) : base(root, recType)
        {
            // Only these two Info entries are listed as required, so every other child is optional
            // from this container's view.
            MandatoryElements = new List<Xml_Information> {CaptureDateBase.Info, CaptureOrganizationBase.Info};
            Parse();
        }

        /// <summary>
        /// The method is sealed because the constructor calls it. An override in a subclass would
        /// otherwise run before that subclass's constructor body had set its own state.
        /// </summary>
        public sealed override void Parse()
        {
            // Children are visited in order, so Elements follows the XML order. A repeated child
            // is added again each time, with no duplicate check in this loop.
            foreach (XmlNode node in RootNode.ChildNodes)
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
                    // Capture date is the only child given extra arguments: this container
                    // supplies field number 5 and mnemonic LCD to the shared date class.
                    Elements.Add(new CaptureDateBase(node, RecordType, 5, "LCD"));
                }
                else if (node.Name == CaptureDeviceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceIdentificationBase(node, RecordType));
                }
                else if (node.Name == CaptureDeviceMakeTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceMakeTextBase(node, RecordType));
                }
                else if (node.Name == CaptureDeviceModelTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceModelTextBase(node, RecordType));
                }
                else if (node.Name == CaptureDeviceSerialNumberTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceSerialNumberTextBase(node, RecordType));
                }
                else if (node.Name == CaptureHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureHorizontalPixelDensityValueBase(node, RecordType));
                }
                else if (node.Name == CaptureOrganizationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureOrganizationBase(node, RecordType));
                }
                else if (node.Name == CaptureVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureVerticalPixelDensityValueBase(node, RecordType));
                }
                else if (node.Name != An2K11_Xml.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
}
