/*
 * Parses a vendor-specific extended data area into a type code, a length, and one field holding
 * the bytes the declared length leaves after those two. It adds no test beyond the inherited one.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.VendorSpecific.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.VendorSpecific
{
    public class VendorSpecificArea : ExtendedData
    {
        #region Objects and Variables
        #endregion

        #region Accessors
        #endregion

        #region Constructors
        public VendorSpecificArea()
        {
            Fields = new List<Field>();
            Results = new List<Result>();
        }

        public VendorSpecificArea(byte[] data, ulong index)
        {
            Parse(data, index);
        }
        #endregion

        #region Methods
        public sealed override void Parse(byte[] data, ulong index)
        {
            Fields.Add(new ExtendedDataAreaTypeCode(data, index + Length));
            ExtendedDataAreaLength extendedDataAreaLength = new ExtendedDataAreaLength(data, index + Length);
            Fields.Add(extendedDataAreaLength);
            // The body size is the declared length minus the header bytes read so far; with a
            // 4-byte header and a declared length of 12, the body is 8 bytes.
            ulong length = extendedDataAreaLength.NumericValue - Length;
            // Written in full because inside this namespace the bare name VendorSpecific refers to
            // the namespace, not to the field class.
            Fields.Add(new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.VendorSpecific.Fields.VendorSpecific(data, index + Length, length));
        }

        #endregion
    }
}
