/*
 * Reads and describes the record's fixed header. Parse reads ten header fields in a set order from
 * a given offset, and SetupAvailableFields lists the same ten field types in the same order. Test
 * runs the base header checks and then a local step that does nothing. XML output adds no
 * elements.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005;

using System.Xml.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.Fields.Header;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;

public class ISO_IEC_19794_2_Header : Header
    {
    public override void AddXmlElements(XDocument doc, XElement root)
        {
        }

    public override void Parse(byte[] data, ulong index)
        {
        // Each field starts at the start offset plus the header's current Length, so the order of
        // these calls is the order the fields are read from the bytes.
        Fields.Add(new FormatIdentifier(data, (index + Length)));
        Fields.Add(new Fields.Header.VersionNumber(data, (index + Length)));
        Fields.Add(new Fields.Header.RecordLength(data, (index + Length)));
        Fields.Add(new Capture_EquipmentCert_DeviceTypeID(data, (index + Length)));
        Fields.Add(new ImageSize_X(data, (index + Length)));
        Fields.Add(new ImageSize_Y(data, (index + Length)));
        Fields.Add(new X_Resolution(data, (index + Length)));
        Fields.Add(new Y_Resolution(data, (index + Length)));
        Fields.Add(new NumberOfFingerViews(data, (index + Length)));
        Fields.Add(new Reserved(data, (index + Length)));
        }

    public override void SetupAvailableFields()
        {
        // Clearing first stops repeated calls from listing each field type twice.
        AvailableFields.Clear();

        AvailableFields.Add(new FormatIdentifier());
        AvailableFields.Add(new Fields.Header.VersionNumber());
        AvailableFields.Add(new RecordLength());
        AvailableFields.Add(new Capture_EquipmentCert_DeviceTypeID());
        AvailableFields.Add(new ImageSize_X());
        AvailableFields.Add(new ImageSize_Y());
        AvailableFields.Add(new X_Resolution());
        AvailableFields.Add(new Y_Resolution());
        AvailableFields.Add(new NumberOfFingerViews());
        AvailableFields.Add(new Reserved());
        }

    public override void Test()
        {
        base.Test();

        MoreTest();
        }

    private static void MoreTest()
        {
        }
    }
