using System;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Header;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011
{
    /// <summary>
    /// ISO/IEC 19794-5 Header.
    /// </summary>
    [XmlInclude(typeof(TemporalSemantics))]
    [XmlInclude(typeof(FormatIdentifier))]
    [XmlInclude(typeof(VersionNumber))]
    [XmlInclude(typeof(LengthofRecord))]
    [XmlInclude(typeof(NumberofRepresentations))]
    [XmlInclude(typeof(CertificationFlag))]
    public class ISO_IEC_19794_5_Header : Header
    {
        /// <summary>
        /// Setup the list of available fields for this Object.
        /// </summary>
        public override void SetupAvailableFields()
        {
            // empty possible 
            AvailableFields.Clear();

            // The order of this list should follow the order that Parse reads the fields in, so
            // that templates and parsed records line up.
            AvailableFields.Add(new FormatIdentifier());
            AvailableFields.Add(new VersionNumber());
            AvailableFields.Add(new LengthofRecord());
            AvailableFields.Add(new NumberofRepresentations());
            AvailableFields.Add(new CertificationFlag());
            AvailableFields.Add(new TemporalSemantics());
        }

        /// <summary>
        /// Header-wide checks beyond the per-field ones would go here; it currently adds no
        /// results.
        /// </summary>
        private void MoreTest()
        {
        }

        /// <summary>
        /// Parse each field of the Object.
        /// </summary>
        /// <param name="data">Byte array containing encoded fields.</param>
        /// <param name="index">Starting index of the Object data.</param>
        public override void Parse(byte[] data, ulong index)
        {
            // Each field is built at index + Length, so Length must grow after each Add for the
            // fields to read consecutive bytes; the order below is the on-disk order of the
            // header.
            Fields.Add(new FormatIdentifier(data, index + Length));
            Fields.Add(new VersionNumber(data, index + Length));
            Fields.Add(new LengthofRecord(data, index + Length));
            Fields.Add(new NumberofRepresentations(data, index + Length));
            Fields.Add(new CertificationFlag(data, index + Length));
            Fields.Add(new TemporalSemantics(data, index + Length));
        }

        /// <summary>
        /// Add XML elements for this Object.
        /// </summary>
        /// <param name="doc">The input XmlDoc.</param>
        /// <param name="root">The parent ag that should encase this data.</param>
        public override void AddXmlElements(XDocument doc, XElement root)
        {
            // The header writes no XML of its own here.
            return;
        }

        /// <summary>
        /// Executes the Test method to perform conformance checks from the standard.
        /// </summary>
        public override void Test()
        {
            // The base class runs the per-field tests before MoreTest adds header-level ones.
            base.Test();

            MoreTest();
        }
    }
}
