/*
 * Builds the image capture detail container of a plantar image record from an XML node, walking
 * its children once and adding each recognised child to Elements, wrapped in its shared element
 * class, in document order. Eleven child kinds are recognised: capture location, date, UTC time,
 * organization, device identification, make, model, serial number, horizontal and vertical pixel
 * density, and monitoring mode. Comment nodes are dropped and any other child becomes an
 * UndefinedElement tagged with this container's Info. A second class gives the fingerprint
 * impression capture category code for this record type, keeping its base unchanged but narrowing
 * the accepted values to 28 through 31.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type19_PackagePlantarImageRecord.PlantarImage.ImageCaptureDetail
{
    // Base Of Variant
    [XmlInclude(typeof(CaptureDeviceMonitoringModeCodeBase))]
    [XmlInclude(typeof(CaptureUTCDateTimeBase))]
    [XmlInclude(typeof(CaptureDateBase))]
    [XmlInclude(typeof(CaptureLocationBase))]
    [XmlInclude(typeof(CaptureOrganizationBase))]
    [XmlInclude(typeof(CaptureDeviceIdentificationBase))]
    [XmlInclude(typeof(CaptureDeviceMakeTextBase))]
    [XmlInclude(typeof(CaptureDeviceModelTextBase))]
    [XmlInclude(typeof(CaptureDeviceSerialNumberTextBase))]
    [XmlInclude(typeof(CaptureVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(CaptureHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type19_ImageCaptureDetail : ContainerElement
    {
        /// <summary>
        /// Shared descriptor of this container's element name, also passed to each UndefinedElement
        /// that Parse creates.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(@"ImageCaptureDetail", Xml_Namespace.Biom);

        /// <summary>
        /// Parameterless constructor for XmlSerializer; it parses nothing and leaves Elements
        /// unfilled.
        /// </summary>
        public Type19_ImageCaptureDetail() { }

        public Type19_ImageCaptureDetail(XmlNode root, uint recType)
            : base(root, recType)
        {
            // Parse reads RootNode and RecordType, which this class never sets, so it must run
            // after the base constructor.
            Parse();
        }
        /// <summary>
        /// Sealed so the constructor's call always runs this version. Each child is matched by
        /// exact, case-sensitive equality of XmlNode.Name, prefix included. A repeated child adds a
        /// new element each time, and nothing here checks that any particular child is present.
        /// </summary>
        public sealed override void Parse()
        {
            foreach (XmlNode element in RootNode.ChildNodes)
            {
                // The date element is the only child given extra constructor arguments, 5 and
                // "PCD"; all others receive just the node and RecordType.
                if (element.Name == CaptureLocationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureLocationBase(element, RecordType));
                else if (element.Name == CaptureUTCDateTimeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureUTCDateTimeBase(element, RecordType));
                else if (element.Name == CaptureDateBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDateBase(element, RecordType, 5, "PCD"));
                else if (element.Name == CaptureDeviceIdentificationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDeviceIdentificationBase(element, RecordType));
                else if (element.Name == CaptureDeviceMakeTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDeviceMakeTextBase(element, RecordType));
                else if (element.Name == CaptureDeviceModelTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDeviceModelTextBase(element, RecordType));
                else if (element.Name == CaptureDeviceSerialNumberTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDeviceSerialNumberTextBase(element, RecordType));
                else if (element.Name == CaptureHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureHorizontalPixelDensityValueBase(element, RecordType));
                else if (element.Name == CaptureOrganizationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureOrganizationBase(element, RecordType));
                else if (element.Name == CaptureVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureVerticalPixelDensityValueBase(element, RecordType));
                else if (element.Name == CaptureDeviceMonitoringModeCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDeviceMonitoringModeCodeBase(element, RecordType));
                else if (element.Name != An2K11_Xml.CommentId)
                    Elements.Add(new UndefinedElement(element, Info, RecordType));
            }
        }
    }

    /*This element is not parsed by this unit, but needs to be present for 
    * completeness of the specification.*/

    public class Type19_FingerprintImageImpressionCaptureCategoryCode : FingerprintImageImpressionCaptureCategoryCodeBase
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer.
        /// </summary>
        public Type19_FingerprintImageImpressionCaptureCategoryCode() { }

        /// <summary>
        /// Passes straight through to the base constructor; only the value test differs from the
        /// base.
        /// </summary>
        public Type19_FingerprintImageImpressionCaptureCategoryCode(XmlNode root, uint recType)
            : base(root, recType)
        { }

        /// <summary>
        /// Reads the value text, honouring AllowWhiteSpace, and applies an inclusive range check at
        /// level L1 with bounds 28 and 31: "28" and "31" pass, "27" and "32" fail.
        /// </summary>
        protected override PELSALIO.Library.Classes.Result TestValue()
        {
            string testName = TestNameFormat(ValueTitle);
            string valueString = GetValueString(AllowWhiteSpace);
            return Library.AssertTest.InclusiveRange(PELSALIO.Library.Enumerations.eLevel.L1,
            testName, valueString, 28u, 31);
        }
    }
}
