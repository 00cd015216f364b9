using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2005.Fields.Representation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2005
{
    [XmlInclude(typeof(FingerPalmImageQuality))]
    [XmlInclude(typeof(ViewNumber))]
    [XmlInclude(typeof(HorizontalLineLength))]
    [XmlInclude(typeof(VerticalLineLength))]
    [XmlInclude(typeof(RepresentationReserved))]
    [XmlInclude(typeof(FingerPalmImageData))]
    [XmlInclude(typeof(ImpressionType))]
    [XmlInclude(typeof(FingerPalmPosition))]
    [XmlInclude(typeof(CountOfViews))]
    [XmlInclude(typeof(LengthOfFingerDataBlock))]
    public class ISO_IEC_19794_4_Representation : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Representation
    {
        /// <summary>
        /// Order here mirrors the parse order in Parse; Clear makes repeated calls not duplicate
        /// entries.
        /// </summary>
        public override void SetupAvailableFields()
        {
            AvailableFields.Clear();
            AvailableFields.Add(new LengthOfFingerDataBlock());
            AvailableFields.Add(new FingerPalmPosition());
            AvailableFields.Add(new CountOfViews());
            AvailableFields.Add(new ViewNumber());
            AvailableFields.Add(new FingerPalmImageQuality());
            AvailableFields.Add(new ImpressionType());
            AvailableFields.Add(new HorizontalLineLength());
            AvailableFields.Add(new VerticalLineLength());
            AvailableFields.Add(new RepresentationReserved());
            AvailableFields.Add(new FingerPalmImageData());
        }

        public override void Parse(byte[] data, ulong index)
        {
            // Each field is parsed at index plus the running Length, so the order of these
            // constructions and Adds must match the byte order of the block.
            var magnitude = new LengthOfFingerDataBlock(data, index + Length);
            Fields.Add(magnitude);

            FingerPalmPosition fpp = new FingerPalmPosition(data, index + Length);
            Fields.Add(fpp);

            CountOfViews cov = new CountOfViews(data, index + Length);
            Fields.Add(cov);

            ViewNumber vn = new ViewNumber(data, index + Length);
            Fields.Add(vn);

            FingerPalmImageQuality fpiq = new FingerPalmImageQuality(data, index + Length);
            Fields.Add(fpiq);

            ImpressionType it = new ImpressionType(data, index + Length);
            Fields.Add(it);

            HorizontalLineLength hll = new HorizontalLineLength(data, index + Length);
            Fields.Add(hll);

            VerticalLineLength vll = new VerticalLineLength(data, index + Length);
            Fields.Add(vll);

            RepresentationReserved rr = new RepresentationReserved(data, index + Length);
            Fields.Add(rr);

            ulong imageStart = index + Length;
            // The first 14 bytes of the block are the header fields parsed above, so the image
            // gets the declared length minus 14; a declared length of 14 or less gives an empty
            // image, e.g. 1014 gives 1000 bytes.
            ulong imageLength = magnitude.NumericValue > 14u ? (ulong)(magnitude.NumericValue - 14u) : 0u;
            ulong available = data != null && imageStart < (ulong)data.LongLength ? (ulong)data.LongLength - imageStart : 0u;
            // Clamp to the bytes actually present so a declared length larger than the buffer
            // cannot read past its end.
            if (imageLength > available)
                imageLength = available;

            FingerPalmImageData fpid = new FingerPalmImageData(data, imageStart, imageLength);
            Fields.Add(fpid);
        }

        public override void AddXmlElements(XDocument doc, XElement root)
        {
        }

        public override void Test()
        {
            base.Test();

            // DATA: Length
            RepresentationLengthTest(null);
        }
    }
}
