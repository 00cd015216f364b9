/*
 * Describes the general header of the finger image record as six fields read in a fixed order.
 * Parse reads them from the data, SetupAvailableFields lists the same six field types empty and in
 * the same order, and AddXmlElements writes two of them into the record's XML root.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.Fields.Header;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011
{
    public class ISO_IEC_19794_4_Header : Header
    {
        public override void AddXmlElements(XDocument doc, XElement root)
        {
            // Only the version number and the number of distinct positions go into the XML. They
            // are added straight under the given root element.
            root.Add(GetFirstFieldByType(typeof(VersionNumber)).ToXElement());
            root.Add(GetFirstFieldByType(typeof(NumberOfDistinctPositions)).ToXElement());
        }

        public override void Parse(byte[] data, ulong index)
        {
            // Each field is built at index plus the header's Length, and Length is read again
            // before every Add, so the Add order sets the order in which fields are read.
            Fields.Add(new FormatIdentifier(data, index + Length));
            Fields.Add(new VersionNumber(data, index + Length));
            Fields.Add(new RecordLength(data, index + Length));
            Fields.Add(new NumberOfRepresentations(data, index + Length));
            Fields.Add(new CertificationFlag(data, index + Length));
            Fields.Add(new NumberOfDistinctPositions(data, index + Length));
        }

        public override void SetupAvailableFields()
        {
            // Clearing first keeps repeated calls from listing each field type more than once.
            AvailableFields.Clear();
            AvailableFields.Add(new FormatIdentifier());
            AvailableFields.Add(new VersionNumber());
            AvailableFields.Add(new RecordLength());
            AvailableFields.Add(new NumberOfRepresentations());
            AvailableFields.Add(new CertificationFlag());
            AvailableFields.Add(new NumberOfDistinctPositions());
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
}
