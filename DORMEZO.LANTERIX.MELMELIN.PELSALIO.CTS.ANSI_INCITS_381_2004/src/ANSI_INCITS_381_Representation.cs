/*
 * Declares the fields of one fingerprint or palm representation and reads them from a byte buffer.
 * SetupAvailableFields lists the field types, and Parse builds instances in record order, each
 * read at index + Length. The length of the trailing image data is derived from the block-length
 * field rather than fixed. Test adds a representation-length assertion after the base checks.
 */
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_381_2004.Fields.Representation;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_381_2004
{
    /// <summary>
    /// Represents a representation compliant within the ANSI_INCITS_381 standard.
    /// </summary>
    [XmlInclude(typeof(Finger_PalmPosition))]
    [XmlInclude(typeof(ImpressionType))]
    [XmlInclude(typeof(HorizontalLineLength))]
    [XmlInclude(typeof(VerticalLineLength))]
    [XmlInclude(typeof(RepresentationReserved))]
    [XmlInclude(typeof(Finger_PalmImageData))]
    [XmlInclude(typeof(LengthofFingerDataBlock))]
    [XmlInclude(typeof(CountofViews))]
    [XmlInclude(typeof(LengthofFingerDataBlock))]
    [XmlInclude(typeof(ViewNumber))]
    [XmlInclude(typeof(Finger_PalmImageQuality))]
    public class ANSI_INCITS_381_Representation : Representation
    {
        public override void SetupAvailableFields()
        {
            // Clearing first keeps repeated calls from listing each field type twice.
            AvailableFields.Clear();
            AvailableFields.Add(new LengthofFingerDataBlock());
            AvailableFields.Add(new Finger_PalmPosition());
            AvailableFields.Add(new CountofViews());
            AvailableFields.Add(new ViewNumber());
            AvailableFields.Add(new Finger_PalmImageQuality());
            AvailableFields.Add(new ImpressionType());
            AvailableFields.Add(new HorizontalLineLength());
            AvailableFields.Add(new VerticalLineLength());
            AvailableFields.Add(new RepresentationReserved());
            AvailableFields.Add(new Finger_PalmImageData());
        }

        public override void Parse(byte[] data, ulong index)
        {
            // Kept in a local because its value later sizes the image data.
            LengthofFingerDataBlock _lengthFrgrPalmImageData = new LengthofFingerDataBlock(data, index + Length);
            Fields.Add(_lengthFrgrPalmImageData);
            Fields.Add(new Finger_PalmPosition(data, index + Length));
            Fields.Add(new CountofViews(data, index + Length));
            Fields.Add(new ViewNumber(data, index + Length));
            Fields.Add(new Finger_PalmImageQuality(data, index + Length));
            Fields.Add(new ImpressionType(data, index + Length));
            Fields.Add(new HorizontalLineLength(data, index + Length));
            Fields.Add(new VerticalLineLength(data, index + Length));
            Fields.Add(new RepresentationReserved(data, index + Length));
            uint blockLength = _lengthFrgrPalmImageData.NumericValue;
            // Takes 14 bytes off the block length, clamped at zero so the unsigned subtraction
            // cannot wrap; for example 1014 gives 1000, and 10 gives 0.
            uint length = blockLength >= 14u ? blockLength - 14u : 0u;
            ulong start = index + Length;
            // Counts the bytes left after start, or zero when start is at or past the end of the
            // buffer.
            ulong available = start < (ulong)data.LongLength ? (ulong)data.LongLength - start : 0ul;
            // Caps the image length to the bytes present; for example, with 500 bytes and start
            // 100, a length of 1000 becomes 400.
            if (length > available)
            {
                length = (uint)available;
            }
            // Added last, using the clamped length instead of a fixed size.
            Fields.Add(new Finger_PalmImageData(data, index + Length, length));
        }

        public override void AddXmlElements(XDocument doc, XElement root)
        {

        }

        public override void Test()
        {
            // Base checks run before the length assertion.
            base.Test();
            //Assertion: 21.1
            RepresentationLengthTest("Assertion 21.1");
        }
    }
}
