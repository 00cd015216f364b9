/*
 * Builds the typed children of an image capture detail node for the 2013 form of record type 10.
 * The node-taking constructor first lists the entries that must be present, then calls Refine.
 * Refine walks the node's direct children in document order and matches each by qualified name
 * against a fixed set of capture element classes: location, UTC time, capture date, date estimate
 * range, device identification, make, model, serial number, horizontal and vertical pixel density,
 * organization and monitoring mode. Each match is wrapped, given the container's RecordType and
 * appended to Elements. Any other child except a comment becomes an UndefinedElement.
 */
#region Dependencies

using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.MakeModelSerialNumber;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.ImageCaptureDetail_2013
{
    /// <summary>
    ///     Type 10 Package Facial and SMT Image Record, Face Image Capture Detail.
    /// </summary>
    [XmlInclude(typeof(CaptureDeviceIdentificationBase))]
    [XmlInclude(typeof(CaptureDeviceModelTextBase))]
    [XmlInclude(typeof(CaptureDeviceSerialNumberTextBase))]
    [XmlInclude(typeof(CaptureDeviceMakeTextBase))]
    [XmlInclude(typeof(CaptureDeviceMonitoringModeCodeBase))]
    [XmlInclude(typeof(CaptureLocationBase))]
    [XmlInclude(typeof(CaptureUTCDateTimeBase))]
    [XmlInclude(typeof(Type10_CaptureDate_2013))]
    [XmlInclude(typeof(ImageCaptureDateEstimateRangeBase_2013))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(CaptureHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(Records.Niem.Common.Groups.CaptureOrganization_2013.CaptureOrganizationBase_2013))]
    [XmlInclude(typeof(CaptureVerticalPixelDensityValueBase))]
    public class Type10_ImageCaptureDetail_2013 : ContainerElement
    {
        #region Fields

        /// <summary>
        ///     Information about the element(s).
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ImageCaptureDetail", Xml_Namespace.Biom);

        #endregion

        #region Constructors

        /// <summary>
        /// </summary>
        public Type10_ImageCaptureDetail_2013()
        {
        }

        /// <summary>
        /// </summary>
        /// <param name="root">Node from the Xml document.</param>
        /// <param name="recType">Record type of the element it is in.</param>
        public Type10_ImageCaptureDetail_2013(XmlNode root, uint recType) : base(root, recType)
        {
            // The required entries are named by the Info of CaptureDateBase and
            // CaptureOrganizationBase. Refine builds the date as Type10_CaptureDate_2013, a
            // subclass of CaptureDateBase, and the organization as CaptureOrganizationBase_2013.
            MandatoryElements = new System.Collections.Generic.List<Xml_Information>
            {
                CaptureDateBase.Info,
                Records.Niem.Common.Groups.CaptureOrganization.CaptureOrganizationBase.Info
            };
            // Refine runs from the constructor, after MandatoryElements is set. Because this
            // override is sealed, no subclass can replace it and run its own code before its own
            // constructor body has executed.
            Refine();
        }

        #endregion

        #region Methods
        
        /// <summary>
        /// </summary>
        public override sealed void Refine()
        {
            // The if/else chain stops at the first equal name, so each child yields exactly one
            // entry or, for a comment, none. Two children with the same name give two entries.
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
                else if (node.Name == Type10_CaptureDate_2013.Info.FullyQualifiedElementName)
                {
                    // The capture date is wrapped as Type10_CaptureDate_2013, which tests its
                    // value through ValueElementTests.TestLocalDateXml.
                    Elements.Add(new Type10_CaptureDate_2013(node, RecordType));
                }
                else if (node.Name == ImageCaptureDateEstimateRangeBase_2013.Info.FullyQualifiedElementName)
                {
                    // This is the only child built with a third constructor argument, and the
                    // value 34 is passed as given.
                    Elements.Add(new ImageCaptureDateEstimateRangeBase_2013(node, RecordType, 34));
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
                else if (node.Name == Records.Niem.Common.Groups.CaptureOrganization_2013.CaptureOrganizationBase_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Records.Niem.Common.Groups.CaptureOrganization_2013.CaptureOrganizationBase_2013(node, RecordType));
                }
                else if (node.Name == CaptureVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureVerticalPixelDensityValueBase(node, RecordType));
                }
                else if (node.Name == CaptureDeviceMonitoringModeCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceMonitoringModeCodeBase(node, RecordType));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    // A child with any other name, other than a comment, is kept as an
                    // UndefinedElement built with this container's Info and RecordType, so it
                    // stays in Elements rather than being dropped.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        #endregion
    }
}
