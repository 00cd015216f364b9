  /*
   * Describes the fixed header of the record as an ordered list of field objects.
   * SetupAvailableFields builds one empty prototype of each field type, while Parse builds the
   * same eleven types from raw bytes in the same order, so the two lists line up position for
   * position. Test adds nothing beyond the base checks, and AddXmlElements contributes no
   * elements.
   */
  using System.Linq;
  using System.Xml;
  using System.Xml.Serialization;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ANSI_INCITS_378_2004.Fields.Header;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

  namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ANSI_INCITS_378_2004
  {
    /// <summary>
    /// Registers each derived field type with XmlSerializer so that header fields held through the
    /// base type can be written to and read back from XML; a new field class needs a matching
    /// attribute here.
    /// </summary>
    [XmlInclude(typeof(VersionNumber))]
    [XmlInclude(typeof(ImageSizeInX))]
    [XmlInclude(typeof(ImageSizeInY))]
    [XmlInclude(typeof(X_Horizontal_Resolution))]
    [XmlInclude(typeof(Y_Vertical_Resolution))]
    [XmlInclude(typeof(NumberofFingerViews))]
    [XmlInclude(typeof(HeaderReserved))]
    [XmlInclude(typeof(RecordLength))]
    [XmlInclude(typeof(FormatIdentifier))]
    [XmlInclude(typeof(CBEFFProductIdentifier))]
    [XmlInclude(typeof(CaptureEquipmentComplianceandIdentifier))]

    public class ANSI_INCITS_378_Header : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Header
    {
      /// <summary>
      /// Adds available Header fields to AvailableField list
      /// </summary>
      public override void SetupAvailableFields()
      {
        // Clearing first keeps repeated calls from stacking duplicate prototypes.
        AvailableFields.Clear();
        AvailableFields.Add(new FormatIdentifier());
        AvailableFields.Add(new VersionNumber());
        AvailableFields.Add(new RecordLength());
        AvailableFields.Add(new CBEFFProductIdentifier());
        AvailableFields.Add(new CaptureEquipmentComplianceandIdentifier());
        AvailableFields.Add(new ImageSizeInX());
        AvailableFields.Add(new ImageSizeInY());
        AvailableFields.Add(new X_Horizontal_Resolution());
        AvailableFields.Add(new Y_Vertical_Resolution());

        AvailableFields.Add(new NumberofFingerViews());
        AvailableFields.Add(new HeaderReserved());
      }

      /// <summary>
      /// Parses out field in header
      /// </summary>
      public override void Parse(byte[] data, ulong index)
      {
        // Each constructor gets index + Length as its start offset, evaluated at the moment of its
        // own call, so reordering these lines changes which bytes each field reads. Fields is not
        // cleared, so a second Parse call appends another eleven entries.
        Fields.Add(new FormatIdentifier(data, index + Length));
        Fields.Add(new VersionNumber(data, index + Length));
        Fields.Add(new RecordLength(data, index + Length));
        Fields.Add(new CBEFFProductIdentifier(data, index + Length));
        Fields.Add(new CaptureEquipmentComplianceandIdentifier(data, index + Length));
        Fields.Add(new ImageSizeInX(data, index + Length));
        Fields.Add(new ImageSizeInY(data, index + Length));
        Fields.Add(new X_Horizontal_Resolution(data, index + Length));
        Fields.Add(new Y_Vertical_Resolution(data, index + Length));
        Fields.Add(new NumberofFingerViews(data, index + Length));
        Fields.Add(new HeaderReserved(data, index + Length));
      }

      /// <summary>
      /// abstract function addes XML showing differences from ASCII
      /// </summary>
      public override void AddXmlElements(XmlDocument doc, XmlElement root)
      {
      }

      /// <summary>
      /// Runs all tests for ANSI_INCITS_378_2004 Header
      /// </summary>
      public override void Test()
      {
        base.Test();
      }
    }
  }
