/*
 * Holds two Type 17 iris elements. Type17_ImageCaptureDetail is a container: its constructor sets
 * the mandatory children, then Parse walks the XML children and builds a typed capture element for
 * each recognised name, wrapping unknown ones as UndefinedElement and skipping comments.
 * Type17_IrisImageGazeAngleMeasure is a single value limited to one or two digits and checked
 * against the range 0 to 90.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.MakeModelSerialNumber;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage
{
    #region Class: Type17_ImageCaptureDetail
    /// <summary>
    /// XmlSerializer can write derived types held in Elements only when they are declared this way.
    /// Any new child type added to Parse would need its own attribute here.
    /// </summary>
    [XmlInclude(typeof(CaptureHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(CaptureDeviceModelTextBase))]
    [XmlInclude(typeof(CaptureVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(CaptureDeviceMonitoringModeCodeBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(CaptureLocationBase))]
    [XmlInclude(typeof(CaptureDeviceSerialNumberTextBase))]
    [XmlInclude(typeof(CaptureOrganizationBase))]
    [XmlInclude(typeof(CaptureUTCDateTimeBase))]
    [XmlInclude(typeof(CaptureDateBase))]
    [XmlInclude(typeof(CaptureDeviceIdentificationBase))]
    [XmlInclude(typeof(CaptureDeviceMakeTextBase))]
    //47    17    24    Image Capture Detail    ICD                    1        ---
    public class Type17_ImageCaptureDetail : ContainerElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageCaptureDetail", Xml_Namespace.Biom);

        #region Constructors
        /// <summary>
        /// Empty Constructor
        /// Needed for Serialization
        /// </summary>
        public Type17_ImageCaptureDetail()
        {
        }

        public Type17_ImageCaptureDetail(XmlNode root, uint recType)
            : base(root, recType)
        {
            // Capture date and capture organization are listed as mandatory. This list is set
            // before Parse runs, although Parse itself does not read it.
            MandatoryElements = new List<Xml_Information>
                                    {
                                        CaptureDateBase.Info,
                                        CaptureOrganizationBase.Info
                                    };
            // Runs at the end of construction, so every instance built from XML already has its
            // children in Elements.
            Parse();
        }
        #endregion


        #region Overrides
        /// <summary>
        /// Checks each child's name against the known types in turn, and the first match decides
        /// the element. A repeated child is added once per occurrence, so duplicates are kept.
        /// </summary>
        public override sealed void Parse()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                // Each branch passes the record type on, and several constructors also receive an
                // integer. CaptureDateBase additionally gets 5 and the mnemonic "ICD", while make,
                // model and serial number text all share the value 19.
                if (node.Name == CaptureLocationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureLocationBase(node, RecordType));
                else if (node.Name == CaptureUTCDateTimeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureUTCDateTimeBase(node, RecordType));
                else if (node.Name == CaptureDateBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDateBase(node, RecordType, 5, "ICD"));
                else if (node.Name == CaptureDeviceIdentificationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDeviceIdentificationBase(node, RecordType, 17));
                else if (node.Name == CaptureDeviceMakeTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDeviceMakeTextBase(node, RecordType, 19));
                else if (node.Name == CaptureDeviceModelTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDeviceModelTextBase(node, RecordType, 19));
                else if (node.Name == CaptureDeviceSerialNumberTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDeviceSerialNumberTextBase(node, RecordType, 19));
                else if (node.Name == CaptureHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureHorizontalPixelDensityValueBase(node, RecordType, 22));
                else if (node.Name == CaptureOrganizationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureOrganizationBase(node, RecordType));
                else if (node.Name == CaptureVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureVerticalPixelDensityValueBase(node, RecordType, 23));
                else if (node.Name == CaptureDeviceMonitoringModeCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDeviceMonitoringModeCodeBase(node, RecordType));
                else if (node.Name != An2K11_Xml.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }
        #endregion
    }
    #endregion

    #region Class: Type17_IrisImageGazeAngleMeasure
    //38    17    32    Iris Gaze Angle Measure        GAZ                25, 31    0..1    N[1..2]
    public class Type17_IrisImageGazeAngleMeasure : ValueElement
    {
        /// <summary>
        /// This element's name in the Biom namespace, separate from the container's Info above.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("IrisImageGazeAngleMeasure", Xml_Namespace.Biom);

        #region Constructors
        /// <summary>
        /// Empty Constructor
        /// Needed for Serialization
        /// </summary>
        public Type17_IrisImageGazeAngleMeasure()
        {
        }

        /// <summary>
        /// One or two digits only, so a three-digit value such as "120" fails the format regardless
        /// of the range check below.
        /// </summary>
        public Type17_IrisImageGazeAngleMeasure(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
        {
            // Both field number and mnemonic are set after the base constructor has received the
            // format.
            FieldNumber = 41;
            Mnemonic = "GAZ";
            // Zero to one occurrence, so the element is optional and may not repeat.
            CardinalityMin = 0;
            CardinalityMax = 1;
        }
        #endregion

        #region Overrides
        public override void Test()
        {
            base.Test();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Reads the value string, honouring AllowWhiteSpace, and checks it against fixed bounds at
        /// level L1.
        /// </summary>
        protected override Result TestValue()
        {
            var strParent = TestNameFormat(ValueTitle);
            var valueStr = GetValueString(AllowWhiteSpace);

            // The lower bound is passed as an unsigned literal and the upper bound as 90. For
            // example, "45" lies between them, while "91" is outside. Since the format admits two
            // digits at most, 99 is the largest value that could reach this check.
            return AssertTest.InclusiveRange(eLevel.L1, strParent, valueStr, 0u, 90);
        }
        #endregion
    }
    #endregion
}
