using System;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation
{
    /// <summary>
    /// 3D Data
    /// C&S 692 10.3.5.2.32
    /// C&S ??? 10.??.?
    /// </summary>
    public class ThreeDimensionalData : Field
    {
        /// <summary>
        /// Initiailizes a new instance of the ??? class.
        /// </summary>
        public ThreeDimensionalData()
        {
            // Open-ended length; the data is sliced by the caller.
            FieldName = "3D Data";
            MinLength = 0;
            MaxLength = uint.MaxValue;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Initiailizes a new instance of the ??? class.
        /// </summary>
        /// <param name="data">Byte array containing encoded data.</param>
        /// <param name="index">Starting index of the field data.</param>
        public ThreeDimensionalData(byte[] data, ulong index, ulong length)
            : this()
        {
            // The length is passed in, so this field reads exactly that many bytes from index.
            Data = Parse(data, index, length);
        }

        /// <summary>
        /// Length of the 3D Data Block.
        /// </summary>
        public uint LengthOfThreeDimensionalData
        {
            get
            {
                // The first four bytes of the block hold its own length; Data shorter than four
                // bytes cannot yield it.
                byte[] data = ByteUtilities.SubSection(Data, 0, 4, false);
                uint value;
                ByteUtilities.UnsignedValue(data, out value);
                return value;                
            }
        }

        /// <summary>
        /// Executes the Test method to perform conformance checks from the standard.
        /// </summary>
        public override void Test()
        {
            base.Test();

            if (OverrideData == null)
            {
                // Skipped when OverrideData is set.
                Results.Add(Value());
            }
        }

        private Result Value()
        {
            // The 3D block is not range checked; the result is recorded as opaque.
            return AssertTest.Opaque(eLevel.L1, "Value", "");
        }
    }
}
