using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.ExtendedDataAreas
{
    /// <summary>
    /// Used in the extended data area. Type code of the area.
    /// </summary>

    public class ExtendedDataAreaTypeCode : Field
    {
        /// <summary>
        /// Setup the fields defaults
        /// </summary>
        public ExtendedDataAreaTypeCode()
        {
            FieldName = "Extended Data Area Type Code";
            // The type code is a fixed two-byte value, so it can hold 0 to 65535.
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Default constructor used to get around no parameterless constructors for the serializer
        /// </summary>
        /// <param name="data">All of the data</param>
        /// <param name="index">The offset for this fields data</param>
        public ExtendedDataAreaTypeCode(byte[] data, ulong index)
            : this()
        {
            this.Data = base.Parse(data, index);
        }

        /// <summary>
        /// Run all of the assertions
        /// </summary>
        public override void Test()
        {
            base.Test();
            // Overridden data skips the reserved and range checks below.
            if (this.OverrideData != null)
            {
                return;
            }

            Results.Add(Value());
        }

        private Result Value()
        {
            string assertion = String.Format("{0}: Value Within Range", ISO_IEC_19794_2.GetFormattedAssertion(48));

            // 0 and 4 to 256 are reserved, so they are reported as errors here before the range
            // test.
            if (NumericValue == 0 || (NumericValue >= 4 && NumericValue <= 256))
            {
                return new Result(eLevel.L1, assertion, eResult.Error, String.Format("Value {0} is reserved.", NumericValue));
            }

            // Only 1 to 3 and 257 to 65535 remain valid; for example, 2 and 300 are accepted.
            return AssertTest.InclusiveTwoRanges(eLevel.L1, assertion, Data, 1, 3, 257, 65535);
        }
    }
}
