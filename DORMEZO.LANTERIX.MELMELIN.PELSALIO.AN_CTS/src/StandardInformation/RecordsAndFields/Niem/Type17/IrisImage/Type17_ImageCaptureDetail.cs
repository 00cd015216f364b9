/*
 * Builds the image capture detail container from an XML element, naming the capture date and the
 * capturing organization as mandatory children and then calling Refine. Refine reads each direct
 * child once and maps its fully qualified name to one of eleven shared capture types from the
 * common groups and simple elements. A comment element is skipped, and any other child becomes an
 * UndefinedElement. Unlike the field classes beside it, this container sets no field number,
 * mnemonic or cardinality. Several children instead receive a number as an extra constructor
 * argument.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.MakeModelSerialNumber;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage
{
    /// <summary>
    /// Lists all twelve types Refine can place in Elements, so that XmlSerializer recognises each
    /// derived type when serialising the collection.
    /// </summary>
    [XmlInclude(typeof (CaptureUTCDateTimeBase))]
    [XmlInclude(typeof (CaptureLocationBase))]
    [XmlInclude(typeof (CaptureHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof (CaptureOrganizationBase))]
    [XmlInclude(typeof (CaptureVerticalPixelDensityValueBase))]
    [XmlInclude(typeof (CaptureDeviceMonitoringModeCodeBase))]
    [XmlInclude(typeof (UndefinedElement))]
    [XmlInclude(typeof (CaptureDeviceSerialNumberTextBase))]
    [XmlInclude(typeof (CaptureDateBase))]
    [XmlInclude(typeof (CaptureDeviceIdentificationBase))]
    [XmlInclude(typeof (CaptureDeviceMakeTextBase))]
    [XmlInclude(typeof (CaptureDeviceModelTextBase))]
    public class Type17_ImageCaptureDetail : ContainerElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageCaptureDetail", Xml_Namespace.Biom);

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; this one sets no mandatory list
        /// and does not call Refine, so it builds no children itself.
        /// </summary>
        public Type17_ImageCaptureDetail()
        {
        }

        public Type17_ImageCaptureDetail(XElement root, uint recType) : base(root, recType)
        {
            MandatoryElements = new List<Xml_Information>
            {
                CaptureDateBase.Info,
                CaptureOrganizationBase.Info
            };

            // Refine appends to Elements without clearing it, so calling it again would add every
            // child a second time.
            Refine();
        }

        /// <summary>
        /// Sealed because the constructor calls it: no subclass can override a virtual method that
        /// would otherwise run before the subclass's own constructor body.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XElement one in RootNode.Elements())
            {
                // The first matching branch wins, and a repeated child adds one object per
                // occurrence.
                if (one.FullyQualifiedName() == CaptureLocationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureLocationBase(one, RecordType));
                }
                else if (one.FullyQualifiedName() == CaptureUTCDateTimeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureUTCDateTimeBase(one, RecordType));
                }
                else if (one.FullyQualifiedName() == CaptureDateBase.Info.FullyQualifiedElementName)
                {
                    // The capture date is the only child here given a mnemonic, "ICD", and a
                    // descriptive label, both passed as constructor strings.
                    Elements.Add(new CaptureDateBase(one, RecordType, "ICD", "Iris Capture Date"));
                }
                else if (one.FullyQualifiedName() == CaptureDeviceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    // These numeric arguments differ by child: 17 for device identification, 19
                    // shared by make, model and serial number, and 22 and 23 for the horizontal
                    // and vertical pixel densities.
                    Elements.Add(new CaptureDeviceIdentificationBase(one, RecordType, 17));
                }
                else if (one.FullyQualifiedName() == CaptureDeviceMakeTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceMakeTextBase(one, RecordType, 19));
                }
                else if (one.FullyQualifiedName() == CaptureDeviceModelTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceModelTextBase(one, RecordType, 19));
                }
                else if (one.FullyQualifiedName() == CaptureDeviceSerialNumberTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceSerialNumberTextBase(one, RecordType, 19));
                }
                else if (one.FullyQualifiedName() == CaptureHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureHorizontalPixelDensityValueBase(one, RecordType, 22));
                }
                else if (one.FullyQualifiedName() == CaptureOrganizationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureOrganizationBase(one, RecordType));
                }
                else if (one.FullyQualifiedName() == CaptureVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureVerticalPixelDensityValueBase(one, RecordType, 23));
                }
                else if (one.FullyQualifiedName() == CaptureDeviceMonitoringModeCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceMonitoringModeCodeBase(one, RecordType));
                }
                else if (one.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(one, Info, RecordType));
                }
            }
        }
    }
}
