/*
 * Parses an image capture detail XML element into typed child wrappers and defines the capture
 * date wrapper it uses. The XML constructor of Type10_ImageCaptureDetail_2013 sets a mandatory
 * list and calls Refine. Refine walks the direct children in order and appends one wrapper per
 * child to the inherited Elements. It uses Type10_CaptureDate_2013 for dates,
 * ImageCaptureDateEstimateRangeBase_2013 for estimate ranges and CaptureOrganizationBase_2013 for
 * organizations. Unknown children become UndefinedElement entries, and comment children are
 * dropped. Type10_CaptureDate_2013 is built through CaptureDateBase with fixed code and label
 * strings and replaces its date check with a local date XML test.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureOrganization_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.MakeModelSerialNumber;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageCaptureDetail_2013
{
    /// <summary>
    /// Lists for XmlSerializer all thirteen element types that Refine can put into Elements. A
    /// branch added to Refine without a matching attribute here leaves that type unregistered.
    /// </summary>
    [XmlInclude(typeof(Type10_CaptureDate_2013))]
    [XmlInclude(typeof(CaptureDeviceIdentificationBase))]
    [XmlInclude(typeof(CaptureLocationBase))]
    [XmlInclude(typeof(CaptureUTCDateTimeBase))]
    [XmlInclude(typeof(ImageCaptureDateEstimateRangeBase_2013))]
    [XmlInclude(typeof(CaptureDeviceSerialNumberTextBase))]
    [XmlInclude(typeof(CaptureHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(CaptureOrganizationBase_2013))]
    [XmlInclude(typeof(CaptureVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(CaptureDeviceMonitoringModeCodeBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(CaptureDeviceModelTextBase))]
    [XmlInclude(typeof(CaptureDeviceMakeTextBase))]
    public class Type10_ImageCaptureDetail_2013 : ContainerElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageCaptureDetail", Xml_Namespace.Biom);

        /// <summary>
        /// This parameterless constructor is needed for XmlSerializer. It sets no mandatory list
        /// and parses nothing.
        /// </summary>
        public Type10_ImageCaptureDetail_2013()
        {
        }

        public Type10_ImageCaptureDetail_2013(XElement root, uint recType) : base(root, recType)
        {
            MandatoryElements = new List<Xml_Information> { CaptureDateBase.Info, CaptureOrganizationBase.Info };
            Refine();
        }

        /// <summary>
        /// The method is sealed because the constructor calls it. The first name that matches in
        /// this fixed order decides the wrapper, so each child yields at most one entry. Repeated
        /// names produce repeated entries, and a root with no child elements adds nothing.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XElement childNode in RootNode.Elements())
            {
                if (childNode.FullyQualifiedName() == CaptureLocationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureLocationBase(childNode, RecordType));
                }
                else if (childNode.FullyQualifiedName() == CaptureUTCDateTimeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureUTCDateTimeBase(childNode, RecordType));
                }
                else if (childNode.FullyQualifiedName() == Type10_CaptureDate_2013.Info.FullyQualifiedElementName)
                {
                    // Dates are wrapped in the subclass below, so this element's TestDate override
                    // applies to them.
                    Elements.Add(new Type10_CaptureDate_2013(childNode, RecordType));
                }
                else if (childNode.FullyQualifiedName() == ImageCaptureDateEstimateRangeBase_2013.Info.FullyQualifiedElementName)
                {
                    // Only this branch passes an extra fixed argument, 34, to its wrapper's
                    // constructor.
                    Elements.Add(new ImageCaptureDateEstimateRangeBase_2013(childNode, RecordType, 34));
                }
                else if (childNode.FullyQualifiedName() == CaptureDeviceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceIdentificationBase(childNode, RecordType));
                }
                else if (childNode.FullyQualifiedName() == CaptureDeviceMakeTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceMakeTextBase(childNode, RecordType));
                }
                else if (childNode.FullyQualifiedName() == CaptureDeviceModelTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceModelTextBase(childNode, RecordType));
                }
                else if (childNode.FullyQualifiedName() == CaptureDeviceSerialNumberTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceSerialNumberTextBase(childNode, RecordType));
                }
                else if (childNode.FullyQualifiedName() == CaptureHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureHorizontalPixelDensityValueBase(childNode, RecordType));
                }
                else if (childNode.FullyQualifiedName() == CaptureOrganizationBase_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureOrganizationBase_2013(childNode, RecordType));
                }
                else if (childNode.FullyQualifiedName() == CaptureVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureVerticalPixelDensityValueBase(childNode, RecordType));
                }
                else if (childNode.FullyQualifiedName() == CaptureDeviceMonitoringModeCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceMonitoringModeCodeBase(childNode, RecordType));
                }
                else if (childNode.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(childNode, Info, RecordType));
                }
            }
        }
    }

    /// <summary>
    /// This capture date element delegates its construction entirely to CaptureDateBase, with the
    /// code "PHD" and the label "Photo Capture Date". The attributes register UndefinedElement and
    /// three Info_XX_005 description types with XmlSerializer.
    /// </summary>
    [XmlInclude(typeof (UndefinedElement))]
    [XmlInclude(typeof (Info_XX_005_Niem_2011))]
    [XmlInclude(typeof (Info_XX_005_Y_Niem_2011))]
    [XmlInclude(typeof (Info_XX_005_YM_Niem_2011))]
    public class Type10_CaptureDate_2013 : CaptureDateBase
    {
        /// <summary>
        /// This field is declared on this class, so Type10_CaptureDate_2013.Info, which the
        /// container's Refine matches against, resolves here instead of to CaptureDateBase.Info.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("CaptureDate", Xml_Namespace.Biom);

        /// <summary>
        /// This parameterless constructor is needed for XmlSerializer.
        /// </summary>
        public Type10_CaptureDate_2013()
        {
        }

        public Type10_CaptureDate_2013(XElement root, uint recType): base(root, recType, "PHD", "Photo Capture Date")
        {
        }

        /// <summary>
        /// Replaces the base date check. The result comes entirely from
        /// ValueElementTests.TestLocalDateXml, applied to this element with its flag argument set
        /// to true.
        /// </summary>
        protected override Result TestDate()
        {
            return ValueElementTests.TestLocalDateXml(this, true);
        }
    }
}
