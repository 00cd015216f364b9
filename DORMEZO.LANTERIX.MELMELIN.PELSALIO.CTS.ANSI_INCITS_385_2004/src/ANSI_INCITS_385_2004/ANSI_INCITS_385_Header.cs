/*
 * Reads the record header as four fields in a fixed order: format identifier, version, record
 * length and facial-image count. Each field is placed at index plus the header's current Length,
 * so the order of the Add calls is the byte order in the data. SetupAvailableFields lists the same
 * four fields in the same order, and Test adds nothing beyond the base checks.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Header;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004
{
    public class ANSI_INCITS_385_Header : Header
    {
        public override void AddXmlElements(XDocument doc, XElement root)
        {
        }

        public override void Parse(byte[] data, ulong index)
        {
            Fields.Add(new FormatIdentifier(data, index + Length));
            Fields.Add(new VersionNumber(data, index + Length));
            Fields.Add(new RecordLength(data, index + Length));
            Fields.Add(new NumberofFacialImages(data, index + Length));
        }

        public override void SetupAvailableFields()
        {
            AvailableFields.Clear();

            AvailableFields.Add(new FormatIdentifier());
            AvailableFields.Add(new VersionNumber());
            AvailableFields.Add(new RecordLength());
            AvailableFields.Add(new NumberofFacialImages());
        }

        public override void Test()
        {
            base.Test();
        }
    }
}
