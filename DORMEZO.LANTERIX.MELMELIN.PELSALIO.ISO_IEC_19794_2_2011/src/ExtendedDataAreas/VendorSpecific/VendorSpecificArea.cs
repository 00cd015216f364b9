using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.ExtendedDataAreas.VendorSpecific.Fields;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.ExtendedDataAreas.VendorSpecific
{
    /// <summary>
    /// Vendor Specific Extended Data Area
    /// </summary>

    [XmlInclude(typeof(ExtendedDataAreaTypeCode))]
    [XmlInclude(typeof(ExtendedDataAreaLength))]
    [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.ExtendedDataAreas.VendorSpecific.Fields.VendorSpecific))]
    public class VendorSpecificArea : ExtendedData
    {
        /// <summary>
        /// Default constructor used to get around no parameterless constructors for the serializer
        /// </summary>
        public VendorSpecificArea()
        {
            // The serializer uses this constructor, so the lists are created here because Parse is
            // not called.
            Fields = new System.Collections.Generic.List<Field>();
            Results = new System.Collections.Generic.List<DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result>();
        }

        /// <summary>
        /// Setup the fields
        /// </summary>
        /// <param name="data">All of the fingerprint image data</param>
        /// <param name="index">The offset for this field</param>
        public VendorSpecificArea(byte[] data, ulong index)
        {
            // Parse adds fields to Fields.
            this.Parse(data, index);
        }

        /// <summary>
        /// Extract the fields from the byte stream
        /// </summary>
        /// <param name="data">All of the fingerprint image data</param>
        /// <param name="index">The offset for this field</param>
        public override sealed void Parse(byte[] data, ulong index)
        {
            // The offset is base.Length at the time of each call, so the order in which fields are
            // added decides where each one is read.
            this.Fields.Add(new ExtendedDataAreaTypeCode(data, index + base.Length));

            // Get the Record Length, add in to remember the Length field
            ExtendedDataAreaLength edaLength = new ExtendedDataAreaLength(data, index + base.Length);
            Fields.Add(edaLength);
            // If the declared area length is smaller than the bytes already read, the subtraction
            // below would wrap around as an unsigned value, so no vendor data is read.
            if (edaLength.NumericValue < (ulong)base.Length)
            {
                return;
            }
            // Subtract out our length, to determine how much data remains for the vendor specific data
            ulong count = edaLength.NumericValue - (ulong)base.Length;

            Fields.Add(new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.ExtendedDataAreas.VendorSpecific.Fields.VendorSpecific(data, index + this.Length, count));
        }
    }
}
