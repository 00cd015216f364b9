/*
 * Holds the two-byte expression mask of a representation and checks it. The parsing constructor
 * reads the field at the given index. Test then adds three results in order, all read through
 * NumericValue: the value range, the reserved bits, and the properties bit. It skips all three
 * when OverrideData is set.
 */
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
    /// Expression Mask
    /// C&S 690 10.3.5.2.22
    /// C&S 636 10.3.2.22
    /// </summary>
    public class ExpressionMask : Field
    {
        /// <summary>
        /// Initiailizes a new instance of the ??? class.
        /// </summary>
        public ExpressionMask()
        {
            FieldName = "Expression Mask";
            // Equal minimum and maximum fix the field at exactly two bytes.
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Initiailizes a new instance of the ??? class.
        /// </summary>
        /// <param name="data">Byte array containing encoded data.</param>
        /// <param name="index">Starting index of the field data.</param>
        public ExpressionMask(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        /// <summary>
        /// Executes the Test method to perform conformance checks from the standard.
        /// </summary>
        public override void Test()
        {
            base.Test();

            // When OverrideData is present, only the results from base.Test are recorded, and none
            // of the three checks below run.
            if (OverrideData == null)
            {
                Results.Add(Value());
                Results.Add(ReservedAreZero());
                Results.Add(PropertiesAreSpecified());
            }
        }

        private Result Value()
        {
            string assertionText = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(40), TestType.WithinRange);
            // There are two accepted bands, 0 to 127 and 61440 to 61567. Anything else, such as
            // 128 or 61568, yields an Error.
            if (NumericValue <= 127)
                return new Result(eLevel.L1, assertionText, eResult.Ok);
            else if (NumericValue >= 61440 && NumericValue <= 61567)
                return new Result(eLevel.L1, assertionText, eResult.Ok);
            else
                return new Result(eLevel.L1, assertionText, eResult.Error);
        }

        private Result PropertiesAreSpecified()
        {
            string assertionText = string.Format("{0}: Properties Are Specified Or All Are 0", ISO_IEC_19794_5.GetFormattedAssertion(40));
            // The remainder by 2 isolates bit 0, so 5 gives 1 and 4 gives 0.
            uint properties = NumericValue % 2;
            // With bit 0 clear, the whole value is compared with 0, so 4 fails while 0 passes.
            // With bit 0 set, as in 5, the result is Ok without further checks.
            if (properties == 0)
            {
                return AssertTest.Equal(eLevel.L1, assertionText, NumericValue, 0);
            }
            else
                return new Result(eLevel.L1, assertionText, eResult.Ok);
        }

        private Result ReservedAreZero()
        {
            string assertionText = string.Format("{0}: Reserved Bits Are 0", ISO_IEC_19794_5.GetFormattedAssertion(40));
            // The mask equals uint.MaxValue minus 61567, so it keeps every bit outside 61567. For
            // example, 61440 gives 0 and passes, while 128 gives 128 and fails.
            uint res = NumericValue & 4294905728;
            return AssertTest.Equal(eLevel.L1, assertionText, res, (uint)0);
        }
    }
}
