/*
 * Builds the capture-detail container for a fingerprint impression from its XML node. The main
 * constructor names capture date and capture organization as mandatory elements, then calls Parse.
 * Parse walks the root node's children and turns each into a typed element by comparing its name
 * with each known type's fully qualified name. Comment nodes are dropped. Any other unmatched
 * child is kept as an UndefinedElement tagged with this container's Info, so unknown content stays
 * in Elements. The XmlInclude attributes list the runtime types Parse can place in Elements so the
 * XML serializer can handle them.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.MakeModelSerialNumber;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord.FingerImpressionImage.ImageCaptureDetail;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord.FingerImpressionImage.ImageCaptureDetail
{
    /// <summary>
    /// Class that defines the Type14_ImageCaptureDetail container element.
    /// </summary>
    [XmlInclude(typeof(CaptureOrganizationBase))]
    [XmlInclude(typeof(CaptureDateBase))]
    [XmlInclude(typeof(CaptureDeviceIdentificationBase))]
    [XmlInclude(typeof(CaptureDeviceMakeTextBase))]
    [XmlInclude(typeof(CaptureDeviceModelTextBase))]
    [XmlInclude(typeof(CaptureDeviceSerialNumberTextBase))]
    [XmlInclude(typeof(CaptureHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(CaptureLocationBase))]
    [XmlInclude(typeof(CaptureVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(CaptureDeviceMonitoringModeCodeBase))]
    [XmlInclude(typeof(Type14_CaptureIdentification))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(CaptureUTCDateTimeBase))]
    public class Type14_ImageCaptureDetail : ContainerElement
    {
        #region Xml_Information

        /// <summary>
        /// Information related to the Type_14_ImageCaptureDetail container element.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ImageCaptureDetail", Xml_Namespace.Biom);

        #endregion Xml_Information

        #region Constructors

        /// <summary>
        /// Empty Constructor
        /// </summary>
        public Type14_ImageCaptureDetail()
        {

        }

        /// <summary>
        /// Main constructor.
        /// </summary>
        /// <param name="root">is the root XML node from which the instance is created.</param>
        /// <param name="recType">is the record type.</param>
        public Type14_ImageCaptureDetail(XmlNode root, uint recType)
            : base(root, recType)
        {
            // Parse does not read this list. It only records which children are required, and
            // nothing here reports a missing one.
            MandatoryElements = new List<Xml_Information> { CaptureDateBase.Info, CaptureOrganizationBase.Info };
            // Parse must run after MandatoryElements is set and is sealed, so subclasses cannot
            // change what construction produces.
            Parse();
        }

        #endregion Constructors

        #region Elements

        public sealed override void Parse()
        {
            // Children are handled in document order. A repeated child name produces one element
            // per occurrence, so duplicates are not merged.
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                // Each branch ends with continue, so a node is wrapped once, and the first
                // matching name wins over the later checks and the undefined fallback.
                if (node.Name == CaptureLocationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureLocationBase(node, RecordType));
                    continue;
                }

                if (node.Name == CaptureUTCDateTimeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureUTCDateTimeBase(node, RecordType));
                    continue;
                }

                if (node.Name == CaptureDateBase.Info.FullyQualifiedElementName)
                {
                    // This is the only child built with extra arguments. The caller supplies field
                    // number 5 and mnemonic FCD rather than leaving them to the date type itself.
                    Elements.Add(new CaptureDateBase(node, RecordType, 5, "FCD"));
                    continue;
                }


                if (node.Name == CaptureDeviceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceIdentificationBase(node, RecordType));
                    continue;
                }

                if (node.Name == CaptureDeviceMakeTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceMakeTextBase(node, RecordType));
                    continue;
                }

                if (node.Name == CaptureDeviceModelTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceModelTextBase(node, RecordType));
                    continue;
                }

                if (node.Name == CaptureDeviceSerialNumberTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceSerialNumberTextBase(node, RecordType));
                    continue;
                }

                if (node.Name == CaptureHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureHorizontalPixelDensityValueBase(node, RecordType));
                    continue;
                }

                // Capture organization is matched like any other child. Its mandatory status is
                // not enforced while parsing.
                if (node.Name == CaptureOrganizationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureOrganizationBase(node, RecordType));
                    continue;
                }

                if (node.Name == CaptureVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureVerticalPixelDensityValueBase(node, RecordType));
                    continue;
                }

                if (node.Name == CaptureDeviceMonitoringModeCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceMonitoringModeCodeBase(node, RecordType));
                    continue;
                }

                // This is the one child type specific to this record. Every other branch builds a
                // shared base type.
                if (node.Name == Type14_CaptureIdentification.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type14_CaptureIdentification(node, RecordType));
                    continue;
                }


                // Comment nodes produce no element at all, which keeps them from being counted as
                // undefined content.
                if (node.Name == An2K11_Xml.CommentId)
                {
                    continue;
                }
                //if we reach this point then it is an undefined element
                Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }

        #endregion Elements
    }
}
