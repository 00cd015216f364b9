/*
 * Wraps a Type-15 ImageCaptureDetail XML element from the Biom namespace as a container of typed
 * child elements. The XElement constructor marks the capture date and capture organization as
 * mandatory and then calls Refine. Refine walks each direct child, compares its fully qualified
 * name with the Info of each known capture type, and appends a matching wrapper to Elements.
 * Children that match nothing and are not the shared comment id are kept as UndefinedElement
 * tagged with this container's Info, so they stay visible instead of being dropped.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.MakeModelSerialNumber;

//Start of user code for additional using statements
//End of user code

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type15.PalmprintImage.ImageCaptureDetail
{

    /// <summary>
    /// XmlSerializer only recognizes derived types that are declared with XmlInclude, so each
    /// wrapper type that Refine can add to Elements is listed here. A new branch in Refine needs a
    /// matching attribute here.
    /// </summary>
    [XmlInclude(typeof(CaptureDeviceIdentificationBase))]
    [XmlInclude(typeof(CaptureDeviceMakeTextBase))]
    [XmlInclude(typeof(CaptureDeviceModelTextBase))]
    [XmlInclude(typeof(CaptureDeviceSerialNumberTextBase))]
    [XmlInclude(typeof(CaptureLocationBase))]
    [XmlInclude(typeof(CaptureOrganizationBase))]
    [XmlInclude(typeof(CaptureVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(CaptureDeviceMonitoringModeCodeBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(CaptureHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(CaptureUTCDateTimeBase))]
    [XmlInclude(typeof(CaptureDateBase))]
    public class Type15_ImageCaptureDetail : ContainerElement
    {
        #region Class fields

        /// <summary>
        /// Refine hands this Info to each UndefinedElement so that unknown children are reported
        /// against ImageCaptureDetail.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ImageCaptureDetail", Xml_Namespace.Biom);

        #endregion

        #region Constructors

        /// <summary>
        /// Builds an empty instance with no XML root; it sets no mandatory list and does not call
        /// Refine, so Elements is not populated here.
        /// </summary>
        public Type15_ImageCaptureDetail()
            : base()
        {
            //Start of user code for default constructor
            //End of user code
        }

        /// <summary>
        /// Only these two entries are listed as mandatory; the other recognized capture children
        /// are listed nowhere in this list.
        /// </summary>
        public Type15_ImageCaptureDetail(XElement root, UInt32 recType)
            : base(root, recType)
        {
            //Mandatory Elements
            MandatoryElements = new List<Xml_Information> {
                CaptureDateBase.Info,
                CaptureOrganizationBase.Info
            };

            // Runs after the base constructor has set RootNode and RecordType, which Refine reads
            // for every child it wraps.
            Refine();
            //Start of user code for additional constructor items   
            //End of user code
        }
        #endregion

        #region Functionality

        /// <summary>
        /// Refine is sealed because it is called from the constructor, and a further override would
        /// otherwise run before the derived constructor body.
        /// </summary>
        public sealed override void Refine()
        {
            // Only direct children are inspected, in document order; nested content is left to
            // each child's own wrapper, and a repeated child name adds one entry per occurrence.
            foreach (var element in RootNode.Elements())
            {
                if (element.FullyQualifiedName() == CaptureLocationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureLocationBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == CaptureUTCDateTimeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureUTCDateTimeBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == CaptureDateBase.Info.FullyQualifiedElementName)
                {
                    // Unlike the other children, the capture date also receives the strings "PCD"
                    // and "Palmprint Capture Date", so it is labeled for this palmprint record.
                    Elements.Add(new CaptureDateBase(element, RecordType, "PCD", "Palmprint Capture Date"));
                }
                else if (element.FullyQualifiedName() == CaptureDeviceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceIdentificationBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == CaptureDeviceMakeTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceMakeTextBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == CaptureDeviceModelTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceModelTextBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == CaptureDeviceSerialNumberTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceSerialNumberTextBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == CaptureHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureHorizontalPixelDensityValueBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == CaptureOrganizationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureOrganizationBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == CaptureVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureVerticalPixelDensityValueBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == CaptureDeviceMonitoringModeCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceMonitoringModeCodeBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    // The comment element is skipped entirely; any other unmatched name ends up
                    // here.
                    Elements.Add(new UndefinedElement(element, Info, RecordType));
                }
            }
        }
        #endregion
    }
}
