/*
 * Holds the body of a vendor-specific extended data area as one variable-length field; the caller
 * supplies the length, and the content is not interpreted.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.VendorSpecific.Fields
{
    public class VendorSpecific : Field
    {
        #region Constructors
        public VendorSpecific()
        {
            FieldName = "Vendor Specific Extended Data Area";
            // Allows 0 to 65535 bytes, so an empty vendor body is within range.
            MinLength = 0;
            MaxLength = 65535;
            SpecialType = eSpecial.None;
        }

        public VendorSpecific(byte[] data, ulong index, ulong length) : this()
        {
            Data = Parse(data, index, length);
        }
        #endregion

        public override string DataValueContext => "Vendor Specific Data.";

        #region Methods

        public override void Test()
        {
            base.Test();

            // Override data leaves only the base checks.
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        /// <summary>
        /// The content is not checked; an opaque L1 result is recorded.
        /// </summary>
        private static Result Value()
        {
            return AssertTest.Opaque(eLevel.L1, "Value", "");
        }
        #endregion
    }
}
