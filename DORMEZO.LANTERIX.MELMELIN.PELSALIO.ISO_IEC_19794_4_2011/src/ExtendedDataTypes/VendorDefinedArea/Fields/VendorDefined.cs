/*
 * Models a vendor-specific field as an opaque block of 1 to 65535 bytes, filled from a buffer
 * slice on construction. Test runs the base checks, then adds one mandatory opaque result unless
 * override data is set.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.VendorDefinedArea.Fields
{
    public class VendorDefined : Binary.Classes.Field
    {
        public VendorDefined()
            : base()
        {
            this.FieldName = "Vendor Defined";
            this.MinLength = 1;
            this.MaxLength = 65535;
            this.SpecialType = eSpecial.VENDOR_SPECIFIC;
        }

        /// <param name="data"></param>
        /// <param name="index"></param>
        /// <param name="length"></param>
        public VendorDefined(byte[] data, UInt64 index, UInt64 length)
            : this()
        {
            // Chaining to this() sets the name and length limits before Parse fills Data.
            this.Data = Parse(data, index, length);
        }

        /// <summary>
        /// Collect the Results for the Validate() Routine into Results[].
        /// 
        /// Field = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field()
        /// </summary>
        public override void Test()
        {
            base.Test();
            // With override data set, only the base checks count and no value result is added.
            if (this.OverrideData != null) return;

            this.Results.Add(Value());
            return;
        }
        private Result Value()
        {
            // The bytes are not interpreted; they are only reported as an opaque mandatory value.
            return AssertTest.Opaque(eLevel.MANDATORY, "Value", "");
        }
    }
}
