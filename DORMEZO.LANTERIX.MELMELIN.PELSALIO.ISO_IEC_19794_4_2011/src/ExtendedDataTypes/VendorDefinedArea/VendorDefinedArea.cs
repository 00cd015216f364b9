/*
 * Parses a vendor-defined block of extended data into three fields in order: a type code, a
 * length, and the vendor bytes, whose size comes from the parsed length. The XmlInclude attributes
 * name these field types so XmlSerializer can handle them as derived types.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.VendorDefinedArea;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.VendorDefinedArea.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.VendorDefinedArea
{
    [XmlInclude(typeof(VendorDefined))]
    [XmlInclude(typeof(TypeIdentificationCode))]
    [XmlInclude(typeof(LengthOfData))]
    public class VendorDefinedArea : ExtendedData
    {
        /// <summary>
        /// XmlSerializer needs a parameterless constructor to create the area.
        /// </summary>
        public VendorDefinedArea()
        {
        }

        public VendorDefinedArea(byte[] data, ulong index)
        {
            Parse(data, index);
        }

        public sealed override void Parse(byte[] data, ulong index)
        {
            // Each field is read at index + Length, evaluated as that field is constructed, so the
            // three Add calls must stay in this order.
            Fields.Add(new TypeIdentificationCode(data, index + Length));
            // The length must be parsed before the vendor data, since its value sizes it. Math.Max
            // keeps the unsigned subtraction from wrapping: a length of 10 gives 6 vendor bytes,
            // while a length of 2 is raised to 4 and gives 0.
            LengthOfData lengthOfData = new LengthOfData(data, index + Length);
            Fields.Add(lengthOfData);
            // The parsed length, less the 4 bytes of type code and length field, is the vendor
            // data size.
            Fields.Add(new VendorDefined(data, index + Length, (ulong) System.Math.Max(lengthOfData.NumericValue, 4u) - 4));
        }
    }
}
