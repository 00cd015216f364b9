/*
 * Builds and checks the header of a finger image record from six fields. SetupAvailableFields
 * lists the field types that can appear. Parse reads them from the buffer in the same order, each
 * at index plus Length as it stands when that field is constructed, so reordering those lines
 * changes which bytes each field reads. Test runs the base checks and then MoreTest. For XML, only
 * the version and the number of distinct positions are written.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Header;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XmlDefinitions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011
{
    [XmlInclude(typeof(NumberOfDistinctPositions))]
    [XmlInclude(typeof(VersionNumber))]
    [XmlInclude(typeof(NumberOfRepresentations))]
    [XmlInclude(typeof(CertificationFlag))]
    [XmlInclude(typeof(FormatIdentifier))]
    [XmlInclude(typeof(RecordLength))]
    public class ISO_IEC_19794_4_Header : Header
    {
        /// <summary>
        /// Has no body; Test calls it after the base checks, so any header-level checks added here
        /// would run last.
        /// </summary>
        private void MoreTest()
        {
        }

        public override void SetupAvailableFields()
        {
            // Clearing first keeps repeated calls from listing a field twice.
            AvailableFields.Clear();
            AvailableFields.Add(new FormatIdentifier());
            AvailableFields.Add(new VersionNumber());
            AvailableFields.Add(new RecordLength());
            AvailableFields.Add(new NumberOfRepresentations());
            AvailableFields.Add(new CertificationFlag());
            AvailableFields.Add(new NumberOfDistinctPositions());
        }

        public override void Parse(byte[] data, ulong index)
        {
            Fields.Add(new FormatIdentifier(data, index + Length));
            Fields.Add(new VersionNumber(data, index + Length));
            Fields.Add(new RecordLength(data, index + Length));
            Fields.Add(new NumberOfRepresentations(data, index + Length));
            Fields.Add(new CertificationFlag(data, index + Length));
            Fields.Add(new NumberOfDistinctPositions(data, index + Length));
        }

        public override void Test()
        {
            base.Test();
            MoreTest();
        }

        public override void AddXmlElements(XmlDocument doc, XmlElement root)
        {
            // The other four header fields are not written, and the order of these two calls sets
            // the order of the elements under root.
            root.AppendChild(GetFirstFieldByType(typeof (VersionNumber)).ToXmlElement(doc));
            root.AppendChild(GetFirstFieldByType(typeof (NumberOfDistinctPositions)).ToXmlElement(doc));
        }
    }
}
