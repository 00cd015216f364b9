/*
 * Defines the header of the off-card iris record as six fields in a fixed order. Parse reads them
 * from a byte array, and SetupAvailableFields lists the same six field types, empty, in the same
 * order. Test runs the base header checks and then this class's own extra checks.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Header;
using HeaderFields = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Header;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF
{
    public class ISO_IEC_19794_6_Header_PIV_Off : Header
    {
        public override void AddXmlElements(XDocument doc, XElement root)
        {
        }

        public override void Parse(byte[] data, ulong index)
        {
            // Each field is read at the start index plus base.Length, and that sum is evaluated
            // afresh for every add, so the fields are read in exactly the listed order.
            base.Fields.Add(new FormatIdentifier(data, index + base.Length));
            base.Fields.Add(new VersionNumber(data, index + base.Length));
            base.Fields.Add(new HeaderFields.RecordLength(data, index + base.Length));
            base.Fields.Add(new HeaderFields.NumberOfRepresentations(data, index + base.Length));
            base.Fields.Add(new CertificationFlag(data, index + base.Length));
            base.Fields.Add(new NumberOfEyesRepresented(data, index + base.Length));
        }

        public override void SetupAvailableFields()
        {
            // The list is cleared first, so calling this more than once still leaves one entry per
            // field type.
            base.AvailableFields.Clear();
            base.AvailableFields.Add(new FormatIdentifier());
            base.AvailableFields.Add(new VersionNumber());
            base.AvailableFields.Add(new HeaderFields.RecordLength());
            base.AvailableFields.Add(new HeaderFields.NumberOfRepresentations());
            base.AvailableFields.Add(new CertificationFlag());
            base.AvailableFields.Add(new NumberOfEyesRepresented());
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
