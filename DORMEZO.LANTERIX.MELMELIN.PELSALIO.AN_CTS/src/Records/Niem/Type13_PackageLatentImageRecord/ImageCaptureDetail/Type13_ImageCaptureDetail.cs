/*
 * Turns the child nodes of a Type-13 image capture detail XML node into typed element objects. The
 * constructor first records the two child names that must be present and then calls Refine. Refine
 * scans the children once, wraps each recognized name in its matching type, skips comment nodes
 * and keeps anything else as an UndefinedElement. No cardinality is set here, so those values come
 * from the base ContainerElement.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.ImageCaptureDetail
{
  using System.Xml;
  using Common.Groups.CaptureLocation;
  using Common.Groups.CaptureOrganization;
  using Common.Groups.MakeModelSerialNumber;
  using Common.Simple;
  using Classes;
  using Classes.Niem;
  using Classes.Niem.ElementTypes;
  using UndefinedRecord;
  using Utilities.NiemUtils;

  /// <summary>
  /// Type-13 IMAGE CAPTURE DETAIL
  /// </summary>
  [System.Xml.Serialization.XmlInclude(typeof(CaptureDeviceMakeTextBase))]
  [System.Xml.Serialization.XmlInclude(typeof(CaptureLocationBase))]
  [System.Xml.Serialization.XmlInclude(typeof(CaptureUTCDateTimeBase))]
  [System.Xml.Serialization.XmlInclude(typeof(CaptureDateBase))]
  [System.Xml.Serialization.XmlInclude(typeof(CaptureDeviceIdentificationBase))]
  [System.Xml.Serialization.XmlInclude(typeof(CaptureVerticalPixelDensityValueBase))]
  [System.Xml.Serialization.XmlInclude(typeof(CaptureDeviceModelTextBase))]
  [System.Xml.Serialization.XmlInclude(typeof(CaptureDeviceSerialNumberTextBase))]
  [System.Xml.Serialization.XmlInclude(typeof(CaptureOrganizationBase))]
  [System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
  [System.Xml.Serialization.XmlInclude(typeof(CaptureHorizontalPixelDensityValueBase))]
  public class Type13_ImageCaptureDetail : ContainerElement
  {
    /// <summary>
    /// NIEM metadata
    /// </summary>
    public static readonly Xml_Information Info = new Xml_Information("ImageCaptureDetail", Xml_Namespace.Biom);

    /// <summary>
    /// Initializes a new instance of the Type13_ImageCaptureDetail class.
    /// Default constructor
    /// </summary>
    public Type13_ImageCaptureDetail()
    {
    }

    /// <summary>
    /// Initializes a new instance of the Type13_ImageCaptureDetail class.
    /// </summary>
    /// <param name="root">Xml node that defines the Element</param>
    /// <param name="recType">Type of AN record.</param>
    public Type13_ImageCaptureDetail(XmlNode root, uint recType)
      : base(root, recType)
    {
      // Only the capture date and capture organization are required. Location, UTC time, device
      // identification, make, model, serial number and both pixel densities are parsed when
      // present but are optional.
      MandatoryElements = new System.Collections.Generic.List<Xml_Information>(new[]
      {
        CaptureDateBase.Info,
        CaptureOrganizationBase.Info
      });

      // Refine must run after the mandatory list is set and after the base constructor has
      // received root and recType. Because it is sealed, this constructor call cannot reach a
      // further override.
      Refine();
    }

    /// <inheritdoc />
    public sealed override void Refine()
    {
      // The children are visited in document order, and each child yields at most one element, so
      // repeated names give repeated entries. Node names are compared exactly, and the first match
      // wins.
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
          // The capture date is given the LCD mnemonic and the label Latent Capture Date, which
          // fixes how this shared date type identifies itself inside the Type-13 record.
          Elements.Add(new CaptureDateBase(node, RecordType, "LCD", "Latent Capture Date"));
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
        else if (node.Name == SharedConstants.CommentId)
        {
          // Comments are ignored
        }
        else
        {
          // Unknown children are kept rather than dropped, and each is tagged with this
          // container's Info.
          Elements.Add(new UndefinedElement(node, Info, RecordType));
        }
      }
    }
  }
}
