/*
 * Models the header of an iris record as six field objects. SetupAvailableFields builds blank
 * templates of those fields, and Parse reads the same six fields, in the same order, from a byte
 * array into Fields. Test runs the base header checks first. The XmlInclude attributes name the
 * concrete field types so that XML serialization can recognise them where the header holds them as
 * the base field type.
 */
using System;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Header;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON
{
    /// <summary>
    /// Each field type the header can hold is listed here; a new header field type needs its own
    /// XmlInclude entry.
    /// </summary>
    [XmlInclude(typeof(FormatIdentifier))]
    [XmlInclude(typeof(NumberOfRepresentations))]
    [XmlInclude(typeof(CertificationFlag))]
    [XmlInclude(typeof(NumberOfEyesRepresented))]
    [XmlInclude(typeof(VersionNumber))]
    [XmlInclude(typeof(RecordLength))]
    public class ISO_IEC_19794_6_Header_PIV_On : Binary.Classes.Header
    {
        private void MoreTest()
        {
        }

        public override void SetupAvailableFields()
        {
            // Clearing first means repeated calls leave exactly six templates instead of adding a
            // second set.
            AvailableFields.Clear();
            AvailableFields.Add(new FormatIdentifier());
            AvailableFields.Add(new VersionNumber());
            AvailableFields.Add(new RecordLength());
            AvailableFields.Add(new NumberOfRepresentations());
            AvailableFields.Add(new CertificationFlag());
            AvailableFields.Add(new NumberOfEyesRepresented());
        }

        public override void Parse(byte[] data, UInt64 index)
        {
            // Each field receives the offset index + Length, evaluated as that field is built, and
            // Fields keeps the order of these calls. That order matches SetupAvailableFields, so
            // reordering one list and not the other makes them disagree.
            Fields.Add(new Fields.Header.FormatIdentifier(data, index + Length));
            Fields.Add(new Fields.Header.VersionNumber(data, index + Length));
            Fields.Add(new Fields.Header.RecordLength(data, index + Length));
            Fields.Add(new Fields.Header.NumberOfRepresentations(data, index + Length));
            Fields.Add(new Fields.Header.CertificationFlag(data, index + Length));
            Fields.Add(new Fields.Header.NumberOfEyesRepresented(data, index + Length));
        }

        public override void  AddXmlElements(XDocument doc, XElement root)
        {
        }

        public override void Test()
        {
            // The base header checks run before this class's own check method.
            base.Test();
            MoreTest();
        }
    }
}
