using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.Fields.Header;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011
{
    /// <summary>
    /// Represents the general header of an ISO/IEC 19794-2 biometric data format.
    /// Contains metadata fields describing the biometric template structure and properties.
    /// </summary>
    public class ISO_IEC_19794_2_Header : Header
    {
        /// <summary>
        /// Populates extended XML elements for the header.
        /// </summary>
        public override void AddXmlElements(XDocument doc, XElement root)
        {
        }

        /// <summary>
        /// Parses binary data to extract ISO/IEC 19794-2 header fields.
        /// </summary>
        public override void Parse(byte[] data, ulong index)
        {
            // Each field starts at index plus the header's current Length, so the fields must be
            // added in on-disk order; Length grows as each field is added.
            Fields.Add(new FormatIdentifier(data, index + Length));
            Fields.Add(new VersionNumber(data, index + Length));
            Fields.Add(new LengthofRecord(data, index + Length));
            Fields.Add(new NumberofFingerRepresentations(data, index + Length));
            // The certification flag must be parsed here because the record parser reads it to
            // decide whether representations carry certification blocks.
            Fields.Add(new DeviceCertificationFlag(data, index + Length));
        }

        /// <summary>
        /// Initializes the collection of available header fields that can be used for testing or template creation.
        /// </summary>
        public override void SetupAvailableFields()
        {
            AvailableFields.Clear();
            AvailableFields.Add(new FormatIdentifier());
            AvailableFields.Add(new VersionNumber());
            AvailableFields.Add(new LengthofRecord());
            AvailableFields.Add(new NumberofFingerRepresentations());
            AvailableFields.Add(new DeviceCertificationFlag());
        }

        /// <summary>
        /// Performs testing of all header fields and validates their conformance against ISO/IEC 19794-2 standards.
        /// </summary>
        public override void Test()
        {
            // Base tests run before the additional header tests.
            base.Test();
            MoreTest();
        }

        /// <summary>
        /// Hook for additional header tests.
        /// </summary>
        private static void MoreTest()
        {
        }
    }
}
