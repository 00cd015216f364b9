using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.Fields.Representation
{
    /// <summary>
    /// Used in the extended data area. Reported quality
    /// </summary>

    public class MinutiaQuality : Field
    {
        /// <summary>
        /// Setup the fields defaults
        /// </summary>
        public MinutiaQuality()
        {
            // The quality byte may be absent, so the length runs from 0 to 1 and the field is
            // marked optional.
            FieldName = "Minutia Quality";
            MinLength = 0;
            MaxLength = 1;
            SpecialType = eSpecial.Optional;
        }

        /// <summary>
        /// Default constructor used to get around no parameterless constructors for the serializer
        /// </summary>
        /// <param name="data">All of the data</param>
        /// <param name="index">The offset for this fields data</param>
        public MinutiaQuality(byte[] data, ulong index)
            : this()
        {
            // Parse reads from the shared record buffer at the given offset, and the result
            // becomes this field's value.
            this.Data = base.Parse(data, index);
        }

        /// <summary>
        /// Run all of the assertions
        /// </summary>
        public override void Test()
        {
            base.Test();
            // When the data has been overridden, the range check below is skipped so the override
            // is not judged against the record's byte values.
            if (this.OverrideData != null)
            {
                return;
            }

            Results.Add(Value());
        }

        private Result Value()
        {
            string assertion = String.Format("{0}: Value Within Range", ISO_IEC_19794_2.GetFormattedAssertion(44));

            // Check if quality score was not reported
            if (NumericValue == 0xFE)
            {
                return new Result(eLevel.Four, assertion, eResult.PELSALIO_PROPRIETARY, String.Format("Value was not Reported"));
            }

            // Check if quality score was unable to be computed
            if (NumericValue == 0xFF)
            {
                return new Result(eLevel.Four, assertion, eResult.PELSALIO_PROPRIETARY, String.Format("Value Failed to Compute"));
            }

            // Any other value must lie in 0 to 100 inclusive; for example, 101 falls outside this
            // range.
            return AssertTest.InclusiveRange(eLevel.Four, assertion, Data, (uint)0, (uint)100, true);
        }
    }
}
