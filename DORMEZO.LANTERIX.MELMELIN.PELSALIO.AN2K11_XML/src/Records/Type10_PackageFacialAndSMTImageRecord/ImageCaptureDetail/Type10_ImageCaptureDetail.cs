/*
 * Reads the ImageCaptureDetail container of the Type 10 record, handing each child node to the
 * element class whose fully qualified name equals the node's name. The constructor records
 * CaptureDate and CaptureOrganization as mandatory and then calls Parse, which does not read that
 * list. A child that matches none of the eleven known names and is not a comment is kept as an
 * UndefinedElement tied to this container's Info. Since only names are compared, child order does
 * not matter, and a repeated child adds one entry for each occurrence.
 */
using System.Collections.Generic;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.MakeModelSerialNumber;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;


//------------------------------------------------------------------------------
// This file was automatically created.  Do not attempt to alter its contents.
//------------------------------------------------------------------------------


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.ImageCaptureDetail
{
    /// <summary>
    /// There is one XmlInclude for each type Parse can add to Elements, twelve in all, so that
    /// XmlSerializer can handle each of them.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(CaptureVerticalPixelDensityValueBase))]
    [System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
    [System.Xml.Serialization.XmlInclude(typeof(CaptureLocationBase))]
    [System.Xml.Serialization.XmlInclude(typeof(CaptureUTCDateTimeBase))]
    [System.Xml.Serialization.XmlInclude(typeof(CaptureOrganizationBase))]
    [System.Xml.Serialization.XmlInclude(typeof(CaptureDeviceIdentificationBase))]
    [System.Xml.Serialization.XmlInclude(typeof(CaptureDeviceMakeTextBase))]
    [System.Xml.Serialization.XmlInclude(typeof(CaptureDeviceModelTextBase))]
    [System.Xml.Serialization.XmlInclude(typeof(CaptureDeviceSerialNumberTextBase))]
    [System.Xml.Serialization.XmlInclude(typeof(CaptureHorizontalPixelDensityValueBase))]
    [System.Xml.Serialization.XmlInclude(typeof(CaptureDeviceMonitoringModeCodeBase))]
    [System.Xml.Serialization.XmlInclude(typeof(CaptureDateBase))]
    public class Type10_ImageCaptureDetail : ContainerElement
    {
        public static readonly Xml_Information Info = new Xml_Information(
           "ImageCaptureDetail",
           Xml_Namespace.Biom);

        //===============================================================================================
        public Type10_ImageCaptureDetail()
        {
        }

        //===============================================================================================
        public Type10_ImageCaptureDetail(XmlNode root, uint recType)
            : base(
                root,
                recType)
        {
            // The list is only stored here; Parse does not consult it, so a container without a
            // CaptureDate child still parses without error.
            MandatoryElements = new List<Xml_Information>
                                {
                                    CaptureDateBase.Info,
                                    CaptureOrganizationBase.Info
                                };
            // Parse reads RootNode and RecordType for every child it builds.
            Parse();
        }

        //===============================================================================================
        public sealed override void Parse()
        {
            // The branches are tried from top to bottom and the first equal name wins;
            // XmlNode.Name is the qualified name with its prefix, and the comparison is an exact,
            // case-sensitive string match.
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == CaptureLocationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureLocationBase(
                        node,
                        RecordType));
                }
                else if (node.Name == CaptureUTCDateTimeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureUTCDateTimeBase(
                        node,
                        RecordType));
                }
                else if (node.Name == CaptureDateBase.Info.FullyQualifiedElementName)
                {
                    // This is the only child here built with extra arguments, 5 and "PHD"; every
                    // other branch passes just the node and the record type.
                    Elements.Add(new CaptureDateBase(
                        node,
                        RecordType,
                        5,
                        "PHD"));
                }
                else if (node.Name == CaptureDeviceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceIdentificationBase(
                        node,
                        RecordType));
                }
                else if (node.Name == CaptureDeviceMakeTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceMakeTextBase(
                        node,
                        RecordType));
                }
                else if (node.Name == CaptureDeviceModelTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceModelTextBase(
                        node,
                        RecordType));
                }
                else if (node.Name == CaptureDeviceSerialNumberTextBase.Info.FullyQualifiedElementName)
                {
                    // The two-argument constructor sets field 904, the mnemonic "SER", zero or one
                    // occurrence and constraints of 1, 50 and Unicode; the three-argument overload
                    // that takes a field number is not used here.
                    Elements.Add(new CaptureDeviceSerialNumberTextBase(
                        node,
                        RecordType));
                }
                else if (node.Name == CaptureHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureHorizontalPixelDensityValueBase(
                        node,
                        RecordType));
                }
                else if (node.Name == CaptureOrganizationBase.Info.FullyQualifiedElementName)
                {
                    // CaptureOrganization is one of the two mandatory entries, yet it is matched
                    // here like any optional child.
                    Elements.Add(new CaptureOrganizationBase(
                        node,
                        RecordType));
                }
                else if (node.Name == CaptureVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureVerticalPixelDensityValueBase(
                        node,
                        RecordType));
                }
                else if (node.Name == CaptureDeviceMonitoringModeCodeBase.Info.FullyQualifiedElementName)
                {
                    // This is the last known name; a node that gets past it reaches the catch-all
                    // branch below.
                    Elements.Add(new CaptureDeviceMonitoringModeCodeBase(
                        node,
                        RecordType));
                }
                else if (node.Name != An2K11_Xml.CommentId)
                {
                    // Unmatched nodes are kept rather than dropped, so they stay visible in
                    // Elements; only nodes named An2K11_Xml.CommentId are skipped.
                    Elements.Add(new UndefinedElement(
                        node,
                        Info,
                        RecordType));
                }
            }
        }
    }
}
